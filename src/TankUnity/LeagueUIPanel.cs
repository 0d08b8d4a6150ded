/*
 * Root of the league screen. Awake stores the first instance in the static s_LeagueUIPanel, which
 * LeagueTeamUI's network handler uses to reach the team UI, and OnDestroy clears it. MyLeagueShow
 * opens m_RealPanel and sends the league data requests, and UpdateUI switches to the league panel
 * on 1002/318.
 */
using UnityEngine;

namespace TankUnity
{
	public class LeagueUIPanel : MonoBehaviour, IUIUpdate
	{
		public static LeagueUIPanel s_LeagueUIPanel;

		public GameObject m_RealPanel;

		public LeagueTeamUI m_LeagueTeamUI;

		public GameObject m_DingJiZhanDuiButton;

		public int m_CurSelectTable;

		public void Show()
		{
			m_RealPanel.gameObject.SetActive(value: true);
		}

		public void MyLeagueShow()
		{
			string name = "MyLeague";
			Show();
			DepotMessage.UI_League_Ranking_Member_ButtonDisplay(name);
			DepotMessage.UILeague_GET_RANKING_FINISH_TIME();
			DepotMessage.UILeague_GET_RANKING_STAGE_INFO();
			DepotMessage.UILeague_GET_RANKING_MEMBER_INFO_LW();
			DepotMessage.UI_League_Ranking_TeamRanking_PanelDisplay(name);
		}

		public void Hiden()
		{
			m_RealPanel.gameObject.SetActive(value: false);
		}

		private void Awake()
		{
			// Only the first instance becomes the singleton; a later one leaves the field
			// unchanged while it is set.
			if (s_LeagueUIPanel == null)
			{
				s_LeagueUIPanel = this;
			}
		}

		private void Start()
		{
			GameManager.RegisterUIUpdateObserver(this);
		}

		private void OnDestroy()
		{
			GameManager.UnRegisterUIUpdateObserver(this);
			s_LeagueUIPanel = null;
		}

		public void UpdateUI(MessageObject Msg)
		{
			if (Msg.mType == 1002 && Msg.mCmd == 318)
			{
				// Message 318 of type 1002 opens the league panel through the panel controller.
				PanelUIController.GetUI().GoToPanelUI(PanelUI.LeagueUIPanel_24, true);
			}
		}
	}
}
