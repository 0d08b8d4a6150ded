/*
 * Fills one member row of a team view from a MemberCorpsInfo: name, rank name, score, a VIP badge
 * and, when the member qualifies, a league tier and placing. Init converts the raw stage through
 * ChangeStage and then GetCurStageAndStep, storing the results in m_CurStage and m_CurStep before
 * building the tier text. VIPLogoPositionCount uses MovePosition to place the badge relative to
 * the name label.
 */
using System;
using UnityEngine;
using PROTO_CORPS_LEAGUE;

namespace TankUnity
{
	public class LeaguePlayerItem : MonoBehaviour
	{
		public UILabel		m_Level = null;
		public UILabel		m_PlayerName = null;
		public UISprite		m_TeamFlag = null;
		public UILabel		m_Score = null;
		public UISprite		m_Vip = null;
		public UILabel      m_RLevel = null;
		public UILabel      m_LeagueLevelLabel = null;//联盟等级
		public UILabel      m_LeagueRankLabel = null;//排行
		public UILabel      m_NoLeague = null;//无奖杯
		private uint        m_CurStep = 0;//当前联赛阶段
		private uint        m_CurStage = 0;//当前联赛级别

		/// <summary>
		///  联赛类型
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public string JiangBeiType(int Index)
		{
			// Index 0 to 5 selects a localized cup name, and any other value falls back to the
			// index 0 name.
			if(Index == 0)
			{
				return Str.L("铜杯");
			}
			if (Index == 1)
			{
				return Str.L("银杯");
			}
			if (Index== 2)
			{
				return Str.L("金杯");
			}
			if (Index == 3)
			{
				return Str.L("精英杯");
			}
			if (Index == 4)
			{
				return Str.L("大师杯");
			}
			if (Index == 5)
			{
				return Str.L("战神杯");
			}
			return  Str.L("铜杯");
		}
		/// <summary>
		/// 职业联赛初始化
		/// </summary>
		/// <param name="info"></param>
		public void Init(MemberCorpsInfo info)
		{
			uint m_TmpInfoStage = 0;
			if (info.corps_level == 1)
			{
				// The flag is only switched on here, never off.
				m_TeamFlag.cachedGameObject.SetActive(true);
			}
			m_PlayerName.text = info.name;
			// TankRankName is indexed from 0, so level 1 reads entry 0.
			m_Level.text = DataManager.TankRankName [Convert.ToInt32(info.level) - 1].ToString();
			m_RLevel.text = info.rd_level.ToString();
			m_Score.text = info.point.ToString();
			//Vip
			this.VIPLogoPositionCount(info);
			//初始化
			m_NoLeague.gameObject.SetActive(false);
			m_LeagueLevelLabel.gameObject.SetActive(false);
			m_LeagueRankLabel.gameObject.SetActive(false);
			//判断参加次数 没有参加过联盟赛 没有等级信息
			if ((TeamPanelTotalController.sConfig != null && info.league_state < TeamPanelTotalController.sConfig.limit_count)|| info.stage == 0)
			{
				m_NoLeague.gameObject.SetActive(true);
			}
			else
			{
				m_TmpInfoStage = ChangeStage (info.stage);
				// m_CurStage receives the group (0 to 5) used as the cup index, and m_CurStep the
				// position 1 to 3 inside it. For example, stage 1 becomes 18 and gives group 5,
				// position 3, while stage 18 becomes 1 and gives group 0, position 1.
				m_CurStage = GetCurStageAndStep (m_TmpInfoStage, 0);
				m_CurStep = GetCurStageAndStep (m_TmpInfoStage, 1);

				m_LeagueLevelLabel.text = m_CurStep.ToString() + Str.L ("级") + JiangBeiType((int)m_CurStage);
				m_LeagueRankLabel.text = Str.L ("第") + info.stage_order+ Str.L ("名");
				m_LeagueLevelLabel.gameObject.SetActive (true);
				m_LeagueRankLabel.gameObject.SetActive (true);
			}
		}
		//获取当前旗院
		private uint GetCurStageAndStep(uint m_CountStage, uint m_Type)
		{
			uint m_Stage = m_CountStage;
			uint m_Step = 0;
			uint m_TmpStage = 0;
			
			// For inputs 1 to 18 this yields group (n - 1) / 3 and position (n - 1) % 3 + 1. For
			// example, 9 gives 9 / 3 = 3 with remainder 0, which is corrected to group 2, position
			// 3.
			m_Step = m_Stage / 3;
			if (m_Step == 0)		//前3阶段
			{
				m_TmpStage = m_Stage % 3;
			}
			else if (m_Step == 6)		//战神
			{
				if (m_Stage % 3 == 0)
				{
					m_Step = 5;
					m_TmpStage = 3;
				}
				else
				{
					m_Step = 6;
					m_TmpStage = 1;
				}
			}
			else
			{
				m_TmpStage = m_Stage % 3;
				if (m_TmpStage == 0)
				{
					m_Step -= 1;
					m_TmpStage = 3;
				}
			}
			
			if (m_Type == 0)//获取级数
			{
				return m_Step;
			}
			else//获取阶段
			{
				return m_TmpStage;
			}
		}
		/// <summary>
		/// 转换阶段
		/// </summary>
		/// <param name="mStage"></param>
		/// <returns></returns>
		private uint ChangeStage(uint mStage)
		{
			uint tmpStage = 0;
			if (mStage != 0)
			{
				// Reverses the order, so 1 becomes 18 and 18 becomes 1, while 0 stays 0.
				tmpStage = 19 - mStage;
			}
			return tmpStage;
		}
		/// <summary>
		/// VIP标示处理
		/// </summary>
		/// <param name="info"></param>
		private void VIPLogoPositionCount(MemberCorpsInfo info)
		{
			if (info.vip_level > 0)
			{
				// Sprite names follow the level, so level 3 needs a sprite named v3.
				m_Vip.spriteName = "v" + info.vip_level ;
				m_Vip.cachedGameObject.SetActive(true);
				m_Vip.transform.localPosition = MovePosition(m_PlayerName, m_Vip.transform, 1);
			}
			else
			{
				m_Vip.cachedGameObject.SetActive(false);
			}
		}
		/// <summary>
		/// 位置动态布局
		/// </summary>
		/// <param name="m_DesPosition"></param>
		/// <param name="m_MovPosition"></param>
		/// <param name="mType"></param>
		/// <returns></returns>
		private Vector3 MovePosition(UILabel m_DesPosition,Transform m_MovPosition,int mType)
		{
			Vector3 m_Position;
			float distance;
			if (mType == 0)//完全贴图
			{
				// Type 0 takes the label's x plus its full scaled width, and other types take x
				// plus half of it. For example, x 10, relative width 4 and scale 20 give 90 or 50.
				// The moved transform keeps its own y and z.
				distance = m_DesPosition.transform.localPosition.x + m_DesPosition.relativeSize.x * m_DesPosition.transform.localScale.x;   
			}
			else//VIP1-7贴图
			{
				distance = m_DesPosition.transform.localPosition.x + (m_DesPosition.relativeSize.x * m_DesPosition.transform.localScale.x) / 2;
			}
			Vector3 tmpP = m_MovPosition.localPosition;
			tmpP.x = distance;
			m_Position = tmpP;
			return m_Position;
		}
		/// <summary>
		/// 统计当前旗院信息
		/// </summary>
		/// <param name="m_TmpInfoStage"></param>
		private void CountCurStage(uint m_TmpInfoStage)
		{
			// Writes into the fields instead of returning a value, and an input of 18 maps
			// straight to step 5, stage 3.
			if (m_TmpInfoStage != 18)
			{
				uint  m_TmpStep = m_TmpInfoStage / 3;
				uint m_TmpStage;
				if (m_TmpStep == 0)		//前3阶段
				{
					m_TmpStage = m_TmpInfoStage % 3;
				}
				else if (m_TmpStep == 6)		//战神
				{
					m_TmpStep = 5;
					m_TmpStage = 3;
				}
				else
				{
					m_TmpStage = m_TmpInfoStage % m_TmpStep;
					if (m_TmpStep == 0)
					{
						m_TmpStage = 3;
					}
				}
				this.m_CurStep = m_TmpStep;
				this.m_CurStage = m_TmpStage;
			}
			else
			{
				m_CurStep = 5;
				m_CurStage = 3;
			}
		}
	}
}
