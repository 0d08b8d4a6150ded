/// <summary>
/// 战队列表一行的数据（MemberInfoItemData、RequestJoinItemData 的基类）：Id 是这一行的玩家。
/// </summary>
public class FightTeamGridItemDatabase
{
    public string Id;
}
