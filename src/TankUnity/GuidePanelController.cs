/*
 * Keeps a static reference to the guide panel and a flag recording whether the last request to
 * PanelUIController to go to the guide panel succeeded; destroying the registered panel clears
 * both.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 向导界面（GuidePanelUI_32）：车库的向导按钮（OnClickYinDaoButton）和设置里的向导打开它；
    /// 打开过的向导在别的界面（社交）关闭后回到这里。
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
            mGuideOpen = PanelUIController.GetUI().GoToPanelUI(PanelUI.GuidePanelUI_32, true);
        }
    }
}
