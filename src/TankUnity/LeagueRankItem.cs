/*
 * A row in the team ranking list that remembers a team ID through SetId and, when clicked,
 * requests that team's ranking by ID unless no ID was set.
 */
using UnityEngine;
using TankUnity;


namespace TankUnity
{
    public class LeagueRankItem : MonoBehaviour
    {
        public UILabel m_Rank = null;
        public UILabel m_TeamName = null;
        public UISprite m_RankFlag = null;
        public UILabel m_MemberCount = null;
        public UILabel m_Score = null;
		private string m_ID = string.Empty;

		public void SetId(string id)
		{
			m_ID = id;
		}

		void OnClick()
		{
			if (!string.IsNullOrEmpty(m_ID))
			{
				DepotMessage.UI_League_Ranking_TeamRanking_BY_ID(m_ID);
			}
		}
    }
}
