namespace TankUnity
{
    /// <summary>
    /// 奖励或礼包中道具的显示信息, read from the item table by the screens.
    /// </summary>
    public class PropData
    {
        public string mName;
        public string detail1;
        public string detail2;
        public int mIcon;
        public uint mQuality;           //品质
    }
}
