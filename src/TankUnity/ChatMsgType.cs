namespace TankUnity
{
    /// <summary>
    /// 聊天消息的类型（TSM_CHAT.Type），与 ChatMSGData.TitleSet、ChatShowType 的编号一致：
    /// 0 大厅，1 别人对我说的私聊，2 我对别人说的私聊，3 军团，4 系统，5 计数提示。
    /// </summary>
    public enum ChatMsgType
    {
        ALL = 0,            // 世界（大厅）
        To_ME = 1,          // 对我说
        Me_To = 2,          // 我对
        FRIEND = 3,         // 军团
        SYSTEM = 4,         // 系统
        COUNTNOTICE = 5,    // 计数
    }
}
