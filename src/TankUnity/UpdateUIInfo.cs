using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The team name on the main screen's player info: written once the team data is there and
    /// again after sZhanDuiNameSeted is cleared (leaving or joining a team).
    /// </summary>
    public class UpdateUIInfo : MonoBehaviour
    {
        public static bool sZhanDuiNameSeted = false;
        public UILabel mZhanDuiName;

        void Update()
        {
            if (sZhanDuiNameSeted || mZhanDuiName == null)
            {
                return;
            }
            PROTO_CORPS.TSM_CORPS_UPDATE_ALL lTeam = TeamPanelController.sData;
            mZhanDuiName.text = lTeam != null ? lTeam.name : Str.L("无战队");
            sZhanDuiNameSeted = true;
        }
    }
}
