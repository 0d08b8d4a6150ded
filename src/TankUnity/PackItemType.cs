namespace TankUnity
{
    /// <summary>
    /// Pool slots (PoolIndex) of the package screen's lists: the package, the items in use
    /// (the shop pool) and the depot.
    /// </summary>
    public static class PackItemType
    {
        public const int PackageItem = (int)PoolIndex.PackageItemPool;
        public const int UseItem = (int)PoolIndex.ShopItemPool;
        public const int DepotItem = (int)PoolIndex.DepotItemPool;
    }
}
