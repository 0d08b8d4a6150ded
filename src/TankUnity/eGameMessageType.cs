namespace TankUnity
{
    /// <summary>
    /// Message families: FRIEND and CORPS are the server's families (TankNetProtocolDefine,
    /// 63 and 67); DEFAULT is the local family the team screens read (ProtoType.Game), where
    /// their commands (GameMessageDefine) arrive.
    /// </summary>
    public enum eGameMessageType
    {
        PROTO_TYPE_FRIEND = 63,
        PROTO_TYPE_CORPS = 67,
        PROTO_TYPE_DEFAULT = (int)GameMessageType.Game_UI_Message,
    }
}
