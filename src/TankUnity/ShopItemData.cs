namespace TankUnity
{
    /// <summary>
    /// 商店中的道具 with its price and currency.
    /// </summary>
    public class ShopItemData : ItemData
    {
        public uint price;
        public int priceType;           //货币类型
    }
}
