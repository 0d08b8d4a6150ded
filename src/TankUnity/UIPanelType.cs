namespace TankUnity
{
    /// <summary>
    /// Panel commands sent through DepotMessage.SendGameMessage; the numbers are the
    /// GameMessageEvent positions of the events the panels handle.
    /// </summary>
    public enum UIPanelType
    {
        General_Panel_2 = 211,      // UI_Lable_Message: a plain text tip
        Social_Search = 256,        // UI_Social_FirendType: friend list tab
        Social_Menu = 258,          // UI_Social_MenuItemHandle
        Social_Chat = 263,          // UI_Social_FriendSendMsg
    }
}
