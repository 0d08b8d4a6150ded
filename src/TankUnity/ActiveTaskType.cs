/*
 * The fixed values 1 and 2 are the numbers that ActiveType.type is compared with.
 */
namespace TankUnity
{
    /// <summary>
    /// 活动页签的种类（ActiveType.type）：签到类页签不显示“新”标记，分享（轮盘）页签用固定图标并向服务器要轮盘信息。
    /// </summary>
    public enum ActiveTaskType
    {
        ACTIVE_MARK = 1,
        ACTIVE_SHARE = 2,
    }
}
