namespace TankUnity
{
    /// <summary>
    /// 与一个玩家的社交关系（TCltFriendInfo.eType，TankNetDataHolder.GetSocialRelationType）：
    /// 1 没有关系，2 好友，3 黑名单。
    /// </summary>
    public enum GameSocialRelation
    {
        SGSR_NONE = 1,
        SGSR_FRIEND = 2,
        SGSR_BLACKLIST = 3,
    }
}
