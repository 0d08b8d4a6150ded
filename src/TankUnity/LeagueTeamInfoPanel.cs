/*
 * Writes this week's and last week's top team names into two label arrays.
 */
using UnityEngine;
using PROTO_CORPS_LEAGUE;
using  PROTO_ITEM_ENTITY;

namespace TankUnity
{
    public class LeagueTeamInfoPanel : MonoBehaviour
    {
        public UILabel[] m_curTop;
        public UILabel[] m_LastTop;
        // Use this for initialization
        void Start()
        {

        }

        public void Init(TSM_CORPS_RANKING_TOP obj)
        {
            // Each list must be no longer than its label array, and labels past the list's length
            // keep their old text.
            for (int i = 0; i < obj.corps_this_week.Count; i++)
            {
                m_curTop[i].text = obj.corps_this_week[i].name;
            }
            for (int i = 0; i < obj.corps_last_week.Count; i++)
            {
                m_LastTop[i].text = obj.corps_last_week[i].name;
            }
        }


        void OnDestroy()
        {

        }
    }
}
