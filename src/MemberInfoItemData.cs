/// <summary>
/// 战队成员一行的数据：Level 是战队职位（corps_level：1 队长，2 队员，3 副队长），State 是在线状态（0 离线）。
/// </summary>
public class MemberInfoItemData : FightTeamGridItemDatabase
{
    public string MemberName;
    public uint Level;
    public uint State;
    public uint VIPLevel;
    public uint ResearchLevel;
    public int Standings;
}
