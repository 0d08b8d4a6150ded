/*
 * Runs the platform's ban-list check on a timer, but only after the ban list has arrived.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 外挂检测：登录服务器发来外挂（伴生 app）名单后（LoginManager 交给平台 InitBanAppList），
    /// 每隔一段时间让平台检查设备上是否运行着名单中的 app（PlatformManager.CheckBanList），
    /// 发现后由平台处理。挂在 GameManager 上，整个游戏只有一个。
    /// </summary>
    public class AppChecker : MonoBehaviour
    {
        public const float CHECK_INTERVAL = 30.0f;

        //已收到外挂名单
        public static bool sBanListReady = false;

        void Start()
        {
            // The first call comes after 30 seconds and then every 30 seconds. The method is found
            // by its name string, so renaming CheckBanApp silently stops the checks.
            InvokeRepeating("CheckBanApp", CHECK_INTERVAL, CHECK_INTERVAL);
        }

        void CheckBanApp()
        {
            if (sBanListReady)
            {
                PlatformManager.CheckBanList();
            }
        }
    }
}
