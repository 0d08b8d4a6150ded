/*
 * Opens the StrengthenUI_1 panel through PanelUIController when the attached object is clicked.
 */
namespace TankUnity
{
    using UnityEngine;
    using Proto;
    using PROTO_TANK;

    /// <summary>
    /// 强化OnClick()
    /// </summary>
    public class UIFuncStrength : MonoBehaviour
    {
        private void OnClick()
        {
            PanelUIController.GetUI().GoToPanelUI(PanelUI.StrengthenUI_1, true);
        }
    }
}
