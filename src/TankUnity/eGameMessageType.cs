namespace TankUnity
{
    /// <summary>
    /// Message families: FRIEND and CORPS are the server's families (TankNetProtocolDefine,
    /// 63 and 67); DEFAULT is the local family of the team screens' own messages, after the
    /// local types of GameMessageType.
    /// </summary>
    public enum eGameMessageType
    {
        PROTO_TYPE_FRIEND = 63,
        PROTO_TYPE_CORPS = 67,
        PROTO_TYPE_DEFAULT = 1007,
    }
}
