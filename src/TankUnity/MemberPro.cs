/*
 * Plain data record holding level-up and cast values, two attribute entries that each have an id,
 * value, type and description, and two fight power additions.
 */
namespace TankUnity
{
    public class MemberPro
    {
        public uint m_LevelUpExp;
        public uint m_CastExp;
        public uint m_CastMoney;
        public int m_Pro1ID;//属性ID
        public int m_Pro1Value1;//属性值1
        public int m_Pro1Type;
        public string m_Des1;
        public int m_Pro2ID;//属性ID
        public int m_Pro2Value1;//属性值
        public int m_Pro2Type;
        public string m_Des2;
        public float m_AddFightPower0;
        public float m_AddFightPower1;
    }
}
