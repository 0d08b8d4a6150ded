using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 燃油购买面板（PanelUI.OilPanelUI_18，"UI Root (2D)/Camera/OilPanel"）的开关。
    /// Show 打开面板并隐藏主界面；Hiden 只关面板，主界面由调用者恢复。
    /// </summary>
    public class OilPaneUI : MonoBehaviour
    {
        public static OilPaneUI mIns = null;

        void Awake()
        {
            mIns = this;
        }

        void OnDestroy()
        {
            if (mIns == this)
            {
                mIns = null;
            }
        }

        public void Show()
        {
            PanelUIController.GetUI().GoToPanelUI(PanelUI.OilPanelUI_18, true);
        }

        public void Hiden()
        {
            PanelUIController.GetUI().ClosePanelUI(PanelUI.OilPanelUI_18, false);
        }
    }
}
