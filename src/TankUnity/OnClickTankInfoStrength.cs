/*
 * Clicking sends tankType as the payload of a local game message, and whichever observer handles
 * that message does the opening.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发面板上的“强化”按钮：打开这辆坦克种类（0 轻 1 中 2 重）的科技强化页
    /// （本地消息 UI_Depot_Refresh_TankInfo_OpenStrength，研发面板去打开强化界面）。
    /// </summary>
    public class OnClickTankInfoStrength : MonoBehaviour
    {
        public int tankType;

        void OnClick()
        {
            // The event is cast to int because the message is identified by its number.
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankInfo_OpenStrength, tankType);
        }
    }
}
