namespace TankUnity
{
    /// <summary>
    /// The room server's families of the requests sent with CmdType (TankNetProtocolDefine).
    /// </summary>
    public enum ClientToServerMsg
    {
        CMD_CM_RANK_ASK_OTHER = 47,             // PROTO_RANKING
        CMD_CM_INVITE_FRIEND = 64,              // PROTO_CUSTOMTEAM
        CMD_CM_CHALLENGE_ROOM_INVITE = 71,      // PROTO_CHALLENGE_ROOM
    }
}
