using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// A game mode button of the team screen: the leader's click asks the server for the mode
    /// (TCM_CHANGE_MODE, 64/10); the team info that comes back selects the button.
    /// </summary>
    public class OnClickModeTank : MonoBehaviour
    {
        public uint m_Mode;
        public GameObject m_Selected;

        public void Select()
        {
            if (m_Selected != null)
            {
                m_Selected.SetActive(true);
            }
        }

        public void UNSelect()
        {
            if (m_Selected != null)
            {
                m_Selected.SetActive(false);
            }
        }

        void OnClick()
        {
            if (!TeamUIPanel.s_isTeamLeader)
            {
                return;
            }
            PROTO_CUSTOMTEAM.TCM_CHANGE_MODE lReq = new PROTO_CUSTOMTEAM.TCM_CHANGE_MODE();
            lReq.mode = m_Mode;
            GameManager.SendMessage(SendType.Send_Depot, new MessageObject(64, 10, lReq));
        }
    }
}
