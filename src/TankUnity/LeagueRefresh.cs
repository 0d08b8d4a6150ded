/*
 * Listens for league UI messages and keeps the senior players list in step, registering as a UI
 * update observer for as long as it exists. Command 305 caches the top-20 result and rebuilds the
 * rows. Command 320 asks for details of the player at mRankingIndex in that cached result, so it
 * depends on an earlier 305 having filled top20. Command 262 feeds the returned details into the
 * role info panel while the senior players panel is showing.
 */
using System.Collections.Generic;
using UnityEngine;
using JoyStick.Depot;
using PROTO_CORPS_LEAGUE;
using PROTO_FRIEND;

namespace TankUnity
{
	public class LeagueRefresh : MonoBehaviour,IUIUpdate
	{
		public GameObject m_Gril = null;
		/// <summary>
		/// Shared across instances, and while it is negative command 320 sends no request.
		/// </summary>
		public static int mRankingIndex = -1;
		private List<GameObject> mItem = new List<GameObject>();
		
		private UILabel mPlayerNameLabel;
		private UILabel mPlayerNumberLabel;
		private UILabel mPlayerIntegrationLabel;

		private GameObject mRoleInfoPanel;
		private OnSocialRoleInfoDetail m_RoleInfo = null;
		private TSM_CORPS_RANKING_MEMBER_TOP20 top20;

		void Awake()
		{
			GameManager.RegisterUIUpdateObserver(this);
		}
		
		void OnDestroy()
		{
			GameManager.UnRegisterUIUpdateObserver(this);
		}
		void Start () 
		{
		}
	
		// Update is called once per frame
		void Update () 
		{
		}

		public void UpdateUI(MessageObject Msg)
		{
			if (Msg.mType != 1002)
			{
				return;
			}
			switch (Msg.mCmd)
			{
				case 305:
				{
                    top20 = (TSM_CORPS_RANKING_MEMBER_TOP20)Msg.mObj;
					SeniorPlayersPanelUpdate(top20);
					break;
				}
			}
			if (Msg.mCmd == 320)
			{
				if (mRankingIndex < 0)
					return;

				TCM_FRIEND_DETAIL friend = new TCM_FRIEND_DETAIL();
				friend.szID = top20.member[mRankingIndex].id;
				DepotMessage.SendRoomMessage((short)FRIENDS_CLI_SEVRVER.TCM_FRIEND_DETAIL, 
				                             (short)_GAME_MODULE.MODULE_FRIENDS, 
				                             friend);
			}
			if (Msg.mCmd == 262)
			{
				// The panel is found on first use if OnEnable has not found it yet.
				if (!mRoleInfoPanel)
				{
					mRoleInfoPanel = transform.FindChild ("RealPanel/SeniorPlayersPanel/RoleInfoPanel").gameObject;
				}
				// Details are shown only while the senior players panel is active, and otherwise
				// the message is ignored.
				if (transform.FindChild ("RealPanel/SeniorPlayersPanel").gameObject.activeSelf)
				{
					mRoleInfoPanel.gameObject.SetActive (true);
					if (null == m_RoleInfo)
					{
						m_RoleInfo = mRoleInfoPanel.GetComponent<OnSocialRoleInfoDetail>();
					}
					m_RoleInfo.InitRoleInfo((TSM_FRIEND_DETAIL)Msg.mObj);
				}
			}
		}
		/// <summary>
		/// 排行榜精英更新
		/// </summary>
		/// <param name="top20"></param>
		private void SeniorPlayersPanelUpdate(TSM_CORPS_RANKING_MEMBER_TOP20 top20)
		{
			// Needs mRoleInfoPanel already set, which OnEnable does. Any open detail view is
			// closed before the list is rebuilt.
			mRoleInfoPanel.SetActive(false);
			foreach (Transform child in m_Gril.transform)
			{
				// Destroy is deferred to the end of the frame, so the old rows are still children
				// while the new ones are added.
				GameObject.Destroy(child.gameObject);
			}
			Transform m_MedalTransform;
			for ( int i=0;i<top20.member.Count;i++)
			{
				GameObject item = ResourceManager.LoadResource<GameObject>("ui/ZhanBao/LeaguePlayerItem");
				if (item)
				{
					item = (GameObject)GameObject.Instantiate(item);
					item.transform.parent = m_Gril.transform;
					item.name = "JiangBeiPanelItem_" + i;
					item.AddComponent<OnClickLeagueBtn>();
                    // Rows are laid out by hand 37 units apart, so row 3 sits at y = -111.
                    item.transform.localPosition = new Vector3(0, -i * 37, 0);
					item.transform.localScale = new Vector3(1,1,1);
                    item.layer = 13;

					mPlayerNameLabel=item.transform.FindChild("Name").GetComponent<UILabel>();
					mPlayerNumberLabel=item.transform.FindChild("Number").GetComponent<UILabel>();
					mPlayerIntegrationLabel=item.transform.FindChild("IntegrationLabel").GetComponent<UILabel>();
					mPlayerNameLabel.text = string.Empty + top20.member[i].name;
					mPlayerNumberLabel.text = string.Empty + top20.member[i].rank;
					mPlayerIntegrationLabel.text = string.Empty + top20.member[i].point;
					item.SetActive(true);
					m_MedalTransform = item.transform.FindChild("Sprite");
					// Only the first three rows get a cup sprite, and later rows hide it.
					if (i == 0)
					{
						m_MedalTransform.GetComponent<UISprite>().spriteName = "FirstCup";
						m_MedalTransform.gameObject.SetActive(true);
					}
					else if (i == 1)
					{
						m_MedalTransform.GetComponent<UISprite>().spriteName = "SecondCup";
						m_MedalTransform.gameObject.SetActive(true);
					}
					else if (i == 2)
					{
						m_MedalTransform.GetComponent<UISprite>().spriteName = "ThirdCup";
						m_MedalTransform.gameObject.SetActive(true);
					}
					else
					{
						m_MedalTransform.gameObject.SetActive(false);
					}
				}
			}
			// 手柄：新的行到了，顶级玩家页重新取得焦点，把它们收进来
			if (null != JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers && JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers.gameObject.activeInHierarchy)
			{
				JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers.OnLostFocus();
				JoyStick.Depot.League.SeniorPlayers.mSeniorPlayers.OnFocus();
			}
		}


		void OnEnable()
		{
			// Every enable starts with the role info panel hidden.
			if (!mRoleInfoPanel)
			{
				mRoleInfoPanel = transform.FindChild ("RealPanel/SeniorPlayersPanel/RoleInfoPanel").gameObject;
			}
			mRoleInfoPanel.gameObject.SetActive (false);
		}
	}
}
