/*
 * Opens the shared buy panel for the shop item in m_Data when clicked and aims the purchase at
 * package slot 0. In pad mode it first hides the open detail panel.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickDetailBuy : MonoBehaviour
    {
        public ShopItemData m_Data;

        void OnClick()
        {
            if (JoyStick.JSHub.sEnableJs && PackageItemDetailpanel.s_curDetailPanel != null)
            {
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            }
            PackageBuyPanel.s_BuyPanel.gameObject.SetActive(true);
            PackageBuyPanel.s_BuyPanel.Init(m_Data);
            PackageBuyPanel.s_BuyPanel.m_BuyType = ItemType.Package;
            PackageBuyPanel.s_BuyPanel.m_BuyPos = 0;
        }
    }
}
