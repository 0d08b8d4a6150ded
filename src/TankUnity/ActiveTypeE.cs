namespace TankUnity
{
    /// <summary>
    /// 活动的种类（ActiveType.type）。面板 activeN 按 type - 1 排（兑换码用 active6，渠道礼包用 active8）；
    /// 8 没有活动。
    /// </summary>
    public enum ActiveTypeE
    {
        ChongZhiHuiKui = 1,     //首充回馈
        VIPTeHui = 2,           //VIP 特惠
        AddFuel = 3,            //补给油料
        JunXian = 4,            //军衔奖励
        Notice = 5,             //公告
        LotteryShells = 6,      //兑换码（礼包码）
        ExchangeCode = 7,       //兑换码页签选中时记下的值
        UCACTIVITY = 9,         //渠道礼包
    }
}
