using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The team screen's leave button, or the kick button on a teammate's slot (OnClickTeamer):
    /// either opens the confirm tip, and s_IsKick tells OnClickRealExitOrKick which to send.
    /// </summary>
    public class OnClickExitOrKick : MonoBehaviour
    {
        public static bool s_IsKick = false;

        private static void ShowTip(bool Kick)
        {
            s_IsKick = Kick;
            if (TeamUIPanel.s_TeamUIPanel == null)
            {
                return;
            }
            TeamTip lTip = TeamUIPanel.s_TeamUIPanel.m_QuitTip;
            lTip.gameObject.SetActive(true);
            if (lTip.m_Tip != null)
            {
                lTip.m_Tip.text = Kick ? Str.L("确定要将该队员踢出队伍吗？") : Str.L("确定要退出队伍吗？");
            }
        }

        void OnClick()
        {
            //选中的队友那一格上的关闭按钮是踢人（与手柄的 OnClickTeamer 一样），其余的是退出队伍
            ShowTip(TeamUIPanel.s_CurTank != null && TeamUIPanel.s_CurTank.m_Close == gameObject);
        }

        public void OnClickTeamer()
        {
            ShowTip(true);
        }
    }
}
