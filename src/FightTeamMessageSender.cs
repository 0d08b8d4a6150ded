using TankUnity;

/// <summary>
/// 战队请求: the fight-team requests to the room server (corps family 67).
/// </summary>
public static class FightTeamMessageSender
{
    private static void Send(int Cmd, object Obj)
    {
        GameManager.SendMessage(SendType.Send_Depot, new MessageObject((int)eGameMessageType.PROTO_TYPE_CORPS, Cmd, Obj));
    }

    /// <summary>
    /// The team's rank comes back as TSM_CORPS_UPDATE_RANK.
    /// </summary>
    public static void RequestTeamRank()
    {
        Send(9, null);
    }

    /// <summary>
    /// One page of the players asking to join (TSM_CORPS_COMMOND_APPLY_LIST).
    /// </summary>
    public static void SendRequestJoinList(uint Page)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_LIST lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_LIST();
        lMsg.page = Page;
        Send(14, lMsg);
    }

    /// <summary>
    /// How players may join the team (TSM_CORPS_COMMOND_CHANGE_TYPE).
    /// </summary>
    public static void SendTeamSetting(PROTO_CORPS.CORPS_JOIN_TYPE JoinType)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_CHANGE_TYPE lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_CHANGE_TYPE();
        lMsg.type = (uint)JoinType;
        Send(16, lMsg);
    }

    /// <summary>
    /// The team's announcement (TSM_CORPS_COMMOND_MESSAGE).
    /// </summary>
    public static void SendAnnouncement(string Message)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_MESSAGE lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_MESSAGE();
        lMsg.message = Message;
        Send(12, lMsg);
    }

    /// <summary>
    /// Appoint 1 makes the member vice-captain, 0 a plain member again (TSM_CORPS_COMMOND_MEMBER_APPOINT).
    /// </summary>
    public static void SendAppoint(string Id, uint Appoint)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPOINT lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPOINT();
        lMsg.id = Id;
        lMsg.appoint = Appoint;
        Send(13, lMsg);
    }

    /// <summary>
    /// A player's request to join accepted (1) or rejected (0) (TSM_CORPS_COMMOND_APPLY_EXE).
    /// </summary>
    public static void SendApplyExe(string Id, uint Agree)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_EXE lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_EXE();
        lMsg.id = Id;
        lMsg.agree = Agree;
        Send(15, lMsg);
    }

    /// <summary>
    /// A member sent out of the team (TSM_CORPS_MEMBER_DEL).
    /// </summary>
    public static void SendKick(string Id)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_DEL lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_DEL();
        lMsg.id = Id;
        Send(4, lMsg);
    }

    /// <summary>
    /// The captaincy handed over to the member (TSM_CORPS_MEMBER_TRANSFER).
    /// </summary>
    public static void SendTransfer(string Id)
    {
        PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_TRANSFER lMsg = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_TRANSFER();
        lMsg.id = Id;
        Send(5, lMsg);
    }
}
