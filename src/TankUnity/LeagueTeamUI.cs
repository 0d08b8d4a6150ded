/*
 * Drives the league team-ranking screen, choosing which info panel to show from the player's team
 * (TeamPanelController.sData), last week's ranking data and the size of the current ranking list.
 * Network replies enter through the static OnReceiveNetMessage, which caches data in static fields
 * and drives the live instance through LeagueUIPanel.s_LeagueUIPanel. Other actions arrive as type
 * 1002 messages in UpdateUI. Show, NoTeamInit, InitHasGift and InitByWeekData each hide the panel
 * kept in m_LastOpenedPanel before opening another and then record the new one. Joystick focus is
 * refreshed after most visibility changes.
 */
using JoyStick.Depot;
using PROTO_CORPS_LEAGUE;
using UnityEngine;

namespace TankUnity
{
	public class LeagueTeamUI : MonoBehaviour, IUIUpdate
	{
		public LeagueTeamUIPanel m_TeamPanel;

		public LeagueTeamInfoPanel m_TeamInfoPanel;

		public LeagueTeamMemberInfoPanel m_TeamMemberInfoPanel;

		public GameObject m_NoTeamPanel;

		public LeagueTeamAwardInfo m_AwardInfo;

		public LeagueTeamNoAwardInfo m_NoAwardInfo;

		public LeagueTeamNoJionInfo m_NoJionInfo;

		public LeagueTeamNoRankInfo m_NoRankInfo;

		public LeagueTeamSimpleInfo m_NormalInfo;

		public LeagueTeamRankingPanel m_MyRankingPanel;

		public LeagueTeamRankingPanel m_TopRankingPanel;

		public GameObject m_ExitAwardPanel;

		public GameObject m_ExitAwardBn;

		public GameObject m_GetAwardBtn;

		public GameObject m_GetAwardBtn2;

		public GameObject m_GetAwardBtn3;

		public GameObject m_CloseInfoBtn;

		public GameObject m_BackToTeamBtn;

		public GameObject m_MyRankBtn;

		public GameObject m_ReturnTeam;

		/// <summary>
		/// The info panel most recently opened by an init method or NoTeamRankingNow; the next
		/// Show, init or award-exit call hides it before showing another.
		/// </summary>
		private GameObject m_LastOpenedPanel;

		public GameObject m_UpdateBtn;

		/// <summary>
		/// Static so OnReceiveNetMessage can fill it without an instance: set by cmd 5 and cleared
		/// in OnDestroy. Show stops early for a team member while it is null.
		/// </summary>
		public static TSM_CORPS_RANKING_INFO_LW s_LastWeekData;

		/// <summary>
		/// Set by UpdateUI cmd 303. RankingFinishTime leaves its label untouched while this is
		/// null.
		/// </summary>
		public static TSM_CORPS_RANKING_FINISH_TIME m_RankingFinishTime;

		/// <summary>
		/// Number of teams in the last cmd 1 ranking reply, reset to 0 in OnDestroy. Compared
		/// against mZhanDuiWuZiGe, which is 0, so equality means the ranking list is empty.
		/// </summary>
		public static int RankInfoCount;

		/// <summary>
		/// mWuZiGe, mZhanDuiWuZiGe and mNoGift are never assigned in this class, so they stay 0.
		/// They are compared with rank, RankInfoCount and gift_state.
		/// </summary>
		private int mWuZiGe;

		private int mZhanDuiWuZiGe;

		private int mNoGift;

		private int mYouZiGe = 20;

		private void OnEnable()
		{
			// OnEnable also runs for an enabled component whose parent activates it, so only
			// refresh focus when this object itself is active.
			if (base.gameObject.activeSelf)
			{
				JoyStickRefreshFocus();
			}
		}

