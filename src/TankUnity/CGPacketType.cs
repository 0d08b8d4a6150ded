/*
 * EN_MEMBER is 40, the same family number that DepotCmd's member commands use.
 */
namespace TankUnity
{
    /// <summary>
    /// 发往车库服务器的消息类型：协议族号（TankNetProtocolDefine）。
    /// </summary>
    public enum CGPacketType
    {
        EN_MEMBER = 40,                 //成员 PROTO_MEMBER
    }
}
