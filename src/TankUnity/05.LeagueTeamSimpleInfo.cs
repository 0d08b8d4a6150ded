/*
 * Unity component holding one LeagueTeamJiangLi, three UILabel and one UISprite reference, without
 * logic.
 */
using UnityEngine;

namespace TankUnity
{
	public class LeagueTeamSimpleInfo : MonoBehaviour
	{
		public LeagueTeamJiangLi mJiangLi;
		public UILabel m_TeamScore;
		public UILabel m_TeamLeftTime;
		public UISprite m_JiangBei;
		public UILabel m_TeamRanking;
	}
}