		/// <summary>
		/// Resets the screen to the top-ranking view, then picks the info panel. With no team,
		/// NoTeamInit runs. For a team member, the choice uses last-week data: when corps_state is
		/// 0, a gift_state of 0 goes to InitHasGift and any other gift_state goes to
		/// InitByWeekData. A non-zero corps_state always goes to InitHasGift.
		/// </summary>
		public void Show()
		{
			base.gameObject.SetActive(true);
			m_TeamPanel.gameObject.SetActive(true);
			m_MyRankBtn.gameObject.SetActive(true);
			// Without a team there is no own ranking to look up, so the my-rank button is hidden
			// again.
			if (TeamPanelController.sData == null)
			{
				m_MyRankBtn.gameObject.SetActive(false);
			}
			m_BackToTeamBtn.gameObject.SetActive(false);
			m_TeamInfoPanel.gameObject.SetActive(false);
			if (m_LastOpenedPanel != null)
			{
				m_LastOpenedPanel.gameObject.SetActive(false);
			}
			m_MyRankingPanel.gameObject.SetActive(false);
			m_TopRankingPanel.gameObject.SetActive(true);
			if (TeamPanelController.sData == null)
			{
				NoTeamInit();
			}
			else
			{
				if (s_LastWeekData == null)
				{
					// A team member's info panel waits for the cmd 5 reply; the top ranking panel
					// stays visible meanwhile.
					return;
				}
				if (s_LastWeekData.corps_state == 0)
				{
					if (s_LastWeekData.gift_state == mNoGift)
					{
						InitHasGift();
					}
					else
					{
						InitByWeekData();
					}
				}
				else
				{
					InitHasGift();
				}
				// An empty ranking list (count 0) replaces the ranking area with the no-team
				// panel.
				if (RankInfoCount != mZhanDuiWuZiGe)
				{
					m_NoTeamPanel.SetActive(false);
				}
				else
				{
					NoTeamRankingNow();
				}
			}
		}

		/// <summary>
		/// Hides the ranking title, contents and divider children by their hierarchy paths, so
		/// those paths must exist under this transform. m_NoTeamPanel becomes the last opened
		/// panel, so the next init hides it.
		/// </summary>
		public void NoTeamRankingNow()
		{
			m_MyRankBtn.gameObject.SetActive(false);
			m_TopRankingPanel.gameObject.SetActive(false);
			base.transform.FindChild("TeamPanel/RankingTitle").gameObject.SetActive(false);
			base.transform.FindChild("TeamPanel/Contents").gameObject.SetActive(false);
			base.transform.FindChild("TeamPanel/HengXian").gameObject.SetActive(false);
			m_LastOpenedPanel = m_NoTeamPanel;
			m_NoTeamPanel.SetActive(true);
			if (m_NoTeamPanel.gameObject.activeSelf)
			{
				JoyStickRefreshFocus();
			}
		}

		/// <summary>
		/// Shows the no-join info panel. Show calls this only without a team, but UpdateUI cmd 314
		/// can call it for a team member, so the label colour still checks sData.
		/// </summary>
		public void NoTeamInit()
		{
			if (m_LastOpenedPanel != null)
			{
				m_LastOpenedPanel.gameObject.SetActive(false);
			}
			m_MyRankBtn.gameObject.SetActive(false);
			m_NoJionInfo.gameObject.SetActive(true);
			m_NormalInfo.gameObject.SetActive(value: false);
			// Ranking area follows the list size: an empty list (RankInfoCount 0) swaps the title
			// and top list for m_NoTeamPanel.
			if (RankInfoCount == mZhanDuiWuZiGe)
			{
				m_TopRankingPanel.gameObject.SetActive(false);
				base.transform.FindChild("TeamPanel/RankingTitle").gameObject.SetActive(false);
				m_NoTeamPanel.gameObject.SetActive(true);
			}
			else
			{
				m_TopRankingPanel.gameObject.SetActive(true);
				base.transform.FindChild("TeamPanel/RankingTitle").gameObject.SetActive(true);
				m_NoTeamPanel.gameObject.SetActive(false);
			}
			if (TeamPanelController.sData == null)
			{
				m_NoJionInfo.m_HasTeamText.text = Str.L("未加入战队");
				m_NoJionInfo.m_HasTeamText.color = Color.red;
			}
			else
			{
				m_NoJionInfo.m_HasTeamText.text = Str.L("已加入战队");
				m_NoJionInfo.m_HasTeamText.color = Color.green;
			}
			m_NoJionInfo.m_TeamNoRankText.cachedGameObject.SetActive(value: false);
			m_LastOpenedPanel = m_NoJionInfo.gameObject;
			if (m_NoJionInfo.gameObject.activeSelf || m_NoTeamPanel.gameObject.activeSelf)
			{
				JoyStickRefreshFocus();
			}
		}

