namespace JoyStick
{
    /// <summary>
    /// 聊天界面发往车库服务器的协议族（TankNetProtocolDefine）：聊天 46，好友 63，战队 67。
    /// </summary>
    public enum PROTO_PTC
    {
        chat_svr_proto = 46,
        room_svr_proto = 63,
        corps_proto = 67,
    }
}
