//一个机甲生成数据
namespace TankUnity
{
    /// <summary>
    /// Static template of one member; each numbered group 1–4 holds the needs of one advancement
    /// step.
    /// </summary>
    public class MemberData
    {
        public string m_Name;//头领名字
        public string m_Des;
        public int m_Nation;//国籍
        public int m_Icon;//icon
        public int m_Type;//类型
        public int m_Quality;//稀有程度
        public int m_Sex;//性别
        public int m_ProID;//机甲属性
        /// <summary>
        /// Number of same-level advancements needed to reach the next level.
        /// </summary>
        public int m_AdvancedNum;//平级进阶的数量，到达下一级的数量
        public int m_MembersSort;//排列序列
        public int m_RequiredLevel_1;//进阶到当前程度需求等级
        public int m_MemberNum_1;//进阶到当前程度需求机甲数量
        public int m_MedalNum_1;//进阶到当前程度需求勋章数量
        public int m_MoneyNum_1;//进阶到当前程度金币数量
        public int m_SkillID_1;//覆盖技能ID
        public int m_DiamondNum_1;//进阶到当前程度钻石消耗值

        public int m_RequiredLevel_2;//进阶到当前程度需求等级
        public int m_MemberNum_2;//进阶到当前程度需求机甲数量
        public int m_MedalNum_2;//进阶到当前程度需求勋章数量
        public int m_MoneyNum_2;//进阶到当前程度金币数量
        public int m_SkillID_2;//覆盖技能ID
        public int m_DiamondNum_2;//进阶到当前程度钻石消耗值

        public int m_RequiredLevel_3;//进阶到当前程度需求等级
        public int m_MemberNum_3;//进阶到当前程度需求机甲数量
        public int m_MedalNum_3;//进阶到当前程度需求勋章数量
        public int m_MoneyNum_3;//进阶到当前程度金币数量
        public int m_SkillID_3;//覆盖技能ID
        public int m_DiamondNum_3;//进阶到当前程度钻石消耗值

        public int m_RequiredLevel_4;//进阶到当前程度需求等级
        public int m_MemberNum_4;//进阶到当前程度需求机甲数量
        public int m_MedalNum_4;//进阶到当前程度需求勋章数量
        public int m_MoneyNum_4;//进阶到当前程度金币数量
        public int m_SkillID_4;//覆盖技能ID
        public int m_DiamondNum_4;//进阶到当前程度钻石消耗值
    }
}
