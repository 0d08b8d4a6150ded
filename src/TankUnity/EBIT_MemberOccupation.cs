/*
 * Numbers member occupations 0 to 3 so the member table's integer type column casts straight into
 * this enum.
 */
namespace TankUnity
{
    /// <summary>
    /// 成员的职业（成员表的类型列 m_Type），顺序与进阶界面的职业名一致：车长、炮手、驾驶员、指挥官。
    /// </summary>
    public enum EBIT_MemberOccupation
    {
        MEMBEROCC_ENGINEMAN = 0,        //车长
        MEMBEROCC_CANNONERS = 1,        //炮手
        MEMBEROCC_DRIVERS = 2,          //驾驶员
        MEMBEROCC_REVER = 3,            //指挥官
    }
}
