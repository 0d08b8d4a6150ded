/// <summary>
/// 约战房间里玩家的准备状态（ROOM_PLAYER.state）
/// </summary>
enum ReadyState : uint
{
    UNREADY = 0,
    READY = 1,
}
