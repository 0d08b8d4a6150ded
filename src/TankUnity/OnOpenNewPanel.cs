using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Goes to another screen (m_Panel, the main screen unless set), closing the current one.
    /// </summary>
    public class OnOpenNewPanel : MonoBehaviour
    {
        public PanelUI m_Panel = PanelUI.MainUI_6;

        void OnClick()
        {
            PanelUIController.GetUI().GoToPanelUI(m_Panel, true);
        }
    }
}
