/*
 * Plain data records for member skills. MemberSkillData holds one skill's name, icon, up to four
 * effect id, value and type entries, and its type, level and id. The other two classes map an id
 * to a list of skill ids.
 */
using System.Collections.Generic;

namespace TankUnity
{
    public class MemberSkillData
    {
        public string m_Name;//名字
        public int m_Icon;//技能图标
        public string m_Des;//描述
        public int m_EffectID1;//效果ID和数值
        public int m_Effect1Value;
        public int m_Effect1Type;

        public int m_EffectID2;//效果ID和数值
        public int m_Effect2Value;
        public int m_Effect2Type;

        public int m_EffectID3;//效果ID和数值
        public int m_Effect3Value;
        public int m_Effect3Type;

        public int m_EffectID4;//效果ID和数值
        public int m_Effect4Value;
        public int m_Effect4Type;
        /// <summary>
        /// 技能类型 
        /// </summary>
        public int mType;
        /// <summary>
        /// 技能的那个等级(1-5) 
        /// </summary>
        public int mLevel;
        /// <summary>
        /// 每个技能的唯一id，用于判同层类型
        /// </summary>
        public int mId;
        public float m_AddFightPower;
    }
    /// <summary>
    /// 技能进阶,洗练列表，
    /// </summary>
    public class MemberSkillJinJieData
    {
        public int m_Id;//main Key
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<int> mSkillKu = new List<int>();
    }
    public class MemberSkillExtractData
    {
       public int mSkillFormId;
        /// <summary>
        /// Stays null until assigned, and the wash panel checks for null before reading it.
        /// </summary>
        public List<int> mSkillIds;
    }
}
