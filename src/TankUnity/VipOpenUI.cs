/*
 * Shows and hides the VIP panel in mCenter and publishes the live instance in the static mIns.
 * Start sets mIns and OnDestroy clears it, so callers see null before Start and after destruction.
 */
using UnityEngine;


namespace TankUnity
{
    public class VipOpenUI : MonoBehaviour
    {
        public static VipOpenUI mIns;
        public VIPUIPanel mCenter;
        public int mDefaultCloseType = 0;

        void Start()
        {
            mIns = this;
        }

        public void Show()
        {
            if (mCenter)
            {
                mCenter.gameObject.SetActive(true);
            }
            mCenter.OpenVIPUI(false);
        }

        public void Hiden()
        {
            if (mCenter)
            {
                mCenter.gameObject.SetActive(false);
            }
            // Only type 1 redirects after hiding; the default 0 just hides.
            if (mDefaultCloseType == 1)
            {
                PanelUIController.GetUI().GoToPanelUI(PanelUI.GamerInfoUI_17, true);
            }
        }

        void OnDestroy()
        {
            mIns = null;
        }
    }
}
