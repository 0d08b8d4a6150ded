using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Goes to another screen (m_Panel). Left at the main screen (MainUI_6, as on the settings' and
    /// the repair popup's close buttons) it goes back there: the open panels and the settings close.
    /// </summary>
    public class OnOpenNewPanel : MonoBehaviour
    {
        public PanelUI m_Panel = PanelUI.MainUI_6;

        void OnClick()
        {
            if (m_Panel == PanelUI.MainUI_6)
            {
                PanelUIController.GetUI().CloseAllPanel();
                if (UISettings.mSettingUI)
                {
                    UISettings.mSettingUI.Hiden();
                }
                if (MainUI.s_MainUI)
                {
                    MainUI.s_MainUI.Show();
                }
                return;
            }
            PanelUIController.GetUI().GoToPanelUI(m_Panel, true);
        }
    }
}
