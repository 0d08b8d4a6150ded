namespace TankUnity
{
    /// <summary>
    /// 道具界面的一格: the server's item (itemID, count, position, resID) joined with its row of the
    /// item table by DepotMessage.InitItemData.
    /// </summary>
    public class ItemData
    {
        public string itemID;           //道具实例ID
        public uint resID;              //道具配置ID
        public uint nCount;
        public uint overLayCount;       //叠加数
        public uint position;           //快捷栏位置
        public string name;
        public string detail;
        public string detail2;
        public string icon;
        public int type;
        public int level;
        public int maxCarryCount;       //携带上限
        public uint sailPrice;          //出售价格
        public int orderID;             //排序
    }
}
