/// <summary>
/// 战队列表一行的数据（MemberInfoItemData、RequestJoinItemData 的基类）。
/// </summary>
public class FightTeamGridItemDatabase
{
}
