/*
 * The explicit values are the command numbers sent within the member protocol family, so
 * renumbering them changes the request that is sent.
 */
namespace TankUnity
{
    /// <summary>
    /// 车库服务器成员请求的命令号（协议族 MessageType.TYPE_MEMBER = 40）。
    /// </summary>
    public enum DepotCmd
    {
        MEMBER_GRADE_UP = 1,            //TCM_MEMBER_LEVELUP：吞噬其他成员升级
        MEMBER_RECRUIT = 2,             //TCM_MEMBER_RECRUIT：招募
        MEMBER_CONSUME_COST = 4,        //TCM_MEMBER_DEVOUR_VALUE：被吞噬成员的经验与铜钱
    }
}
