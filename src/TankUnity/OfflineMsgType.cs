namespace TankUnity
{
    /// <summary>
    /// 邮件列表的筛选（OnClickMessageSendMsg.type）：0 全部，1 个人邮件；其他筛选不列出邮件。
    /// </summary>
    public enum OfflineMsgType
    {
        TYPE_ALL = 0,
        TYPE_PERSONAL = 1,
    }
}
