/*
 * Shows the rename panel when the info panel's rename button is clicked.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 玩家信息面板的改名按钮：打开改名面板（OnClickChangeQueRen 在面板打开时问改名的价格）。
    /// </summary>
    public class OnClickChangeButton : MonoBehaviour
    {
        public GameObject m_ChangeNamePanel;

        void OnClick()
        {
            m_ChangeNamePanel.SetActive(true);
        }
    }
}
