using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发面板上金币或经验不够时显示的快捷按钮（BottomBase/OpenBuyButton、OpenVipButton）：
    /// mType 0 打开购买界面，1 打开 VIP 活动（本地消息 UI_Depot_TankInfoOpenUIByType，研发面板去打开）。
    /// </summary>
    public class OnClickTankInfoOpenUI : MonoBehaviour
    {
        public int mType;

        void OnClick()
        {
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_TankInfoOpenUIByType, mType);
        }
    }
}
