/*
 * Turns frame time into whole-second ticks. On each tick it counts down the shared timers in
 * TankNetDataHolder and stops each one at 0. Recruit cooldowns are written back to the recruit
 * data and pushed to the recruit window. While any intensify cooldown is running, an update
 * command is sent so the intensify view refreshes.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 服务器给的倒计时（秒）在客户端按秒走：油料恢复（到 0 后按周期重新开始）、VIP 剩余时间、
    /// 免费招募的冷却、限时坦克的剩余时间、科技强化的冷却。挂在 GameManager 上，整个游戏只有一个。
    /// </summary>
    public class TimeManager : MonoBehaviour
    {
        private float mElapsed = 0.0f;

        void Update()
        {
            mElapsed += Time.deltaTime;
            // A loop rather than an if, so a long frame still gives one tick per whole second. For
            // example, a 2.5 s stall ticks twice and carries 0.5 s over.
            while (mElapsed >= 1.0f)
            {
                mElapsed -= 1.0f;
                OnSecond();
            }
        }

        private void OnSecond()
        {
            if (TankNetDataHolder.sOilRemain > 0)
            {
                TankNetDataHolder.sOilRemain--;
                // With a period set, reaching 0 restarts the countdown at the period; for example,
                // period 600 goes from 1 to 600. With period 0 it stays at 0.
                if (TankNetDataHolder.sOilRemain == 0 && TankNetDataHolder.sOilPeriod > 0)
                {
                    TankNetDataHolder.sOilRemain = TankNetDataHolder.sOilPeriod;
                }
            }
            if (TankNetDataHolder.sVipLeftTime > 0)
            {
                TankNetDataHolder.sVipLeftTime--;
            }
            if (TankNetDataHolder.sZhaomuNormalTime > 0)
            {
                TankNetDataHolder.sZhaomuNormalTime--;
                ZhaomuCoolDown(Click_ZhaoMu_Type.NORMAL, TankNetDataHolder.sZhaomuNormalTime);
            }
            if (TankNetDataHolder.sZhaomuJingyingTime > 0)
            {
                TankNetDataHolder.sZhaomuJingyingTime--;
                ZhaomuCoolDown(Click_ZhaoMu_Type.JINGYING, TankNetDataHolder.sZhaomuJingyingTime);
            }
            //限时坦克的剩余时间
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                if (TankNetDataHolder.sTanks[i].ExpirationTime > 0)
                {
                    TankNetDataHolder.sTanks[i].ExpirationTime--;
                }
            }
            //强化冷却：走着的时候强化界面每秒刷新冷却时间
            if (TankNetDataHolder.sTankCoolDown != null)
            {
                // The message is sent only on ticks where at least one cooldown actually moved, so
                // it stops once all of them have reached 0.
                bool bCooling = false;
                for (int i = 0; i < TankNetDataHolder.sTankCoolDown.Count; i++)
                {
                    if (TankNetDataHolder.sTankCoolDown[i].ExpirationTime > 0)
                    {
                        TankNetDataHolder.sTankCoolDown[i].ExpirationTime--;
                        bCooling = true;
                    }
                }
                if (bCooling)
                {
                    DepotMessage.SendGameMessage((int)GameCommand.CMD_TANK_UPDATE_INTENSIFY_SCMD);
                }
            }
        }

        /// <summary>
        /// 免费招募的冷却写回招募数据，招募界面开着时每秒刷新（到 0 时免费招募回来）。
        /// </summary>
        private static void ZhaomuCoolDown(Click_ZhaoMu_Type Type, int Time)
        {
            // The recruit type's integer value indexes the free-recruit data, so each type needs
            // its own slot in that array.
            PROTO_MEMBER.TSM_MEMBER_RECRUIT_FREE Data = MembersDataPool.Pool().mRecuritFreeDatas[(int)Type];
            if (Data != null)
            {
                Data.TimeOut = (uint)Time;
            }
            if (MemberZhaoMuMainUI.mMainUI)
            {
                MemberZhaoMuMainUI.mMainUI.UpdateCDTime();
            }
        }
    }
}
