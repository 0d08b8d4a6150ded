/// <summary>
/// 邀请好友界面的页签：好友、战队成员
/// </summary>
public enum FriendPanelType
{
    Friend = 0,
    Team = 1,
}