		/// <summary>
		/// When the team cannot enter the league, shows the joined label plus the no-rank note, and
		/// lays out the ranking area as NoTeamInit does. Otherwise it requests the team gift list,
		/// fills score and season time, and shows the normal info panel.
		/// </summary>
		public void InitHasGift()
		{
			if (m_LastOpenedPanel != null)
			{
				m_LastOpenedPanel.gameObject.SetActive(false);
			}
			if (!TeamPanelController.CanEnterLeague())
			{
				m_MyRankBtn.gameObject.SetActive(false);
				m_NoJionInfo.gameObject.SetActive(true);
				m_NoJionInfo.m_HasTeamText.text = Str.L("已加入战队");
				m_NoJionInfo.m_HasTeamText.color = Color.green;
				m_NoJionInfo.m_TeamNoRankText.cachedGameObject.SetActive(value: true);
				m_TopRankingPanel.gameObject.SetActive(false);
				m_NormalInfo.gameObject.SetActive(value: false);
				m_LastOpenedPanel = m_NoJionInfo.gameObject;
				if (RankInfoCount == mZhanDuiWuZiGe)
				{
					m_TopRankingPanel.gameObject.SetActive(false);
					base.transform.FindChild("TeamPanel/RankingTitle").gameObject.SetActive(false);
					m_NoTeamPanel.gameObject.SetActive(true);
				}
				else
				{
					m_TopRankingPanel.gameObject.SetActive(true);
					base.transform.FindChild("TeamPanel/RankingTitle").gameObject.SetActive(true);
					m_NoTeamPanel.gameObject.SetActive(false);
				}
			}
			else
			{
				DepotMessage.UILeague_GET_RANKING_CORPS_GIFT_LIST();
				m_NormalInfo.m_TeamScore.text = Str.L("我的战队积分 ") + TeamPanelController.sData.total_point;
				// Uses the cached finish time; if cmd 303 has not arrived yet, the label keeps its
				// old text until UpdateUI redraws it.
				RankingFinishTime(m_NormalInfo.m_TeamLeftTime);
				// Places the trophy icon just after the right edge of the score label, whose width
				// changes with the score text.
				m_NormalInfo.m_JiangBei.transform.localPosition = MovePosition(m_NormalInfo.m_TeamScore, m_NormalInfo.m_JiangBei.transform, 0);
				m_NormalInfo.gameObject.SetActive(value: true);
				m_LastOpenedPanel = m_NormalInfo.gameObject;
			}
			if (m_NoJionInfo.gameObject.activeSelf || m_NoTeamPanel.gameObject.activeSelf)
			{
				JoyStickRefreshFocus();
			}
		}

		/// <summary>
		/// Returns the moved transform's position with only x replaced, so y and z are kept. For
		/// mType 0, x is the label's x plus its full scaled width; any other mType adds half that
		/// width. Example: label x 10, relativeSize.x 4, scale x 20 gives 90 for type 0 and 50 for
		/// type 1.
		/// </summary>
		private Vector3 MovePosition(UILabel m_DesPosition, Transform m_MovPosition, int mType)
		{
			float num = 0f;
			num = ((mType != 0) ? (m_DesPosition.transform.localPosition.x + m_DesPosition.relativeSize.x * m_DesPosition.transform.localScale.x / 2f) : (m_DesPosition.transform.localPosition.x + m_DesPosition.relativeSize.x * m_DesPosition.transform.localScale.x));
			Vector3 localPosition = m_MovPosition.localPosition;
			localPosition.x = num;
			return localPosition;
		}

