/*
 * Holds label references for rank, player score, team score, two proportions and team ranking.
 */
using UnityEngine;
using PROTO_HALL;
using PROTO_BUY_ITEM;
using PROTO_ITEM_ENTITY;
using JoyStick;
using PROTO_CORPS_LEAGUE;

namespace TankUnity
{
	public class LeagueTeamNoAwardInfo : MonoBehaviour
	{
		public UILabel      m_Rank = null;
		public UILabel      m_PlayScore = null;
		public UILabel      m_TeamScore = null;
		public UILabel      m_Proportion1 = null;               
		public UILabel      m_Proportion2 = null;
		public UILabel      m_TeamRankingLabel = null;
	}
}
