/*
 * Shows a team's reward items in fixed slots of m_Awards, choosing the slots by how many items the
 * server sent.
 */
using UnityEngine;
using PROTO_CORPS_LEAGUE;
using PROTO_ITEM_ENTITY;

namespace TankUnity
{
	public class LeagueTeamAwardInfo : MonoBehaviour
	{
		public static bool s_HasGetAward = false;
		public UILabel      m_Rank = null;           /// 发放奖品的排名
		public UILabel      m_Score = null;          /// 积分排名
		public UILabel      m_TeamScore = null;      /// 队伍总积分
		public UILabel      m_Pre = null;            /// 发放奖品前提
		public LeagueAwardInfo[] m_Awards = new LeagueAwardInfo[6];
		/// <summary>
		/// 初始化战队奖励
		/// </summary>
		/// <param name="obj"></param>
		public void Init(TSM_CORPS_RANKING_GIFT_BY_ORDER obj)
		{
			string[] keyList;
			// One item uses slot 5, two items use slots 3 and 4, and three items use slots 0 to 2.
			// Any other count shows nothing, and slots are never hidden here.
			if (obj.item.Count == 1)
			{
				// Item data is looked up by the id as a string, and entry 8 of its string array is
				// the icon sprite name.
				keyList = (string[])DataManager.s_ItemData[obj.item[0].id + string.Empty];
				m_Awards[5].m_Icon.spriteName = keyList[8];
				m_Awards[5].m_Value.text = "x" + obj.item[0].number;
				m_Awards[5].gameObject.SetActive(true);
			}
			else if (obj.item.Count == 2)
			{
				keyList = (string[])DataManager.s_ItemData[obj.item[0].id + string.Empty];
				m_Awards[3].m_Icon.spriteName = keyList[8];
				m_Awards[3].m_Value.text = "x" + obj.item[0].number;
				keyList = (string[])DataManager.s_ItemData[obj.item[1].id + string.Empty];
				m_Awards[4].m_Icon.spriteName = keyList[8];
				m_Awards[4].m_Value.text = "x" + obj.item[1].number;
				m_Awards[3].gameObject.SetActive(true);
				m_Awards[4].gameObject.SetActive(true);
			}
			else if (obj.item.Count == 3)
			{
				for (int i = 0; i < obj.item.Count; i++)
				{
					keyList = (string[])DataManager.s_ItemData[obj.item[i].id + string.Empty];
					m_Awards[i].m_Icon.spriteName = keyList[8];
					m_Awards[i].m_Value.text = "x" + obj.item[i].number;
					m_Awards[i].gameObject.SetActive(true);
				}
			}
		}
	}
}