		/// <summary>
		/// Needs s_LastWeekData to be non-null; Show checks this before calling. Cases are tested
		/// in order: rank 0 (no rank at all), rank beyond LeagueCorpsRankLimit, too few matches or
		/// zero member points (ranked but no award), and otherwise an award. Each earlier case wins
		/// over the later ones.
		/// </summary>
		public void InitByWeekData()
		{
			if (m_LastOpenedPanel != null)
			{
				m_LastOpenedPanel.gameObject.SetActive(false);
			}
			if (s_LastWeekData.rank == mWuZiGe)
			{
				m_NoRankInfo.m_Rank.text = Str.L("未上榜");
				m_NoRankInfo.m_TeamRankingLabel.gameObject.SetActive(value: false);
				m_NoRankInfo.m_Score.text = s_LastWeekData.member_point.ToString();
				m_NoRankInfo.m_TeamScore.text = s_LastWeekData.corps_point.ToString();
				float num = CountCorpsProportion(s_LastWeekData.member_point, s_LastWeekData.corps_point);
				// The ratio is shown as a whole percent: 0.456 becomes 45.6, which "F0" rounds to
				// "46".
				m_NoRankInfo.m_Pre.text = string.Format(Str.L("贡献比例") + "{0}%", (num * 100f).ToString("F0"));
				m_NoRankInfo.gameObject.SetActive(value: true);
				m_LastOpenedPanel = m_NoRankInfo.gameObject;
			}
			else if (s_LastWeekData.rank > DepotMessage.LeagueCorpsRankLimit)
			{
				m_NoRankInfo.m_Rank.text = string.Format(Str.L("第") + "{0}" + Str.L("名"), s_LastWeekData.rank);
				m_NoRankInfo.m_TeamRankingLabel.gameObject.SetActive(value: true);
				m_NoRankInfo.m_Score.text = s_LastWeekData.member_point.ToString();
				m_NoRankInfo.m_TeamScore.text = s_LastWeekData.corps_point.ToString();
				float num2 = CountCorpsProportion(s_LastWeekData.member_point, s_LastWeekData.corps_point);
				m_NoRankInfo.m_Pre.text = string.Format(Str.L("贡献比例") + "{0}%", (num2 * 100f).ToString("F0"));
				m_NoRankInfo.gameObject.SetActive(value: true);
				m_LastOpenedPanel = m_NoRankInfo.gameObject;
			}
			else if (s_LastWeekData.count < TeamPanelTotalController.sConfig.limit_count || s_LastWeekData.member_point == 0)
			{
				m_NoAwardInfo.m_Rank.text = string.Format(Str.L("第") + "{0}" + Str.L("名"), s_LastWeekData.rank);
				m_NoAwardInfo.m_PlayScore.text = s_LastWeekData.member_point.ToString();
				m_NoAwardInfo.m_TeamScore.text = s_LastWeekData.corps_point.ToString();
				float num3 = CountCorpsProportion(s_LastWeekData.member_point, s_LastWeekData.corps_point);
				m_NoAwardInfo.m_Proportion1.text = string.Format(Str.L("贡献比例") + " {0}%", (num3 * 100f).ToString("F0"));
				m_NoAwardInfo.m_Proportion2.text = string.Format(Str.L("你的战队贡献比例为") + "{0}%，" + Str.L("无战队奖励") + "。", (num3 * 100f).ToString("F0"));
				m_NoAwardInfo.gameObject.SetActive(value: true);
				m_LastOpenedPanel = m_NoAwardInfo.gameObject;
			}
			else
			{
				// Requests this rank's award list; the cmd 14 reply fills m_AwardInfo.
				DepotMessage.UI_League_Ranking_TeamRanking_BY_ORDER(s_LastWeekData.rank);
				m_AwardInfo.m_Rank.text = string.Format(Str.L("第") + "{0}" + Str.L("名"), s_LastWeekData.rank);
				m_AwardInfo.m_Score.text = s_LastWeekData.member_point.ToString();
				m_AwardInfo.m_TeamScore.text = s_LastWeekData.corps_point.ToString();
				float num4 = CountCorpsProportion(s_LastWeekData.member_point, s_LastWeekData.corps_point);
				m_AwardInfo.m_Pre.text = string.Format(Str.L("贡献比例") + "{0}%", (num4 * 100f).ToString("F0"));
				m_AwardInfo.gameObject.SetActive(value: true);
				m_LastOpenedPanel = m_AwardInfo.gameObject;
			}
			// With an empty ranking list, m_NoTeamPanel is shown and m_NormalInfo is hidden,
			// whichever case ran above.
			if (RankInfoCount == mZhanDuiWuZiGe)
			{
				m_NormalInfo.gameObject.SetActive(value: false);
				m_NoTeamPanel.gameObject.SetActive(value: true);
			}
			else
			{
				m_NoTeamPanel.gameObject.SetActive(value: false);
			}
			JoyStickRefreshFocus();
		}

