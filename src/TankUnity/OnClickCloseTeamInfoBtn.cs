using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Closes the league's team detail (LeagueTeamMemberInfoPanel) the button is in: the league's
    /// team page (LeagueTeamUI) hides it and shows its team ranking again.
    /// </summary>
    public class OnClickCloseTeamInfoBtn : MonoBehaviour
    {
        void OnClick()
        {
            Transform lPanel = transform;
            while (lPanel != null && lPanel.GetComponent<LeagueTeamUI>() == null)
            {
                lPanel = lPanel.parent;
            }
            if (lPanel != null)
            {
                lPanel.GetComponent<LeagueTeamUI>().OnClickCloseTeamInfo(gameObject);
            }
        }
    }
}
