/// <summary>
/// 账号类型
/// </summary>
public enum AccountType
{
    /// <summary>
    /// Values jump from 5 to 11, so TYPE1 through TYPE10 hold 11 through 20, and stored integers 6
    /// to 10 match no named member.
    /// </summary>
    ANONYMOUS = 0,
    REGISTERED = 1,
    SINA_WEIBO = 2,
    QQ = 3,
    QQ_WEIBO = 4,
    ND91 = 5,
    TYPE1 = 11,
    TYPE2 = 12,
    TYPE3 = 13,
    TYPE4 = 14,
    TYPE5 = 15,
    TYPE6 = 16,
    TYPE7 = 17,
    TYPE8 = 18,
    TYPE9 = 19,
    TYPE10 = 20,
}

/// <summary>
/// 性别
/// </summary>
public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2,
}
