/// <summary>
/// 入队申请一行的数据。
/// </summary>
public class RequestJoinItemData : FightTeamGridItemDatabase
{
    public string MemberName;
    /// <summary>
    /// VIPLevel and ResearchLevel are unsigned; of these four fields, only Standings can be
    /// negative.
    /// </summary>
    public uint VIPLevel;
    public uint ResearchLevel;
    public int Standings;
}
