namespace TankUnity
{
    /// <summary>
    /// Ids of the battle notices the server sends (TSM_COMMON_MESSAGE) and UIInformation routes.
    /// 6 and 7 (the base being captured) switch to the alarm music, 11 starts the music countdown.
    /// </summary>
    public static class MsgType
    {
        /// <summary>
        /// Seconds a plain notice stays.
        /// </summary>
        public const int Default_Time = 3;

        public const int Msg_Task_Aim = 1;
        public const int Msg_Friend_Kill_Enemy = 2;
        public const int Msg_Enemy_Kill_Friend = 3;
        public const int Msg_Me_Die_Tip = 4;
        public const int Msg_Revive_Tip = 5;
        public const int Msg_Friend_Capture_Endline = 6;
        public const int Msg_Enemy_Capture_Endline = 7;
        public const int Msg_Take_Bubble = 8;
        public const int Msg_Center = 9;
        public const int Msg_Wait_Time = 10;
        public const int Msg_Fight_Start = 11;
        public const int MSG_TYPE_ARENA_12 = 12;
        public const int MSG_TYPE_ARENA_13 = 13;
        public const int MSG_TYPE_ARENA_14 = 14;
        public const int MSG_TYPE_ARENA_15 = 15;
        public const int MSG_TYPE_ARENA_16 = 16;
        public const int MSG_TYPE_ARENA_17 = 17;
        public const int Msg_Normal_Tip = 18;
        public const int Msg_Back_Login = 19;
        public const int Msg_Back_Last_UI = 20;
        public const int Msg_Back_Depot_Scene = 21;
        public const int Msg_Teach_Tip = 22;
        public const int Msg_Chat = 23;
        public const int MSG_TYPE_UNLAWFULNESS = 24;
        public const int MSG_TYPE_200 = 200;
    }
}