		/// <summary>
		/// Gives the member's share of the team's points as a fraction, for example 30 of 120 gives
		/// 0.25. A team total of 0 returns 0 instead of dividing.
		/// </summary>
		public float CountCorpsProportion(uint m_Member, int m_Corps)
		{
			float result = 0f;
			int num = (int)m_Member;
			if (m_Corps != 0)
			{
				result = (float)num / (float)m_Corps;
				return result;
			}
			return result;
		}

		public void Hiden()
		{
			base.gameObject.SetActive(false);
		}

		private void Awake()
		{
		}

		/// <summary>
		/// Registers for UpdateUI and wires the buttons. The three award-panel buttons each close
		/// their own panel and request the same four refreshes.
		/// </summary>
		private void Start()
		{
			GameManager.RegisterUIUpdateObserver(this);
			UIEventListener uIEventListener = UIEventListener.Get(m_GetAwardBtn);
			uIEventListener.onClick = OnClickAwardPanel;
			uIEventListener = UIEventListener.Get(m_GetAwardBtn2);
			uIEventListener.onClick = OnClickNoAwardInfo;
			uIEventListener = UIEventListener.Get(m_GetAwardBtn3);
			uIEventListener.onClick = OnClickNoRankInfo;
			uIEventListener = UIEventListener.Get(m_BackToTeamBtn);
			uIEventListener.onClick = OnClickBackToTeam;
			uIEventListener = UIEventListener.Get(m_MyRankBtn);
			uIEventListener.onClick = OnClickShowMyTeamRank;
			uIEventListener = UIEventListener.Get(m_ReturnTeam);
			uIEventListener.onClick = OnClickCloseInfo;
			uIEventListener = UIEventListener.Get(m_ExitAwardBn);
			uIEventListener.onClick = OnClickExitAwardBn;
			uIEventListener = UIEventListener.Get(m_UpdateBtn);
			uIEventListener.onClick = OnClickUpdateRememberInfo;
		}

		/// <summary>
		/// Returns from the member info panel to the team panel.
		/// </summary>
		public void OnClickCloseTeamInfo(GameObject g)
		{
			m_TeamMemberInfoPanel.gameObject.SetActive(value: false);
			m_TeamPanel.gameObject.SetActive(value: true);
		}

		private void OnClickCloseInfo(GameObject g)
		{
			m_TeamInfoPanel.gameObject.SetActive(value: false);
			m_TeamPanel.gameObject.SetActive(value: true);
		}

		public void OnClickUpdateRememberInfo(GameObject g)
		{
			// Reaches the panel through the static singleton rather than this, then requests that
			// team's data again by the team id the member panel holds.
			DepotMessage.UI_League_Ranking_TeamRanking_BY_ID(LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TeamMemberInfoPanel.m_TeamID);
		}

		/// <summary>
		/// Closes the award panel and the current info panel, requests the gift, then rebuilds the
		/// info area through InitHasGift.
		/// </summary>
		private void OnClickExitAwardBn(GameObject g)
		{
			m_ExitAwardPanel.SetActive(value: false);
			if (m_LastOpenedPanel != null)
			{
				m_LastOpenedPanel.gameObject.SetActive(value: false);
			}
			DepotMessage.UI_League_Ranking_TeamRanking_Gift();
			InitHasGift();
		}

