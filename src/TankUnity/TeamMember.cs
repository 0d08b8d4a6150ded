/*
 * Drives one seat of the team panel and keeps TeamUIPanel's shared state in step with it. Init
 * fills a seat from a member record or turns it into an empty invite slot. Leader, own-seat and
 * ready flags flow into TeamUIPanel statics, and the start, ready and cancel buttons follow them.
 * Clicking a filled seat lets the leader mark another member; clicking an empty seat swaps the
 * visible panel for the friend picker and remembers that panel in s_LastPanel.
 */
using UnityEngine;

namespace TankUnity
{
	public class TeamMember : MonoBehaviour {
		public UISprite m_BG;
		public UILabel m_TankName;
		public UISprite m_TankType;
		public UILabel m_ResearchLevel;
		public UISprite m_Level;
		public UISprite m_VIP;
		public UISprite m_VIPBG;
		public UISprite m_Mark;
		public UILabel m_PlayerName;
		public UISprite m_TankIcon;
		public UILabel m_TLevel;
		public GameObject m_Close;
		public GameObject m_HostFlag;
		public GameObject m_NormalConetext;
		public GameObject m_FriendConetext;
		
		/// <summary>
		/// Country of the player's own tank, set by InitTank only for the own seat.
		/// </summary>
		public static int s_Nation = 0;
	
		public string m_RoleID = string.Empty;
		public uint m_TankMode;
		/// <summary>
		/// -1 marks an empty seat with no tank.
		/// </summary>
		public int m_TankLevel = -1;
		
		/// <summary>
		/// Panel hidden when the friend picker opened; OnClickSendAskFriend reactivates it.
		/// </summary>
		public static GameObject s_LastPanel;
	
		public void UnSelect()
		{
			m_Close.SetActive(false);
		}
	
		public void Select()
		{
			m_Close.SetActive(true);
		}
		
		public void CheckLeader(uint Captain)
		{
			// Any nonzero Captain marks the leader seat; in either branch, the seat whose role ID
			// equals the player's ID becomes s_MyTank.
			if(Captain != 0)
			{
				m_HostFlag.SetActive(true);
				if(m_RoleID.Equals(TankNetDataHolder.sPlayer.SummonerID))
				{
					TeamUIPanel.s_isTeamLeader = true;
					TeamUIPanel.s_MyTank = this;
					m_BG.spriteName = "Host";
					CheckButton();
				}
				else
				{
					TeamUIPanel.s_isTeamLeader = false;
				}
				TeamUIPanel.s_LeaderTank = this;
			}
			else
			{
				m_HostFlag.SetActive(false);
				if(m_RoleID.Equals(TankNetDataHolder.sPlayer.SummonerID))
				{
					TeamUIPanel.s_MyTank = this;
					m_BG.spriteName = "Host";
				}
			}
		}
		
		public void InitStatus(uint Ready)
		{
			// The mark is visible while the member is not ready.
			m_Mark.cachedGameObject.SetActive(Ready == 0);
			if(TeamUIPanel.s_MyTank == this)
			{
				CheckStatusButton(Ready);
			}
		}
		
		public void InitVip(uint vLevel)
		{
			if(vLevel <= 0)
			{
				m_VIP.gameObject.SetActive(false);
				m_VIPBG.gameObject.SetActive(false);
			}
			else
			{
				m_VIP.gameObject.SetActive(true);
				m_VIP.spriteName = "v" + vLevel;
				m_VIP.MakePixelPerfect();
			}
		}
		
		public void InitTank(uint mode)
		{
			m_TankMode = mode;
			// Catalog lookup keyed by the mode as a string; a missing entry logs an error and
			// keeps the old display.
			DataResearchData tTank = (DataResearchData)DataManager.s_TankList[string.Empty + m_TankMode];
			if (tTank != null)
			{
				m_TankName.text = tTank.m_TankName;
				m_TankIcon.spriteName = tTank.m_TankIconId + string.Empty;
				m_TankType.spriteName = tTank.m_TankType + string.Empty;
				m_TankLevel = tTank.m_TankLevel;
				m_TLevel.text = "LV" + m_TankLevel;
				if (TeamUIPanel.s_MyTank == this)
				{
					s_Nation = tTank.m_TankContry;
				}
			}
			else
			{
				Debug.LogError("NO Tank MODE: " + mode + "tMode: " + m_TankMode);
			}
		}
		
