/*
 * Sends a ranking lookup for the name typed into the input, tagged with the ranking panel's
 * current tab; a missing or empty input sends nothing.
 */
using UnityEngine;
namespace TankUnity
{
	public class OnClickSendAccept : MonoBehaviour {
		public UIInput m_Input;
	
		void OnClick()
		{
			if(m_Input && m_Input.text != null && m_Input.text.Length > 0)
			{
				MessageObject tmpMsg = new MessageObject();
				PROTO_RANKING.TCM_RANK_ASK_OTHER tmpInfo = new PROTO_RANKING.TCM_RANK_ASK_OTHER();
				tmpMsg.mCmd = (int)CmdType.CMD_C_M2M;
				tmpMsg.mType = (int)ClientToServerMsg.CMD_CM_RANK_ASK_OTHER;
				tmpMsg.mObj = tmpInfo;
				// The ranking type is the panel's tab index minus one, so index 2 sends type 1.
				tmpInfo.RankingType = (uint)(RankingPanel.s_CurRunkIndex - 1);
				tmpInfo.Name = m_Input.text;
				GameManager.SendMessage(SendType.Send_Depot, tmpMsg);
			}
		}
	}
}
