namespace TankUnity
{
    /// <summary>
    /// 战队权限. The values are the server's corps_level (MemberCorpsInfo): 1 captain, 2 member.
    /// </summary>
    public class FightTeamAuthority
    {
        public enum FT_Authority
        {
            FTA_Common = 0,         // 无战队
            FTA_Captain = 1,        // 队长
            FTA_TeamMember = 2,     // 队员
            FTA_ViceCaptain = 3,    // 副队长
        }
    }
}
