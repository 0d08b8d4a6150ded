using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Closes the league's team detail (LeagueTeamMemberInfoPanel) the button is in: the league's
    /// team page (LeagueTeamUI) hides it and shows its team ranking again, which takes the
    /// gamepad back as it opens (as OnClickCloseSocialRoleInfoDetail gives it back to my league).
    /// </summary>
    public class OnClickCloseTeamInfoBtn : MonoBehaviour
    {
        void OnClick()
        {
            if (null != JoyStick.Depot.League.TeamPanel.mTeamPanel)
            {
                JoyStick.Depot.League.TeamPanel.mTeamPanel.mOnFocus = true;
            }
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
