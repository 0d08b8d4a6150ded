/*
 * Chooses render quality from the stored optimize setting. SetGlobalQuality first turns that
 * setting on when none is stored yet and the device reports less than 650 MB of memory, then
 * applies the LOW or MIDDLE quality level. OptimizePlatform reports the same setting to other
 * code, and SetSceneQuality turns fog off when it is on.
 */
using UnityEngine;

namespace TankUnity
{
    public class QualitySetter
    {
        public static int GetPhonePhysicMemory()
        {
            // Mathf.Abs turns a negative reported memory size into a positive one before the 650
            // MB comparison.
            return Mathf.Abs(SystemInfo.systemMemorySize);
        }

        public static void SetGlobalQuality()
        {
            Debug.LogWarning(string.Format("Memory Size : {0} MB", GetPhonePhysicMemory()));

            // Any stored value, including zero, is kept, so the memory check only decides the
            // setting the first time.
            if (!GlobalConfig.HasConfig(GlobalConfig.Setting_Optimize_Game) && GetPhonePhysicMemory() < 650)//不读过去内存小于1G的强制优化
            {
                Debug.LogWarning("Memory Size is TOO small(<1 G), So turn on Optimize Game");
                GlobalConfig.SetConfig(GlobalConfig.Setting_Optimize_Game, 1);
            }

            if (GlobalConfig.GetConfigInt(GlobalConfig.Setting_Optimize_Game) > 0)
            {
                QualitySettings.SetQualityLevel((int)PhoneQuality.LOW, false);
            }
            else
            {
                QualitySettings.SetQualityLevel((int)PhoneQuality.MIDDLE, false);
            }
        }

        public static void SetSceneQuality()
        {
            if (OptimizePlatform())
            {
                RenderSettings.fog = false;
            }
        }

        public static bool OptimizePlatform()
        {
            if (GlobalConfig.GetConfigInt(GlobalConfig.Setting_Optimize_Game) > 0)
                return true;

            return false;
        }
    }
}
