using System;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The game's log: each line goes to the engine's log with its time and is kept in memory
    /// (the last MAX_LINES) for the debug window.
    /// </summary>
    public class TankLog
    {
        public const int MAX_LINES = 200;
        private static TankLog sInstance = null;
        private List<string> mLines = new List<string>();

        public static TankLog Instance()
        {
            if (sInstance == null)
            {
                sInstance = new TankLog();
            }
            return sInstance;
        }

        public List<string> GetLines()
        {
            return mLines;
        }

        private string Keep(string Message)
        {
            string lLine = DateTime.Now.ToString("HH:mm:ss") + " " + Message;
            mLines.Add(lLine);
            if (mLines.Count > MAX_LINES)
            {
                mLines.RemoveAt(0);
            }
            return lLine;
        }

        public void Log(string Message)
        {
            Debug.Log(Keep(Message));
        }

        public void LogError(string Message)
        {
            Debug.LogError(Keep(Message));
        }
    }
}
