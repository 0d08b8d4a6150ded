/*
 * Cancels matchmaking from a button. A click hides the battle-level object, stops the match timer,
 * sends a cancel request to the server, greys the button and disables its collider. It then starts
 * a ten-second countdown that ticks once per second and is shown in m_TimeCount. The panel closes
 * and the main UI is shown either when the countdown reaches zero or when UpdateUI receives the
 * cancel acknowledgement; both paths stop the countdown and reset it to 10. OnEnable restores the
 * collider and colour for the next use.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickPiPeiCancel : MonoBehaviour , IUIUpdate
	{
		private int m_CurWaitingTime = 10;
		public GameObject m_PiPeiLable;
		public GameObject m_TimeCount;
		private string m_CurWaitingTimeString;
		private string m_DaoJiShiName;
		public GameObject m_BattleLevelObj;
		private void OnClick()
		{
			if (m_BattleLevelObj.activeSelf)
			{
				m_BattleLevelObj.SetActive(false);
			}
			
			m_DaoJiShiName = Str.L("倒计时");
			string mPiPeiLableText = Str.L("撤销匹配中");
			DepotMessage.UIDepotDataMatchTimeCountStop();
			ArenaMessage.SendToServerMatchCancel();		
			this.transform.FindChild("ButoonBg").GetComponent<UISprite>().color = new Color(0.3019608f, 0.3019608f, 0.3019608f, 1f);

			m_PiPeiLable.GetComponent<UILabel>().text = mPiPeiLableText;

			m_TimeCount.GetComponent<UILabel>().text = m_DaoJiShiName + "：00：10";
			InvokeRepeating("WaitingTimeCount",1.0f,1.0f);	
			if(gameObject.transform.GetComponent<BoxCollider>().enabled)
			{
				gameObject.transform.GetComponent<BoxCollider>().enabled = false;
			}
		}
		void OnEnable()
		{
			if(!gameObject.transform.GetComponent<BoxCollider>().enabled)
			{
				gameObject.transform.GetComponent<BoxCollider>().enabled = true;
			}
			this.transform.FindChild("ButoonBg").GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
		}
		/// <summary>
		/// Runs each second and relies on m_DaoJiShiName set by OnClick. Starting at 10, the first
		/// tick shows "00:09". The tick at 1 shows "00:00", and the tick after that, finding 0,
		/// closes the panel.
		/// </summary>
		void WaitingTimeCount()
		{
			if (m_CurWaitingTime > 0)
			{
				m_CurWaitingTime--;
				if (m_CurWaitingTime < 10)
				{
					m_CurWaitingTimeString = m_DaoJiShiName + "：00:0" + m_CurWaitingTime.ToString();
				}
				else
				{
					m_CurWaitingTimeString = m_DaoJiShiName + "：00:" + m_CurWaitingTime.ToString();
				}
				m_TimeCount.GetComponent<UILabel>().text = m_CurWaitingTimeString;
				return;
			}
			CancelInvoke("WaitingTimeCount");
			m_CurWaitingTime = 10;
			transform.parent.gameObject.SetActive(false);
			if (MainUI.s_MainUI != null)
			{
				MainUI.s_MainUI.Show();
			}
		}

		// Use this for initialization
		void Start () {
			GameManager.RegisterUIUpdateObserver(this);
		}
		
		void OnDestroy () {
			GameManager.UnRegisterUIUpdateObserver(this);
		}
		
		public void UpdateUI(MessageObject Msg)
		{
			if(Msg.mType == (int)eRoomSendType.eRM_MULTIPLAYER_BATTLE && Msg.mCmd == (int)PROTO_ARENA_COMMAND.SCS_MATCH_CANCEL_ACK)
			{
				CancelInvoke("WaitingTimeCount");
				m_CurWaitingTime = 10;
				transform.parent.gameObject.SetActive(false);
				if (MainUI.s_MainUI != null)
				{
					MainUI.s_MainUI.Show();
				}
			}
		}
		void Update() {}		
	}
}
