using UnityEngine;
using PROTO_CHALLENGE_ROOM;

namespace TankUnity
{
    /// <summary>
    /// One player slot of the challenge room (RoomUIPanel), like TeamMember is for a team: an
    /// empty slot invites a friend, a filled one shows the player, the ready mark and the tank.
    /// </summary>
    public class RoomMember : MonoBehaviour
    {
        public UISprite m_BG;
        public UILabel m_TankName;
        public UISprite m_TankType;
        public UILabel m_ResearchLevel;
        public UISprite m_Level;
        public UISprite m_Mark;
        public UILabel m_PlayerName;
        public UISprite m_TankIcon;
        public UILabel m_TLevel;
        public GameObject m_Close;
        public GameObject m_HostFlag;
        public GameObject m_NormalConetext;
        public GameObject m_FriendConetext;

        public string m_RoleID = string.Empty;
        public uint m_TankMode;
        public int m_TankLevel = -1;
        public uint m_Type;

        public static GameObject s_LastPanel;

        public void UnSelect()
        {
            m_Close.SetActive(false);
        }

        public void Select()
        {
            m_Close.SetActive(true);
        }

        /// <summary>
        /// The mark is shown while the player is not ready (state 0); the own slot also sets the
        /// ready and cancel buttons.
        /// </summary>
        public void InitStatus(uint State)
        {
            m_Mark.gameObject.SetActive(State == 0);
            if (RoomUIPanel.s_MyTank == this && !RoomUIPanel.IsPlayerLeader(m_Type))
            {
                RoomUIPanel.s_RoomUIPanel.m_StartButton.SetActive(false);
                RoomUIPanel.s_RoomUIPanel.m_PrepareButton.SetActive(State == 0);
                RoomUIPanel.s_RoomUIPanel.m_CancelButton.SetActive(State != 0);
            }
        }

        /// <summary>
        /// The tank table is keyed by the tank id as a string.
        /// </summary>
        public void ModifyTank(uint TankID)
        {
            m_TankMode = TankID;
            DataResearchData tTank = (DataResearchData)DataManager.s_TankList[string.Empty + TankID];
            if (tTank == null)
            {
                Debug.LogError("NO Tank MODE: " + TankID);
                return;
            }
            m_TankName.text = tTank.m_TankName;
            m_TankIcon.spriteName = tTank.m_TankIconId + string.Empty;
            m_TankType.spriteName = tTank.m_TankType + string.Empty;
            m_TankLevel = tTank.m_TankLevel;
            m_TLevel.text = "LV" + m_TankLevel;
        }

        /// <summary>
        /// A null player empties the slot. The leader of each side is kept in
        /// RoomUIPanel.s_LeaderTanks, the local player's slot in s_MyTank.
        /// </summary>
        public void Init(ROOM_PLAYER Player)
        {
            if (Player == null)
            {
                m_FriendConetext.SetActive(true);
                m_NormalConetext.SetActive(false);
                m_RoleID = string.Empty;
                m_TankLevel = -1;
                if (RoomUIPanel.s_CurTank == this)
                {
                    UnSelect();
                    RoomUIPanel.s_CurTank = null;
                }
                return;
            }
            m_FriendConetext.SetActive(false);
            m_NormalConetext.SetActive(true);
            m_RoleID = Player.player_id;
            m_Type = Player.type;
            bool lLeader = RoomUIPanel.IsPlayerLeader(Player.type);
            m_HostFlag.SetActive(lLeader);
            if (lLeader)
            {
                RoomUIPanel.s_LeaderTanks[RoomUIPanel.GetPlayerGroup(Player.type)] = this;
            }
            if (m_RoleID.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                RoomUIPanel.s_MyTank = this;
                RoomUIPanel.s_MyTeamType = Player.type;
                m_BG.spriteName = "Host";
            }
            InitStatus(Player.state);
            m_Level.spriteName = (196 + Player.player_level) + string.Empty;
            ModifyTank(Player.tank_id);
            m_ResearchLevel.text = Str.L("研发等级：") + Player.rd_level;
            m_PlayerName.text = Player.player_name;
        }

        /// <summary>
        /// Only a ready player (cancel button shown) is set back to not ready.
        /// </summary>
        public void CancelReady()
        {
            if (RoomUIPanel.s_RoomUIPanel.m_CancelButton.activeInHierarchy)
            {
                RoomUIPanel.s_RoomUIPanel.OnCancel(null);
            }
        }

        void OnClick()
        {
            if (!string.IsNullOrEmpty(m_RoleID))
            {
                // Only a leader can select another player's slot.
                if (RoomUIPanel.IsPlayerLeader(RoomUIPanel.s_MyTeamType) && RoomUIPanel.s_MyTank != this)
                {
                    if (RoomUIPanel.s_CurTank != null)
                    {
                        RoomUIPanel.s_CurTank.UnSelect();
                    }
                    RoomUIPanel.s_CurTank = this;
                    Select();
                }
                return;
            }
            // Remembers the open panel so the invite flow can restore it.
            if (RoomUIPanel.s_RoomUIPanel.m_GamePanel.activeInHierarchy)
            {
                s_LastPanel = RoomUIPanel.s_RoomUIPanel.m_GamePanel;
            }
            else if (RoomUIPanel.s_RoomUIPanel.m_SelectPanel.activeInHierarchy)
            {
                s_LastPanel = RoomUIPanel.s_RoomUIPanel.m_SelectPanel;
            }
            if (s_LastPanel != null)
            {
                s_LastPanel.SetActive(false);
            }
            RoomUIPanel.s_RoomUIPanel.m_FriendPanel.SetActive(true);
        }
    }
}