		private void OnClickShowMyTeamRank(GameObject g)
		{
			// Only sends the request; the cmd 3 reply in OnReceiveNetMessage swaps in the
			// my-ranking panel and the back button.
			DepotMessage.UI_League_Ranking_MyTeamRanking();
		}

		/// <summary>
		/// Undoes the panel swap made by the cmd 3 reply.
		/// </summary>
		private void OnClickBackToTeam(GameObject g)
		{
			m_MyRankingPanel.gameObject.SetActive(value: false);
			m_TopRankingPanel.gameObject.SetActive(value: true);
			m_BackToTeamBtn.gameObject.SetActive(value: false);
			m_MyRankBtn.gameObject.SetActive(value: true);
			JoyStickRefreshFocus();
		}

		/// <summary>
		/// Closes the award panel and asks again for gift, season time, ranking list and last-week
		/// data; the replies rebuild the screen through OnReceiveNetMessage and UpdateUI.
		/// </summary>
		private void OnClickAwardPanel(GameObject g)
		{
			m_AwardInfo.gameObject.SetActive(value: false);
			DepotMessage.UI_League_Ranking_TeamRanking_Gift();
			DepotMessage.UILeague_GET_RANKING_FINISH_TIME();
			DepotMessage.UI_League_Ranking_TeamRanking20();
			DepotMessage.UI_League_Ranking_TeamRanking_LW();
			JoyStickRefreshFocus();
		}

		private void OnClickNoAwardInfo(GameObject g)
		{
			m_NoAwardInfo.gameObject.SetActive(value: false);
			DepotMessage.UI_League_Ranking_TeamRanking_Gift();
			DepotMessage.UILeague_GET_RANKING_FINISH_TIME();
			DepotMessage.UI_League_Ranking_TeamRanking20();
			DepotMessage.UI_League_Ranking_TeamRanking_LW();
		}

		private void OnClickNoRankInfo(GameObject g)
		{
			m_NoRankInfo.gameObject.SetActive(value: false);
			DepotMessage.UI_League_Ranking_TeamRanking_Gift();
			DepotMessage.UILeague_GET_RANKING_FINISH_TIME();
			DepotMessage.UI_League_Ranking_TeamRanking20();
			DepotMessage.UI_League_Ranking_TeamRanking_LW();
		}

		private void OnDestroy()
		{
			// Static data outlives the component, so it is cleared here; a later instance then
			// waits for fresh replies instead of showing old data.
			s_LastWeekData = null;
			RankInfoCount = 0;
			GameManager.UnRegisterUIUpdateObserver(this);
		}

		/// <summary>
		/// Reacts only to mType 1002 messages; other commands of that type are ignored.
		/// </summary>
		public void UpdateUI(MessageObject Msg)
		{
			if (Msg.mType == 1002)
			{
				if (Msg.mCmd == 313)
				{
					Show();
				}
				else if (Msg.mCmd == 314)
				{
					NoTeamInit();
				}
				else if (Msg.mCmd == 316)
				{
					// mObj must be a boxed int here, because the unboxing cast throws for any
					// other type.
					RankTablePanelControl((int)Msg.mObj);
				}
				else if (Msg.mCmd == 315)
				{
					CreateTeamButNoRanking();
				}
				else if (Msg.mCmd == 303)
				{
					// Caches the time so later InitHasGift calls can redraw it, then updates the
					// label now.
					m_RankingFinishTime = (TSM_CORPS_RANKING_FINISH_TIME)Msg.mObj;
					RankingFinishTime(m_NormalInfo.m_TeamLeftTime);
				}
			}
		}

