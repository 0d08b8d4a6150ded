using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Closes the league's team detail panel (LeagueTeamMemberInfoPanel) the button is in.
    /// </summary>
    public class OnClickCloseTeamInfoBtn : MonoBehaviour
    {
        void OnClick()
        {
            Transform lPanel = transform;
            while (lPanel != null && lPanel.GetComponent<LeagueTeamMemberInfoPanel>() == null)
            {
                lPanel = lPanel.parent;
            }
            if (lPanel != null)
            {
                lPanel.gameObject.SetActive(false);
            }
        }
    }
}