		public void Init(PROTO_CUSTOMTEAM.MENBER Member)
		{
			if(Member == null)
			{
				m_FriendConetext.gameObject.SetActive(true);
				m_NormalConetext.gameObject.SetActive(false);
				m_RoleID = string.Empty;
				m_TankLevel = -1;
				// Clearing a seat also drops it as the leader's marked seat.
				if(TeamUIPanel.s_CurTank == this)
				{
					UnSelect();
					TeamUIPanel.s_CurTank = null;
				}
			}
			else
			{
				m_FriendConetext.gameObject.SetActive(false);
				m_NormalConetext.gameObject.SetActive(true);
				
				m_RoleID = Member.PlayerID;
				// CheckLeader must run first, because it sets s_MyTank, which InitStatus and
				// InitTank test for the own seat.
				CheckLeader(Member.Captain);
				InitStatus(Member.Ready);
				InitVip(Member.Vip);
				m_Level.spriteName = (196 + Member.MilitaryRank) + string.Empty;
				InitTank(Member.Tank);
				
				string szTmp;
				szTmp = Str.L("研发等级：");
				szTmp = Str.L(szTmp);
				m_ResearchLevel.text = szTmp + Member.developlevel;
				
				m_PlayerName.text = Member.PlayerName;
			}
		}
		
		public void ModifyStatus(PROTO_CUSTOMTEAM.TSM_UPDATE_MENBER _Info)
		{
			InitStatus(_Info.Ready);
			InitTank(_Info.Tank);
			// A change to the leader's tank makes the panel recheck tank levels.
			if(TeamUIPanel.s_LeaderTank == this)
			{
				TeamUIPanel.s_TeamUIPanel.checkTankLevel();
			}
		}
		
		public void CheckButton()
		{
			if(TeamUIPanel.s_isTeamLeader)
			{
				TeamUIPanel.s_TeamUIPanel.m_StartButton.SetActive(true);
				TeamUIPanel.s_TeamUIPanel.m_PrepareButton.SetActive(false);
				TeamUIPanel.s_TeamUIPanel.m_CancelButton.SetActive(false);
			}
		}
		
		public void CheckStatusButton(uint ready)
		{
			// Leaders keep the start button that CheckButton set, so status changes leave it
			// alone.
			if(TeamUIPanel.s_isTeamLeader)
			{
				return;
			}
			
			TeamUIPanel.s_TeamUIPanel.m_StartButton.SetActive(false);
			// Ready 1 offers cancel; any other value offers ready.
			if(ready == 1)
			{
				TeamUIPanel.s_TeamUIPanel.m_PrepareButton.SetActive(false);
				TeamUIPanel.s_TeamUIPanel.m_CancelButton.SetActive(true);
			}
			else
			{
				TeamUIPanel.s_TeamUIPanel.m_PrepareButton.SetActive(true);
				TeamUIPanel.s_TeamUIPanel.m_CancelButton.SetActive(false);
			}
		}
		
		public void CancelReady()
		{
			// Sends unready only while the cancel button is showing, which is when the own seat is
			// ready.
			if(TeamUIPanel.s_TeamUIPanel.m_CancelButton.activeInHierarchy)
			{
				TeamUIPanel.s_TeamUIPanel.SendReadyMsg(false);
			}
		}
		
		void OnClick()
		{
			if(!string.IsNullOrEmpty(m_RoleID))
			{
				// Only the leader can mark a seat, and never their own; marking shows m_Close.
				if(TeamUIPanel.s_isTeamLeader && TeamUIPanel.s_MyTank != this)
				{
					if(TeamUIPanel.s_CurTank != null)
					{
						TeamUIPanel.s_CurTank.UnSelect();
					}
					TeamUIPanel.s_CurTank = this;
					Select();
				}
			}
			else
			{
				if(TeamUIPanel.s_TeamUIPanel.m_GamePanel.activeInHierarchy)
				{
					s_LastPanel = TeamUIPanel.s_TeamUIPanel.m_GamePanel;
				}
				else if(TeamUIPanel.s_TeamUIPanel.m_SelectPanel.activeInHierarchy)
				{
					s_LastPanel = TeamUIPanel.s_TeamUIPanel.m_SelectPanel;
				}
				// If neither panel was active, the panel stored earlier is hidden again.
				if(s_LastPanel != null)
				{
					s_LastPanel.SetActive(false);
				}
				TeamUIPanel.s_TeamUIPanel.m_FriendPanel.SetActive(true);
			}
		}
	}
}
