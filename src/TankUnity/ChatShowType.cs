namespace TankUnity
{
    /// <summary>
    /// TSM_CHAT.Type as ChatMSGData.TitleSet reads it: 0 hall, 1 and 2 private, 4 system.
    /// </summary>
    public enum ChatShowType
    {
        Public = 0,         // 大厅
        FromMe = 1,         // 有的玩家对你说
        ToMe = 2,           // 你对有的玩家说
        ShengHuaMsg = 3,
        SysMsg = 4,         // 系统
        BroMsg = 5,         // 公告
    }
}
