/*
 * Forwards the research button's click as a local message; the research panel sends the actual
 * request.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发面板的研发（购买）按钮（BottomBase/DecButton）：研发面板把当前坦克的研发请求发给服务器
    /// （本地消息 UI_Depot_Refresh_TankDev_Dev）。
    /// </summary>
    public class OnClickDevelop : MonoBehaviour
    {
        public void OnClick()
        {
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankDev_Dev);
        }
    }
}
