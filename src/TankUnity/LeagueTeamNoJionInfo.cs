/*
 * Holds two label references for team and no-rank text.
 */
using UnityEngine;
using PROTO_CORPS_LEAGUE;

namespace TankUnity
{
	public class LeagueTeamNoJionInfo : MonoBehaviour
	{
		public UILabel m_HasTeamText = null;
		public UILabel m_TeamNoRankText = null;
	}

}
