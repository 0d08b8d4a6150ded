using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Closes the change-tank list of the team or room screen and shows the screen's game panel
    /// again.
    /// </summary>
    public class OnClickChangeTank : MonoBehaviour
    {
        void OnClick()
        {
            if (RoomUIPanel.s_RoomUIPanel != null && RoomUIPanel.s_RoomUIPanel.m_RealPanel.activeInHierarchy)
            {
                RoomUIPanel.s_RoomUIPanel.m_SelectPanel.SetActive(false);
                RoomUIPanel.s_RoomUIPanel.m_GamePanel.SetActive(true);
            }
            else if (TeamUIPanel.s_TeamUIPanel != null)
            {
                TeamUIPanel.s_TeamUIPanel.m_SelectPanel.SetActive(false);
                TeamUIPanel.s_TeamUIPanel.m_GamePanel.SetActive(true);
            }
        }
    }
}
