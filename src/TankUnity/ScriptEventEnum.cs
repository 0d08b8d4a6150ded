namespace TankUnity
{
    /// <summary>
    /// Voice events shown by SpeekUI (GameMessageEvent UI_Speek_Play and UI_Speek_Stop).
    /// </summary>
    public static class ScriptEventEnum
    {
        public const int SOCKETMSG_SHOWPLAYERSPEEK = 252;
        public const int SOCKETMSG_HIDPLAYERSPEEK = 253;
    }
}
