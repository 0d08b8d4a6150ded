/*
 * Shows the matchmaking tip: Init sets a status and a countdown, and Update counts it down each
 * frame. Status 0 shows a wait text, 1 a countdown with cancel shown only to the leader, 2 a
 * cancelling text, and 3 hides the tip. Every status also draws the leader tank's level and stars
 * and the team mode name, so TeamUIPanel.s_LeaderTank must be set before Init.
 */
using UnityEngine;

namespace TankUnity
{
	public class PiPeiTip : MonoBehaviour {
		public UILabel m_Tip;
		public UILabel m_Time;
		public GameObject m_Cancecl;
		public float m_TimeCount;
	
		public int m_LevelSize = 6;
		public UILabel	m_ModeName;
		
		public GameObject m_BattleLevelObj;
		public UISprite m_BattleLevel;
		
		public UISprite[] m_Start;
		private int m_status;
		
		public void Init(int time, int _Status) 
		{
			m_status = _Status;
			m_TimeCount = time;
			if(_Status == 3)
			{
				gameObject.SetActive(false);
			}
			else if(_Status == 0)
			{
				if( !m_BattleLevelObj.activeSelf )
					m_BattleLevelObj.SetActive(true);
				if( m_Tip.gameObject.activeSelf )
					m_Tip.gameObject.SetActive(false);
				string tmpTipStr = Str.L("请等待");
				tmpTipStr = Str.L(tmpTipStr);
				m_Time.text = tmpTipStr;
			}
			else if(_Status == 1)
			{
				if( !m_BattleLevelObj.activeSelf )
					m_BattleLevelObj.SetActive(true);

				m_Cancecl.gameObject.SetActive(true);
				m_Tip.gameObject.SetActive(false);
				if(!TeamUIPanel.s_isTeamLeader)
				{
					m_Cancecl.gameObject.SetActive(false);
				}
			}
			else if (_Status == 2)
			{
				if(m_BattleLevelObj.activeSelf)
					m_BattleLevelObj.SetActive(false);
				if( !m_Tip.gameObject.activeSelf )
					m_Tip.gameObject.SetActive(true);
				m_Tip.text = Str.L("撤销匹配中") + "...";
				m_Cancecl.gameObject.SetActive(false);
			}
			
			m_BattleLevel.spriteName = "Num" + TeamUIPanel.s_LeaderTank.m_TankLevel;
			// Stars up to the leader's level are lit: with m_LevelSize 6 and level 4, entries 0 to
			// 3 are lit and 4 to 5 show the background; m_Start needs at least m_LevelSize
			// entries.
			for(int i = 0; i < m_LevelSize; ++i)
			{
				if(i < TeamUIPanel.s_LeaderTank.m_TankLevel)
				{
					m_Start[i].spriteName = "Start";
				}
				else
				{
					m_Start[i].spriteName = "StartBG";
				}
			}
			
			if(TeamUIPanel.s_TeamMode == 0)
			{
				m_ModeName.text = Str.L("随机模式");
			}
			else if(TeamUIPanel.s_TeamMode == 1)
			{
				m_ModeName.text = Str.L("占旗模式");
			}
			else if(TeamUIPanel.s_TeamMode == 2)
			{
				m_ModeName.text = Str.L("生化模式");
			}
		}
		
		void Update()
		{
			m_TimeCount -= Time.deltaTime;
			if(m_TimeCount <= 0.0f)
				m_TimeCount = 0.0f;
			// Statuses other than 2 hide at zero; status 2 stays visible and shows 00:00.
			if(m_TimeCount <= 0.0f && m_status != 2)
			{
				gameObject.SetActive(false);
			}
			else if(m_status > 0)
			{
				// Seconds are truncated and zero-padded below ten: 7.6 shows 00:07 and 12.3 shows
				// 00:12.
				int tmpTime = (int)m_TimeCount;
				if(tmpTime < 10)
				{
					m_Time.text = Str.L("倒计时") + "：00:" + "0" + tmpTime;
				}
				else
				{
					m_Time.text = Str.L("倒计时") + "：00:" + tmpTime;
				}
			}
		}
	}
}
