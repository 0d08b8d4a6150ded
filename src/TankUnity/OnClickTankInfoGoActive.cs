/*
 * The button only raises a local game message; whatever handles UI_Depot_Refresh_TankInfo_GoActive
 * does the closing and the server request.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发面板上只有首充活动送的坦克才显示的“参加活动”按钮（BottomBase/ActiveButton，研发面板的 m_GoActiveButton）：
    /// 研发面板关掉研发页、向服务器要活动列表去打开首充活动（本地消息 UI_Depot_Refresh_TankInfo_GoActive）。
    /// </summary>
    public class OnClickTankInfoGoActive : MonoBehaviour
    {
        void OnClick()
        {
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankInfo_GoActive);
        }
    }
}
