namespace TankUnity
{
    /// <summary>
    /// Local messages of the team screens (1002, DepotMessage.SendGameMessage): the team tip is
    /// the screen's message label.
    /// </summary>
    public enum CltToCltMsg
    {
        CLTMSG_TEAM_TIP = (int)GameMessageEvent.UI_Lable_Message,
    }
}
