namespace TankUnity
{
    /// <summary>
    /// 一项活动奖励的领取状态（ActiveInfo.drawstatus、TSM_ACTIVE_DRAW.drawstatus）：
    /// 1 补给倒计时，2 不能领取，4 可领取，5 领取完成。
    /// </summary>
    public enum ActivityItemState
    {
        InCD = 1,
        NotComplete = 2,
        CanGo = 4,
        Over = 5,
    }
}
