/*
 * Maps the server activity-status response onto the value of the festival decoration UI event.
 */
namespace TankUnity
{
    /// <summary>
    /// 服务器活动状态的界面通知：客户端限制（TSM_CLIENT_LIMIT）到达后，节日装饰按其第五项显示或隐藏。
    /// </summary>
    public enum TSCmd
    {
        SVR_ACT_STATUS_RSP = (int)GameMessageEvent.UI_Depot_FestivalObj,
    }
}
