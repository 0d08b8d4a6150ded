using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Closes the task screen.
    /// </summary>
    public class OnClickTaskClose : MonoBehaviour
    {
        void OnClick()
        {
            PanelUIController.GetUI().ClosePanelUI(PanelUI.TaskUIPanel_25, true);
        }
    }
}
