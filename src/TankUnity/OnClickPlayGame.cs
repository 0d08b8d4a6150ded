/*
 * Starts a matchmaking request for the mode assigned to a button and stores it in the statics
 * m_type and m_Curmode.
 */
using PROTO_TANK;
using UnityEngine;
using TankUnity.Net;

namespace TankUnity
{
	public class OnClickPlayGame : MonoBehaviour
	{
		public int m_ModeType;

		public static int m_Curmode = 0;

		void OnClick()
		{
			m_type = m_ModeType;
			Check(m_type);
		}


		public static bool m_BiochemicalControl;

		public static int m_type;

		public static bool Check(int mModeType)
		{
			// Tests the static m_type, not the argument. Below level 2, mode 3 is refused once
			// with an error panel; later calls pass until m_BiochemicalControl is cleared, which
			// OnCloseRotateControl does.
			if (!m_BiochemicalControl && m_type == 3 && TankNetDataHolder.sPlayer.Level < 2)
			{
				m_BiochemicalControl = true;
				PlayerController.ShowErrorPanel(Str.L("达到1星二等兵(军阶2级)开放此功能"), true);
				return false;
			}
			m_Curmode = mModeType;

			#region 创建房间
			MessageObject msg = new MessageObject();
			msg.mType = (int)eClient2UIMainMsg.eClient2UIMainCanSendMsgId;
			msg.mCmd = (int)eClient2UIMainMsg.eClient2UIMainuRequestPipei;
			GameManager.SendMessage(SendType.Send_Game, msg); 
			#endregion
			return true;
		}
	}
}
