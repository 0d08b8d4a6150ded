/*
 * Holds the mode-open configuration statically, so it outlives any instance of the panel.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 模式选择界面。sConfigData 是服务器发来的各模式开放配置（DepotManager 收到后写入，退出登录时清掉）。
    /// </summary>
    public class MoShiPanelUI : MonoBehaviour
    {
        public static PROTO_MATCH.TSM_ROOM_MODE_OPEN_CONFIG sConfigData = null;
    }
}
