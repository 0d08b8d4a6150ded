namespace TankUnity
{
    /// <summary>
    /// 仓库中的道具; useFull is set when the item can be used from the depot.
    /// </summary>
    public class DepotItemData : ItemData
    {
        public bool useFull;
    }
}
