using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// A nation tab of the tank list in the team and room screens: checking it lists that
    /// nation's tanks (m_Index).
    /// </summary>
    public class OnActiveTankTable : MonoBehaviour
    {
        public int m_Index;

        void OnActivate(bool isChecked)
        {
            if (!isChecked)
            {
                return;
            }
            TeamMember.s_Nation = m_Index;
            if (RoomUIPanel.s_RoomUIPanel != null && RoomUIPanel.s_RoomUIPanel.m_RealPanel.activeInHierarchy)
            {
                RoomUIPanel.s_RoomUIPanel.InitTankSelect(m_Index);
            }
            else if (TeamUIPanel.s_TeamUIPanel != null)
            {
                TeamUIPanel.s_TeamUIPanel.InitTankSelect(m_Index);
            }
        }
    }
}
