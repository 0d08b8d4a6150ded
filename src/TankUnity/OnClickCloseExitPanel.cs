/*
 * Hides the team panel's quit confirmation without sending anything.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 退出队伍、踢出队员确认框的取消按钮：只关闭确认框。
    /// </summary>
    public class OnClickCloseExitPanel : MonoBehaviour
    {
        void OnClick()
        {
            // With no team panel the click does nothing.
            if (TeamUIPanel.s_TeamUIPanel != null)
            {
                TeamUIPanel.s_TeamUIPanel.m_QuitTip.gameObject.SetActive(false);
            }
        }
    }
}
