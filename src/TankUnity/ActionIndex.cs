namespace TankUnity
{
    /// <summary>
    /// Message screen commands sent through DepotMessage.SendGameMessage (GameMessageEvent
    /// positions).
    /// </summary>
    public static class ActionIndex
    {
        public const int GET_NEW_MESSAGE_CORNERTIPS = 122;  // UI_Depot_Message_Corner_Tips
        public const int GET_MESSAGE = 179;                 // UI_Message_Refresh_Message
        public const int MESSAGE_NORMAL = 211;              // UI_Lable_Message
        public const int GUILD_TEAM_REQUEST = 254;          // UI_TEAM_INIT
        public const int GUILD_FRIEND_REQUEST = 255;        // UI_Social_FriendInit
    }
}
