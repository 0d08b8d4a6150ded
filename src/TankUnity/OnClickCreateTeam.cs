using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 创建队伍: asks the server for a new team; isCreateTeam makes the team screen take the
    /// member list that comes back even while hidden.
    /// </summary>
    public class OnClickCreateTeam : MonoBehaviour
    {
        public static bool isCreateTeam = false;

        void OnClick()
        {
            if (TeamUIPanel.s_TeamUIPanel == null)
            {
                return;
            }
            isCreateTeam = true;
            TeamUIPanel.s_TeamUIPanel.SendCreateGameMsg();
        }
    }
}
