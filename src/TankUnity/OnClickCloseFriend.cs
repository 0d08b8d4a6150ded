using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Closes the invite-friends panel of the team or room screen without inviting, bringing
    /// back the panel it covered (s_LastPanel); the lists are built again next time.
    /// </summary>
    public class OnClickCloseFriend : MonoBehaviour
    {
        void OnClick()
        {
            if (RoomUIPanel.s_RoomUIPanel != null && RoomUIPanel.s_RoomUIPanel.m_FriendPanel.activeInHierarchy)
            {
                if (RoomMember.s_LastPanel != null)
                {
                    RoomMember.s_LastPanel.SetActive(true);
                }
                RoomUIPanel.s_RoomUIPanel.m_FriendPanel.SetActive(false);
                RoomUIPanel.s_FriendHasInit = false;
                RoomUIPanel.s_FightHasInit = false;
            }
            else if (TeamUIPanel.s_TeamUIPanel != null)
            {
                if (TeamMember.s_LastPanel != null)
                {
                    TeamMember.s_LastPanel.SetActive(true);
                }
                TeamUIPanel.s_TeamUIPanel.m_FriendPanel.SetActive(false);
                TeamUIPanel.s_FriendHasInit = false;
                TeamUIPanel.s_FightHasInit = false;
            }
        }
    }
}
