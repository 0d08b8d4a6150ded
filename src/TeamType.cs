/// <summary>
/// 约战房间里玩家的类型（ROOM_PLAYER.type）。红方队长 0 是房主；同一方的两个值相加为 2 或 4
/// （InvitationFightMainScene.IsSameGroup 按此判断是否同队）。
/// </summary>
enum TeamType : uint
{
    RED_MANAGER = 0,
    BLUE = 1,
    RED = 2,
    BLUE_MANAGER = 3,
}
