// Stand-in for the Unity 4 engine: Screen, SystemInfo and Random. Screen and SystemInfo answer
// with this machine's plain values: it has no display and no graphics device, so the screen is
// the player's default window size and image effects and render textures are not supported.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>No display: the player's default window, 1024 x 768.</summary>
        public static int width
        {
            get { return 1024; }
        }

        public static int height
        {
            get { return 768; }
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }

        public static string deviceName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>The machine's product name where the firmware tells it, else the engine's answer for a computer.</summary>
        public static string deviceModel
        {
            get
            {
                const string file = "/sys/devices/virtual/dmi/id/product_name";
                string model = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
                return model.Length > 0 ? model : "PC";
            }
        }

        /// <summary>Memory in megabytes.</summary>
        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static bool supportsImageEffects
        {
            get { return false; }
        }

        public static bool supportsRenderTextures
        {
            get { return false; }
        }
    }

    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        /// <summary>An int from min up to, not including, max (min when they meet).</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : s_Random.Next(min, max);
        }

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max)
        {
            return min + (float)s_Random.NextDouble() * (max - min);
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do
                {
                    v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                }
                while (v.sqrMagnitude > 1f);
                return v;
            }
        }
    }
}
