/*
 * Toggles the league rank introduction panel, so the same script serves both opening and closing.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 联赛总览里“段位介绍”的按钮和介绍面板的关闭按钮：打开或关上介绍面板。
    /// </summary>
    public class OnClickInfomation : MonoBehaviour
    {
        public GameObject m_InfomationPanel;        //段位介绍面板

        void OnClick()
        {
            m_InfomationPanel.SetActive(!m_InfomationPanel.activeSelf);
        }
    }
}
