/*
 * Closes the guide screen and clears its open flag; CloseGuide is shared with the teach-me button.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 向导界面（GuidePanelUI_32）的返回按钮：关闭向导，回到主界面；之后关闭社交界面不再回到向导。
    /// </summary>
    public class OnClickGuideClose : MonoBehaviour
    {
        void OnClick()
        {
            CloseGuide();
        }

        public static void CloseGuide()
        {
            GuidePanelController.mGuideOpen = false;
            PanelUIController.GetUI().ClosePanelUI(PanelUI.GuidePanelUI_32, true);
        }
    }
}
