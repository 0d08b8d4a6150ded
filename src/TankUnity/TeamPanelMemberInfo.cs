namespace TankUnity
{
    /// <summary>
    /// Which field of a team member an update changes.
    /// </summary>
    public enum TeamPanelMemberInfo
    {
        TPMI_Level,
        TPMI_Rd,
        TPMI_Vip,
        TPMI_State,
        TPMI_League,
        TPMI_Score,
    }
}
