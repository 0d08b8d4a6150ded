/*
 * Shows one team's details and member rows from a TSM_CORPS_INFO_BY_ID, replacing any earlier
 * rows. It then resets the scroll panel to fixed offsets and refocuses the gamepad panel it found
 * by scene path. A null message changes nothing.
 */
using UnityEngine;
using JoyStick;
using PROTO_CORPS_LEAGUE;
using PROTO_ITEM_ENTITY;
using JoyStick.Depot.League;

namespace TankUnity
{
	public class LeagueTeamMemberInfoPanel : MonoBehaviour
	{
		public UILabel m_Rank = null;
		public UILabel m_Score = null;
		public UILabel m_TeamName = null;
		public GameObject m_Grid = null;
		public string m_TeamID;
		private Vector3 m_m_GridPosition = new Vector3();
		private Vector3 m_ClipPosition = new Vector3();
		private Vector4 m_ClipRange = new Vector4();

		public void Init(TSM_CORPS_INFO_BY_ID obj)
		{
			GameObject go = GameObject.Find("UI Root (2D)/Camera/TeamWarPanel/RealPanel/LeagueTeam/TeamMemberInfoPanel");
			TeamMemberInfo m_TemeInfo = (null != go) ? go.GetComponent<TeamMemberInfo>() : null;
			
			if (null != obj)
			{
				m_Rank.text = Str.L("战队排名：") + obj.rank;
				m_Score.text = Str.L("战队积分：") + obj.total_point;
				m_TeamName.text = Str.L("战队名称：") + obj.name;
				m_TeamID = obj.id;

				LeaguePlayerItem[] m_playerArray = this.gameObject.GetComponentsInChildren<LeaguePlayerItem>();
				if (m_playerArray != null && m_playerArray.Length > 0)
				{
					foreach (LeaguePlayerItem item in m_playerArray)
					{
						// Rows are detached before Destroy, which waits until the frame ends, so
						// the grid no longer counts the old rows when it repositions.
						item.transform.parent = null;
						Destroy(item.gameObject);
						
					}
					if (null != go && null != m_TemeInfo)
					{
						m_TemeInfo.RemoveAllWidget();
					}
				}
	
				for (int i = 0; i < obj.players.Count; i++)
				{
					LeaguePlayerItem item = (LeaguePlayerItem)GameObject.Instantiate(ResourceManager.LoadResource<LeaguePlayerItem>("ui/ZhanBao/TeamMemberItem"));
					item.transform.parent = m_Grid.transform;
					item.transform.localScale = Vector3.one;
					item.transform.localPosition = Vector3.zero; //内部坐标
					// Names 10000, 10001 and so on have equal length, so sorting by name keeps the
					// server's order.
					item.name = ( 10000 + i).ToString();
					
					item.Init(obj.players[i]);
				}
				
				m_Grid.GetComponent<UIGrid>().repositionNow = true;

				RangPanelInit();
				if (m_TemeInfo != null)
				{
					m_TemeInfo.OnFocus();
				}
			}
		}
		

		/// <summary>
		/// 剪切面板
		/// </summary>
		private void RangPanelInit()
		{
			// Disabling the spring stops it from moving the panel after the fixed offset is set
			// below.
			SpringPanel m_Spring = m_Grid.transform.parent.GetComponent<SpringPanel>();
			
			if (null != m_Spring)
			{
				m_Spring.enabled = false;
			}
			
			m_ClipPosition = m_Grid.transform.parent.localPosition;
			// The clip panel's y and its clip centre y are reset to fixed values, so each new team
			// starts at the same scroll offset.
			m_ClipPosition.y = -46.16f;
			m_Grid.transform.parent.localPosition = m_ClipPosition;
			
			m_ClipRange = m_Grid.transform.parent.GetComponent<UIPanel>().clipRange;
			m_ClipRange.y = -22;
			m_Grid.transform.parent.GetComponent<UIPanel>().clipRange = m_ClipRange;
		}

		void Start()
		{

		}
		void OnDestroy()
		{
		}
	}
}