		/// <summary>
		/// Splits the remaining seconds into days, hours and minutes, and shows only the two
		/// largest non-zero units. Example: 90061 s gives 1501 minutes and 1 second; 25 hours and 1
		/// minute; then 1 day and 1 hour, shown as days plus hours. Under one minute, fixed text is
		/// shown, and seconds are never shown.
		/// </summary>
		private void RankingFinishTime(UILabel m_Time)
		{
			string text = Str.L("赛季剩余时间:");
			string text2 = Str.L("天");
			string text3 = Str.L("小时");
			string text4 = Str.L("分钟");
			string text5 = Str.L("秒");
			string text6 = null;
			if (m_RankingFinishTime == null)
			{
				return;
			}
			uint time_second = m_RankingFinishTime.time_second;
			uint num = time_second % 60;
			uint num2 = time_second / 60;
			uint num3 = num2 / 60;
			uint num4 = num2 % 60;
			uint num5 = num3 / 24;
			uint num6 = num3 % 24;
			if (num5 > 0)
			{
				text6 = num5 + text2 + num6 + text3;
			}
			else if (num6 > 0)
			{
				text6 = num6 + text3 + num4 + text4;
			}
			else if (num4 > 0)
			{
				text6 = num4 + text4;
			}
			else
			{
				text6 = Str.L("小于1分钟");
			}
			m_Time.text = text + text6;
		}

		/// <summary>
		/// Type 0 hides the ranking area and shows m_NoTeamPanel with the joined or not-joined
		/// label. Any other value restores the ranking area and hides that panel.
		/// </summary>
		public void RankTablePanelControl(int m_Type)
		{
			if (m_Type == 0)
			{
				m_TeamPanel.transform.FindChild("RankingTitle").gameObject.SetActive(value: false);
				m_TeamPanel.transform.FindChild("Contents").gameObject.SetActive(value: false);
				m_TeamPanel.transform.FindChild("HengXian").gameObject.SetActive(value: false);
				m_TopRankingPanel.gameObject.SetActive(value: false);
				UILabel component = m_NoTeamPanel.transform.FindChild("YiJiaRu").GetComponent<UILabel>();
				if (TeamPanelController.sData == null)
				{
					component.text = Str.L("未加入战队");
					component.color = Color.red;
				}
				else
				{
					component.text = Str.L("已加入战队");
					component.color = Color.green;
				}
				m_NoTeamPanel.gameObject.SetActive(value: true);
			}
			else
			{
				m_TeamPanel.transform.FindChild("RankingTitle").gameObject.SetActive(value: true);
				m_TeamPanel.transform.FindChild("Contents").gameObject.SetActive(value: true);
				m_TeamPanel.transform.FindChild("HengXian").gameObject.SetActive(value: true);
				m_TopRankingPanel.gameObject.SetActive(value: true);
				m_NoTeamPanel.gameObject.SetActive(value: false);
			}
			if (m_NoTeamPanel.gameObject.activeSelf)
			{
				JoyStickRefreshFocus();
			}
		}

		/// <summary>
		/// Finds the error panel under the parent at MyLeague/ErrorPanel by path, fills its text
		/// with the configured match limit, and shows it.
		/// </summary>
		private void CreateTeamButNoRanking()
		{
			Transform transform = base.transform.parent.FindChild("MyLeague/ErrorPanel");
			Transform transform2 = transform.FindChild("LabelContents");
			transform2.GetComponent<UILabel>().text = Str.L("玩家在联赛结算前，参战") + TeamPanelTotalController.sConfig.limit_count + Str.L("场可获得\n联赛资格，赢取奖励。");
			Transform transform3 = transform.FindChild("Label");
			transform3.GetComponent<UILabel>().text = Str.L("你的战队未上榜！");
			transform.gameObject.SetActive(value: true);
		}

