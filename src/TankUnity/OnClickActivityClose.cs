/*
 * Closes the activity panel through the panel controller when clicked.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 关闭活动界面（手柄的 B 键也用它）。
    /// </summary>
    public class OnClickActivityClose : MonoBehaviour
    {
        void OnClick()
        {
            PanelUIController.GetUI().ClosePanelUI(PanelUI.ActivityUI_4, true);
        }
    }
}
