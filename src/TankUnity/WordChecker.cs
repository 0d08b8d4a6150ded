namespace TankUnity
{
    /// <summary>
    /// 聊天发送检查: the same text may not be sent twice in a row.
    /// </summary>
    public static class WordChecker
    {
        private static string sLastMessage = null;

        /// <summary>
        /// False when sMessage is the text sent last; otherwise it becomes the last text.
        /// </summary>
        public static bool CanSend(string sMessage)
        {
            if (sMessage == sLastMessage)
            {
                return false;
            }
            sLastMessage = sMessage;
            return true;
        }
    }
}
