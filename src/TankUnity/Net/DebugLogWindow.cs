/*
 * Sends network log lines to the Unity console, and drops them unless the static switch is on.
 */
using UnityEngine;

namespace TankUnity.DebugUtil
{
    /// <summary>
    /// 网络层的调试日志：只在IS_DEBUG_LOG打开时输出（GameManager按bEnableNetLog设置）。
    /// </summary>
    public static class DebugLogWindow
    {
        /// <summary>
        /// Off by default, so nothing is logged until it is set to true.
        /// </summary>
        public static bool IS_DEBUG_LOG = false;

        public static void Log(string log)
        {
            if (IS_DEBUG_LOG)
            {
                Debug.Log(log);
            }
        }

        public static void LogWarning(string log)
        {
            if (IS_DEBUG_LOG)
            {
                Debug.LogWarning(log);
            }
        }
    }
}
