namespace TankUnity
{
    /// <summary>
    /// 车库服务器的功能模块，即协议族（TankNetProtocolDefine）：好友 63。
    /// </summary>
    public enum _GAME_MODULE
    {
        MODULE_FRIENDS = 63,
    }
}
