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
}
