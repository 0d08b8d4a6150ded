namespace TankUnity
{
    /// <summary>
    /// 固定图标的活动页签（ATypeUpIcon / ATypeDownIcon 的编号）：其他页签用 imgid - 1（0 到 5）。
    /// </summary>
    public enum ActivityTypeImgE
    {
        ExchangeCode = 6,
        UCACTIVITY = 7,
    }
}
