/*
 * Confirms a tip dialog. Every click hides the tip first and then acts according to m_Type. Type 0
 * resends the tip's stored command, type and data over the depot connection. Type 1 opens the buy
 * panel unless the room is an old version, in which case it shows a message instead. Type 3 sends
 * an assessment request with the stored code and opens the stored URL. Any other type only hides
 * the tip.
 */
using PROTO_TANK;
using UnityEngine;
using TankUnity.Net;

namespace TankUnity
{
	public class OnClickTipSure : MonoBehaviour
	{
		public int m_Type;
		public UITip m_Tip;
		public GameObject BuyPanel;
		void OnClick()
		{
			m_Tip.gameObject.SetActive(false);
			if (m_Type == 0)
			{
				MessageObject msg = new MessageObject();
				msg.mCmd = (int)m_Tip.m_Cmd;
				msg.mType = (int)m_Tip.m_Type;
				msg.mObj = m_Tip.m_data;
				string key = SendType.Send_Depot.ToString();
				TankNetConnectManager.INSTANCE.SendBytes(key, msg);
                GameUtil.LogError("Send Back Msg  over~!", true);
			}
            else if (m_Type == 1)
            {
                if (GlobalNetDataHolder.IsRoomOldVersion())
                {
                    DepotMessage.ShowErrorMessage(Str.L("此功能 暂未开放!"));
                    return;
                }
                BuyPanelTotalController.sBuyPanelTotalController.OpenBuyPanel();
            }
			else if(m_Type == 3)
			{
				MessageObject msg = new MessageObject();
				msg.mCmd = (int)PROTO_TASK_CMD.TCMTASK_ASSESS;
				msg.mType = (int)eRoomSendType.eRM_TASK_INFO_REQ;
				PROTO_TASK_INFO.TCM_ASSESS data = new PROTO_TASK_INFO.TCM_ASSESS();
				msg.mObj = data;
				data.code = UITipPanel.s_AssessData.code;
				GameManager.SendMessage(SendType.Send_Depot,msg);
				Application.OpenURL(UITipPanel.s_AssessData.Url);
			}  
		}
		
	}
}
