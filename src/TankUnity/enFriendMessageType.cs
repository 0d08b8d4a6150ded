/*
 * Each value names a server command, so these numbers must stay as they are.
 */
namespace TankUnity
{
    /// <summary>
    /// 好友协议族（63）发往服务器的命令号（TankNetProtocolDefine）。
    /// </summary>
    public enum enFriendMessageType
    {
        TCM_FRIEND_FIND = 1,
        TCM_FRIEND_UPDATE = 10,
    }
}
