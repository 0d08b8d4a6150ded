using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 玩家信息面板的 VIP 按钮：和界面中的 VIP 图片（OnClickVipBtn）一样打开 VIP 界面，关闭后回主界面。
    /// </summary>
    public class OnClickVipForBaeInfo : MonoBehaviour
    {
        void OnClick()
        {
            OnClickVipBtn.mCloseType = 1;
            DepotMessage.SendGameMessage(335);
        }
    }
}
