using System;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The game's log: each line goes to the engine's log with its time.
    /// </summary>
    public class TankLog
    {
        private static TankLog sInstance = null;

        public static TankLog Instance()
        {
            if (sInstance == null)
            {
                sInstance = new TankLog();
            }
            return sInstance;
        }

        private static string Line(string Message)
        {
            return DateTime.Now.ToString("HH:mm:ss") + " " + Message;
        }

        public void Log(string Message)
        {
            Debug.Log(Line(Message));
        }

        public void LogError(string Message)
        {
            Debug.LogError(Line(Message));
        }
    }
}
