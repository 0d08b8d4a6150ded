/*
 * Sends a repair request for the current tank when one is known. It then always clears the
 * repair-click flag and closes the repair popup without restoring the main UI.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 维修弹出框（RepariUI，主界面的 ShowRepair 打开）：确认按钮（OnClickRepair）让它维修当前坦克
    /// （TCM_TANK_REPAIR，35:4），然后关掉弹出框。服务器用 TSM_TANK_DURABLE_UPDATE 回耐久。
    /// </summary>
    public class PopCtrol : MonoBehaviour
    {
        public void Do()
        {
            TCltTankInfo Tank = TankNetDataHolder.GetCurTankInfo();
            if (Tank != null)
            {
                TCM_TANK_REPAIR Data = new TCM_TANK_REPAIR();
                Data.TankId = Tank.Id;
                GameManager.SendMessage(SendType.Send_Depot, new MessageObject(MessageConst.SEND_ROOM_TANK_INFO, MessageConst.SEND_TO_SERVER_REPAIR, Data));
            }
            OnClickMyRepair.s_IsClickMyRePair = false;
            PanelUIController.GetUI().ClosePanelUI(PanelUI.RepariUI_5, false);
        }
    }
}
