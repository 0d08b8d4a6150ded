using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 向导界面（PanelUI.GuidePanelUI_32）：从设置或向导按钮打开。打开过之后 mGuideOpen 为 true，
    /// 其他界面（社交）关闭时据此回到向导界面。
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

        public void InitGuidePanel()
        {
            mGuideOpen = true;
            PanelUIController.GetUI().GoToPanelUI(PanelUI.GuidePanelUI_32, false);
        }
    }
}
