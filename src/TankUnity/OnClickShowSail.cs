/*
 * Hides the detail panel and reads the quantity typed in m_Input. It then asks for a second
 * confirmation before selling that many of m_pData, and the prompt shows the total gold.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickShowSail : MonoBehaviour
    {
        public ItemData m_pData;
        public UILabel m_Input;

        void OnClick()
        {
            if (PackageItemDetailpanel.s_curDetailPanel != null)
            {
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            }
            if (null != m_Input)
            {
                uint count = 0;
                // Text that does not parse as an unsigned integer leaves count at 0.
                uint.TryParse(m_Input.text, out count);
                PROTO_ROOM_SHOP.TCM_ROOM_SHOP_SELL mSell = new PROTO_ROOM_SHOP.TCM_ROOM_SHOP_SELL();
                mSell.ItemID = m_pData.itemID;
                mSell.Pack = 0;
                mSell.SellCount = count;

                string t = Str.L("出售X可获得Y金币，是否出售");
                t = t.Replace("X", m_pData.name);
                // Y becomes the total price, so a sailPrice of 15 with count 4 shows 60.
                t = t.Replace("Y", (m_pData.sailPrice * count).ToString());
                DepotMessage.ShowSecondConfirm(t, 2, 36, mSell);
            }
        }
    }
}
