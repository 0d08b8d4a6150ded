using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// A map of the room's map list: the click makes it the room's chosen map
    /// (RoomUIPanel.s_curSelectMap), highlighted alone.
    /// </summary>
    public class OnclickSelectMap : MonoBehaviour
    {
        public int MapID;
        public GameObject m_Selected;

        void OnClick()
        {
            if (RoomUIPanel.s_curSelectMap != null && RoomUIPanel.s_curSelectMap.m_Selected != null)
            {
                RoomUIPanel.s_curSelectMap.m_Selected.SetActive(false);
            }
            RoomUIPanel.s_curSelectMap = this;
            if (m_Selected != null)
            {
                m_Selected.SetActive(true);
            }
        }
    }
}
