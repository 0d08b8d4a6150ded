namespace TankUnity
{
    /// <summary>
    /// Message screen commands sent through DepotMessage.SendGameMessage (GameMessageEvent
    /// positions). A mail row's status button (OnNewMessageStatusButtonClick) sends type 0 for
    /// the delete button and type 1 for the claim button (NewMessageItem.SetStatusButton), type 2
    /// deletes every mail; NewMessage handles the three.
    /// </summary>
    public static class ActionIndex
    {
        public const int GET_NEW_MESSAGE_CORNERTIPS = 122;  // UI_Depot_Message_Corner_Tips
        public const int GET_MESSAGE = 194;                 // UI_Message_Refresh_SendDelete: delete the open mail
        public const int MESSAGE_NORMAL = 211;              // UI_Lable_Message
        public const int GUILD_TEAM_REQUEST = 195;          // UI_Message_Refresh_SendAllDelete: delete every mail
        public const int GUILD_FRIEND_REQUEST = 190;        // UI_Message_Refresh_Msg_Daoju_GetAll: claim the open mail's attachments
    }
}
