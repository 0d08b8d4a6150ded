namespace TankUnity.DebugUtil
{
    /// <summary>
    /// Socket errors of the stream layer, into the net debug log.
    /// </summary>
    public static class Debugger
    {
        public static void Log(string message)
        {
            DebugLogWindow.Log(message);
        }
    }
}