		/// <summary>
		/// Runs as a static handler, so it works on the live panel through
		/// LeagueUIPanel.s_LeagueUIPanel. Cmd 99 is ignored. Cmds 5 and 3 are handled before the
		/// panel checks, while cmds 1, 7, 14 and 16 need the panel to exist and be active.
		/// </summary>
		public static void OnReceiveNetMessage(int cmd, object obj)
		{
			if (cmd != 99)
			{
				if (cmd == 5)
				{
					// Caches last week's data and forwards it as a 1002/299 game message.
					// StartDisplay is requested even when the payload is missing.
					if (obj != null && obj is TSM_CORPS_RANKING_INFO_LW)
					{
						s_LastWeekData = (TSM_CORPS_RANKING_INFO_LW)obj;
						MessageObject messageObject = new MessageObject();
						messageObject.mType = 1002;
						messageObject.mCmd = 299;
						messageObject.mObj = obj;
						GameManager.SendMessage(SendType.Send_Game, messageObject);
					}
					DepotMessage.UI_League_Ranking_TeamRanking_StartDisplay();
				}
				else if (cmd == 3)
				{
					if (obj != null && obj is TSM_CORPS_RANKING_INFO)
					{
						// A TSM_CORPS_RANKING_INFO payload fills the my-ranking view; any other
						// payload counts as a team that has no ranking.
						LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_MyRankingPanel.Init(((TSM_CORPS_RANKING_INFO)obj).corps);
						LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_MyRankBtn.SetActive(value: false);
						LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_BackToTeamBtn.SetActive(value: true);
						LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_MyRankingPanel.gameObject.SetActive(value: true);
						LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TopRankingPanel.gameObject.SetActive(value: false);
					}
					else
					{
						DepotMessage.UI_League_Ranking_CreateTeamButNoRanking();
					}
				}
				else
				{
					if (LeagueUIPanel.s_LeagueUIPanel == null)
					{
						return;
					}
					if (LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI == null || !LeagueUIPanel.s_LeagueUIPanel.gameObject.activeInHierarchy)
					{
						return;
					}
					if (cmd == 1)
					{
						if (obj != null && obj is TSM_CORPS_RANKING_INFO)
						{
							// Stores the list size that Show and the init methods test for
							// emptiness, then shows the top list. CloseRankTable is sent with 1
							// for a list and 0 for none.
							RankInfoCount = ((TSM_CORPS_RANKING_INFO)obj).corps.Count;
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_MyRankingPanel.gameObject.SetActive(value: false);
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TopRankingPanel.gameObject.SetActive(value: true);
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TopRankingPanel.Init(((TSM_CORPS_RANKING_INFO)obj).corps);
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_MyRankBtn.SetActive(value: true);
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.JoyStickRefreshFocus();
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_BackToTeamBtn.SetActive(value: false);
							DepotMessage.UI_League_Ranking_CloseRankTable(1);
						}
						else
						{
							DepotMessage.UI_League_Ranking_NoTeamRank();
							DepotMessage.UI_League_Ranking_CloseRankTable(0);
						}
					}
					else if (cmd == 7)
					{
						if (obj != null && obj is TSM_CORPS_INFO_BY_ID)
						{
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TeamMemberInfoPanel.gameObject.SetActive(value: true);
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TeamMemberInfoPanel.Init((TSM_CORPS_INFO_BY_ID)obj);
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_TeamPanel.gameObject.SetActive(value: false);
						}
					}
					else if (cmd == 14)
					{
						if (obj != null && obj is TSM_CORPS_RANKING_GIFT_BY_ORDER)
						{
							LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_AwardInfo.Init((TSM_CORPS_RANKING_GIFT_BY_ORDER)obj);
						}
					}
					else if (cmd == 16 && obj != null && obj is TSM_CORPS_RANKING_CORPS_GIFT_LIST)
					{
						LeagueUIPanel.s_LeagueUIPanel.m_LeagueTeamUI.m_NormalInfo.mJiangLi.Init((TSM_CORPS_RANKING_CORPS_GIFT_LIST)obj);
					}
				}
			}
		}

		/// <summary>
		/// Clears the team panel's focus flag, then runs a lost-focus and gained-focus cycle on it.
		/// It does nothing while that static panel is null.
		/// </summary>
		public void JoyStickRefreshFocus()
		{
			if (null != JoyStick.Depot.League.TeamPanel.mTeamPanel)
			{
				JoyStick.Depot.League.TeamPanel.mTeamPanel.mOnFocus = false;
				JoyStick.Depot.League.TeamPanel.mTeamPanel.OnLostFocus();
				JoyStick.Depot.League.TeamPanel.mTeamPanel.OnFocus();
			}
		}
	}
}
