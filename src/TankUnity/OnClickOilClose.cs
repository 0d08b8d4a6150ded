/*
 * Closes the oil pane. The main UI is shown again only when the resource battle panel is not open,
 * so closing from there stays on that panel.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickOilClose : MonoBehaviour
    {
        void OnClick()
        {
            if (ResourceBattleUI.m_ResourceBattleUI && ResourceBattleUI.m_ResourceBattleUI.m_ResourceBattlePanel && ResourceBattleUI.m_ResourceBattleUI.m_ResourceBattlePanel.activeSelf)
            {
                OilPaneUI.mIns.Hiden();
            }
            else
            {
                OilPaneUI.mIns.Hiden();
                MainUI.s_MainUI.Show();
            }
        }
    }
}
