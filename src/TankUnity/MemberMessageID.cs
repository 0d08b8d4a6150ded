/*
 * Holds member-family request command numbers; only skill washing is defined.
 */
namespace TankUnity
{
    /// <summary>
    /// 成员协议族（40）里客户端请求的命令号（TankNetProtocolDefine）。
    /// </summary>
    public enum MemberMessageID
    {
        CM_MEMBER_SKILL_WASH = 9,       //TCM_MEMBER_SKILL_WASH：洗练技能
    }
}
