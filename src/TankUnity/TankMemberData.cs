/*
 * Plain holders for a member's skill and display data. OnMemberUpdate fills them from server
 * records and DataManager tables, and TankMember draws them.
 */
namespace TankUnity
{
    public class MemberSkill
    {
        public int m_Icon;
        public string m_Name;
        public string m_Des;
    }

    public class TankMemberData
    {
        public uint m_Career;
        public uint m_Level;
        public uint m_CurExp;
        public uint m_MaxExp;
        public bool m_CastReal;
        public MemberSkill[] m_Skills;
        public int m_AttID;
        public uint m_Quality;
        public string m_Des;
        public uint m_CastExp;
        public uint m_CastMoney;
        public bool m_Select;
        public int m_Sex;
        public string m_ItemID = string.Empty;
        public string m_Icon = string.Empty;
        /// <summary>
        /// This default name stays when InitMemberData finds no table row.
        /// </summary>
        public string m_Name = Str.L("[ff0000]数据错误[-]");
        /// <summary>
        /// InitAtt fills slots 0–1 with the current level's texts and slots 2–3 with the next
        /// level's.
        /// </summary>
        public string[] m_Atts = new string[4];
        public string m_ResID = string.Empty;
    }
}
