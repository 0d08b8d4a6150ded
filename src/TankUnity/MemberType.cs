namespace TankUnity
{
    /// <summary>
    /// 成员的职业（成员表的类型列 m_Type）。指挥官坐左边第一个座位，其余职业坐 m_Type + 1 号座位
    /// （MembersEnum.GetTypeBySIdType）。
    /// </summary>
    public enum MemberType
    {
        MEMBER_TYPE_COMMANDER = 3,      //指挥官
    }
}
