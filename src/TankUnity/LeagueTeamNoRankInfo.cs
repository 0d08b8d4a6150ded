/*
 * Holds label references for rank, scores, a prerequisite and team ranking, and Init has an empty
 * body.
 */
using UnityEngine;
using PROTO_CORPS_LEAGUE;
using JoyStick;

namespace TankUnity
{
	public class LeagueTeamNoRankInfo : MonoBehaviour
	{
		public UILabel      m_Rank = null;
		public UILabel      m_Score = null;
		public UILabel      m_TeamScore = null;
		public UILabel      m_Pre = null;
		public UILabel      m_TeamRankingLabel = null;
		public void Init()
		{
		}
	}
}
