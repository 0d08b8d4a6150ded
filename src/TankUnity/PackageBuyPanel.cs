/*
 * Init loads an item and resets the count to 1, ReCount steps the count within its bounds, and
 * RefreshCount redraws the count labels and the total from the unit price. The getters supply the
 * buy request's count, price, shop index and resource id. The index is parsed from the itemID
 * string on each call, so a non-numeric value throws FormatException.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 购买对话框（与出售对话框 PackageSailPanel 同样的做法）：记着选中的商品与购买数量，
    /// 显示单价、数量与总价。m_BuyType 是购买来源（商店或背包格子），m_BuyPos 是放入的格子。
    /// </summary>
    public class PackageBuyPanel : MonoBehaviour
    {
        /// <summary>
        /// 从商店买进背包（m_BuyType 为背包）时 SendBuyMsg 发 Pack 0（背包）；买进战斗格子是 Pack 1。
        /// </summary>
        public static class ShopType
        {
            public const ItemType Shop = ItemType.Package;
        }

        public static PackageBuyPanel s_BuyPanel = null;
        //自动购买（背包中的消耗品用完时按上次的购买自动补充）
        public static bool s_autoBuy = false;

        public ShopItemData m_dItemData = null;
        public ItemType m_BuyType = ItemType.Shop;
        /// <summary>
        /// The slot the purchase goes into; it is left as the opener set it, since Init does not
        /// reset it.
        /// </summary>
        public uint m_BuyPos = 0;
        /// <summary>
        /// Init and ReCount keep it at 1 or more.
        /// </summary>
        public int m_BuyCount = 1;
        public UILabel m_Price;
        public UILabel m_AllPrice;
        public UISprite m_Icon;
        public UILabel m_Count;
        public UILabel m_InputCount;
        public UILabel m_Detail;
        public UILabel m_IName;

        private uint GetUnitPrice()
        {
            return System.Convert.ToUInt32(m_dItemData.price);
        }

        public uint GetBuyCount()
        {
            return (uint)m_BuyCount;
        }

        public uint GetBuyPrice()
        {
            return GetUnitPrice();
        }

        /// <summary>
        /// 商店条目的序号（DepotMessage 放在 itemID 中）。
        /// </summary>
        public uint GetIndex()
        {
            return uint.Parse(m_dItemData.itemID);
        }

        public uint GetResId()
        {
            return m_dItemData.resID;
        }

        public void RefreshCount()
        {
            if (m_Count) m_Count.text = m_BuyCount + string.Empty;
            if (m_InputCount) m_InputCount.text = m_BuyCount + string.Empty;
            // The total is unit price times count in uint; for example, price 25 and count 4 shows
            // 100.
            if (m_AllPrice) m_AllPrice.text = string.Empty + GetUnitPrice() * (uint)m_BuyCount;
        }

        /// <summary>
        /// 从购买 1 个开始。
        /// </summary>
        public void Init(ShopItemData data)
        {
            m_dItemData = data;
            m_BuyCount = 1;
            if (m_Icon)
            {
                m_Icon.spriteName = data.icon;
                // MakePixelPerfect resizes the sprite to the new icon's native size.
                m_Icon.MakePixelPerfect();
            }
            if (m_Price) m_Price.text = string.Empty + GetUnitPrice();
            if (m_Detail) m_Detail.text = data.detail;
            if (m_IName) m_IName.text = data.name;
            RefreshCount();
        }

        /// <summary>
        /// LeftType 加一个（最多到可携带数，没有上限时不限），其他减一个（最少 1 个）。
        /// </summary>
        public void ReCount(SaiLButtonType type)
        {
            if (type == SaiLButtonType.LeftType)
            {
                m_BuyCount++;
                // A maxCarryCount of 0 or less means no cap; with a cap of 5 and a count of 5,
                // LeftType keeps the count at 5.
                if (m_dItemData.maxCarryCount > 0 && m_BuyCount > m_dItemData.maxCarryCount)
                    m_BuyCount = m_dItemData.maxCarryCount;
            }
            else
            {
                m_BuyCount--;
                // Every button type other than LeftType decreases the count, which never drops
                // below 1.
                if (m_BuyCount < 1)
                    m_BuyCount = 1;
            }
            RefreshCount();
        }
    }
}
