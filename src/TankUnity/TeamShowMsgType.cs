namespace TankUnity
{
    /// <summary>
    /// What the team confirm panel asks about (the payload of UI_Sure_Panel, read as
    /// TeamPanelPressType): leave, kick, hand over the captaincy, dissolve.
    /// </summary>
    public enum TeamShowMsgType
    {
        Delete_QuitTeam = (int)TeamPanelPressType.TPPT_Quit,
        Delete_Member = (int)TeamPanelPressType.TPPT_Del,
        Delete_TempChat = (int)TeamPanelPressType.TPPT_Change,
        Delete_TempPlayer = (int)TeamPanelPressType.TPPT_Destory,
    }
}
