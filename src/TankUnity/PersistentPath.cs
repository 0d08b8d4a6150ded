using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 可写目录 of the device, where downloaded tables and shared pictures are kept.
    /// </summary>
    public static class PersistentPath
    {
        /// <summary>
        /// The directory with a trailing '/', so file names are appended directly.
        /// </summary>
        public static string GetPath()
        {
            return Application.persistentDataPath + "/";
        }
    }
}
