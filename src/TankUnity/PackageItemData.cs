namespace TankUnity
{
    /// <summary>
    /// 背包中的道具.
    /// </summary>
    public class PackageItemData : ItemData
    {
    }
}
