using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 向导界面（PanelUI.GuidePanelUI_32）。从向导打开的界面（如社交）关闭时，mGuideOpen 为 true 则回到向导。
    /// </summary>
    public class GuidePanelController : MonoBehaviour
    {
        public static GuidePanelController sGuidePanel = null;
        public static bool mGuideOpen = false;

        void Awake()
        {
            sGuidePanel = this;
        }

        void OnDestroy()
        {
            if (sGuidePanel == this)
            {
                sGuidePanel = null;
                mGuideOpen = false;
            }
        }

        /// <summary>
        /// 打开向导界面。
        /// </summary>
        public void InitGuidePanel()
        {
            mGuideOpen = true;
            PanelUIController.GetUI().GoToPanelUI(PanelUI.GuidePanelUI_32, true);
        }
    }
}
