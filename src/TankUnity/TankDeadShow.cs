/*
 * Static helpers that choose what the local player sees after death, based on the shared
 * ArenaPlayerManager.sMapMode. The mode tests read that static. ShowDeadOrWatchWar and
 * ShowDeadGoldMsgOrWatchWar branch on the string overload of IsKillAndWatchWarModel, so Default
 * and ShengHua modes take the watch-war path and every other mode uses the rank list or the dead
 * UI. ShowDeadReLiveOrWatchWar hides the dead UI without checking the mode.
 */
using UnityEngine;

namespace TankUnity
{
    public class TankDeadShow
    {
        public TankDeadShow() { }

        //判断是否是歼灭和观战模式
        public static bool IsKillAndWatchWarModel()
        {
            if (ArenaPlayerManager.sMapMode == (int)TankWarModel.TankWarModel_Default)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the parameterless overload, this returns true for ShengHua as well as Default;
        /// the callers here pass null.
        /// </summary>
        public static bool IsKillAndWatchWarModel(string str)
        {
            if (ArenaPlayerManager.sMapMode == (int)TankWarModel.TankWarModel_ShengHua)
            {
                return true;
            }
            if (ArenaPlayerManager.sMapMode == (int)TankWarModel.TankWarModel_Default)
            {
                return true;
            }
            return false;
        }

        public static bool IsBiochemistryWarModel()
        {
            if (ArenaPlayerManager.sMapMode == (int)TankWarModel.TankWarModel_ShengHua)
            {
                return true;
            }
            return false;
        }

        public static void ShowDeadOrWatchWar()
        {
            bool bKillWatch = IsKillAndWatchWarModel(null);
            if (bKillWatch)
            {
                if (ArenaManager.sPlayerManager != null)
                {
                    ArenaManager.sPlayerManager.ClearWatchWarList();
                }

                if (WatchWarUI.mWatchWarUI != null)
                {
                    WatchWarUI.mWatchWarUI.Show();
                }

                // The local player is found through GetRemotePlayer with the local player index.
                // Danjia passes the outer test, but only the Penhuo fire type has its firing
                // stopped.
                PlayerController LocalPlayer = ArenaManager.sPlayerManager.GetRemotePlayer(ArenaManager.sPlayerIndex).mController;
                if (LocalPlayer.mFireType == FireType.FireType_1_Danjia
                    || LocalPlayer.mFireType == FireType.FireType_2_Penhuo)
                {
                    if (LocalPlayer.mFireType == FireType.FireType_2_Penhuo)
                    {
                        LocalPlayer.StopFire(true);
                    }
                }
            }
            else
            {
                PlayerController.GetUIInformation().OnShowTankRanks(true);
            }
        }

        //歼灭观战开启
        public static void ShowDeadGoldMsgOrWatchWar(MessageObject Msg)
        {
            if (IsKillAndWatchWarModel(null))
            {
                //do nothing!
            }
            else
            {
                // Gold or death messages reach the dead UI only in modes without watch-war; when
                // no dead UI exists the message is dropped.
                UIDead pDead = PlayerController.GetMDeadUI();
                if (pDead == null)
                {
                    return;
                }
                PlayerController.GetMDeadUI().OnReceiveMsg(Msg);
            }
        }
        //杀戮  观战不显示复活功能
        public static void ShowDeadReLiveOrWatchWar()
        {
            UIDead pDead = PlayerController.GetMDeadUI();
            if (pDead == null)
            {
                return;
            }
            PlayerController.GetMDeadUI().gameObject.SetActive(false);
        }
    }
}
