/*
 * Keeps a static handle to the oil purchase panel and switches the screen between that panel and
 * the main screen.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 燃油购买面板（主界面旁边的 OilPanel，脚本在面板上）。Show 打开面板并隐藏主界面；
    /// Hiden 只关面板，主界面由调用者恢复。面板第一次打开前 mIns 为空。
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
            // Clears the handle only if it still points here, so destroying an older panel doesn't
            // wipe a newer one.
            if (mIns == this)
            {
                mIns = null;
            }
        }

        public void Show()
        {
            gameObject.SetActive(true);
            if (MainUI.s_MainUI)
            {
                MainUI.s_MainUI.Hiden();
            }
        }

        public void Hiden()
        {
            gameObject.SetActive(false);
        }
    }
}
