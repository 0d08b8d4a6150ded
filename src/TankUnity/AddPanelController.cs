/*
 * Keeps a table of SocialFriendItem rows in step with the online team list from TankNetDataHolder,
 * and turns the checked rows into member-add requests. Each time the panel is enabled, Init
 * rebuilds the rows: it reuses existing row objects by index, creates any missing ones through
 * CreateItem from a shared prefab under the UITable, and hides the extras. The component registers
 * with GameManager as a UI update observer in Awake and unregisters in OnDestroy. UpdateUI acts
 * only on the default-type Win_Message command.
 */
using UnityEngine; 
using System.Collections.Generic;
using System;
using PROTO_PLAYER;
using PROTO_CORPS;
using PROTO_DEPOTSVR;
using PROTO_SKILL;
using PROTO_ITEM;
using ProtoBuf;
using PROTO_FRIEND;

namespace TankUnity
{
	public class AddPanelController : MonoBehaviour, IUIUpdate 
	{
		/// <summary>
		/// Rows in display order, paired by index with playerList[i] in Init; CreateItem only ever
		/// appends to this list.
		/// </summary>
		private List<SocialFriendItem> mListItem;
		private UITable mMemberTable;
		public static bool sAddPanelOpen = false;
		/// <summary>
		/// Prefab shared by every instance of this class, loaded on the first CreateItem call that
		/// finds it null.
		/// </summary>
		private static UnityEngine.Object sItemObject;

		void Awake ()
		{
			mMemberTable = gameObject.GetComponent<UITable>();
			GameManager.RegisterUIUpdateObserver(this);
		}
		
		void OnDestroy ()
		{
			GameManager.UnRegisterUIUpdateObserver(this);
		}
		
		void Start () 
		{
		}

		void OnEnable()
		{
			Init ();
			sAddPanelOpen = true;
		}

		void Init()
		{
			List<TCltFriendInfo> playerList = TankNetDataHolder.GetSocialOnlineTeamList ();
			if (null == mListItem) 
			{
				mListItem = new List<SocialFriendItem>();
			}

			// A null list hides every row without destroying it, so a later non-empty list can
			// reuse the rows.
			if (null == playerList) 
			{
				for (int i = 0; i < mListItem.Count; i++) 
				{
					mListItem[i].gameObject.SetActive (false);
				}
			}
			else if (playerList.Count > 0 && mListItem.Count == 0)
			{
				for (int i = 0; i < playerList.Count; i++) 
				{
					CreateItem(i, playerList[i]);
				}
			}
			else
			{
				// Reuse pass: row i is refreshed if it exists, otherwise SetItem creates one,
				// which is appended at index i and so keeps the pairing. Example: 2 rows and 4
				// players reuse rows 0 and 1 and create rows 2 and 3; 5 rows and 3 players reuse
				// rows 0 to 2 and hide rows 3 and 4. An empty list hides all rows.
				for (int i = 0; i < playerList.Count; i++) 
				{
					SetItem(0, playerList[i], i < mListItem.Count ? mListItem[i] : null);
				}

				if (mListItem.Count > playerList.Count) 
				{
					for (int i = playerList.Count; i < mListItem.Count; i++)
					{
						mListItem[i].gameObject.SetActive (false);
					}	
				}
			}

			if (JoyStick.JSHub.sEnableJs) 
			{
				gameObject.GetComponent<JoyStick.Function.TeamAddPanel>().OnFocus();
			}
		}

		void SetItem(int type, TCltFriendInfo data, SocialFriendItem item)
		{
			if (null == item) 
			{
				CreateItem(type, data);
			} 
			else 
			{
				item.gameObject.SetActive (true);
				item.name = "Item" + type;
				item.Init(data, FriendItemType.TeamAddFriend);
			}
		}

		void CreateItem(int type, TCltFriendInfo data)
		{
			if (sItemObject == null)
			{
				sItemObject = ResourceManager.LoadResource<UnityEngine.Object>("ui/Social/friendItem");
			}

			// Falls back to the MemberPanel child when Awake found no UITable on this object.
			if (null == mMemberTable) 
			{
				mMemberTable = gameObject.transform.FindChild("MemberPanel").GetComponent<UITable>();
			}

			GameObject obj = Instantiate(sItemObject) as GameObject;
			obj.name = "Item" + type;
			obj.transform.parent = mMemberTable.gameObject.transform;
			obj.transform.localScale = Vector3.one;
			Vector3 dt = obj.transform.localPosition;
			dt.z = -1.0f;
			obj.transform.localPosition = dt;

			mMemberTable.children.Add(obj.transform);

			SocialFriendItem item = obj.GetComponent<SocialFriendItem>();
			item.Init(data, FriendItemType.TeamAddFriend);

			if (null == mListItem) 
			{
				mListItem = new List<SocialFriendItem>();
			}

			mListItem.Add(item);
			mMemberTable.repositionNow = true;
		}

		public void UpdateUI(MessageObject Msg)
		{
			if (Msg.mType == (int)eGameMessageType.PROTO_TYPE_DEFAULT 
					&& Msg.mCmd == (int)GameMessageDefine.Win_Message) 
			{
				bool check = false;

				// Each checked row sends its own TCM_CORPS_COMMOND_MEMBER_ADD with the row's mID
				// through the depot channel. The batch command below is sent only after this loop
				// and only if at least one row was checked; otherwise a notice is shown and
				// nothing else is sent.
				for (int i = 0; i < mListItem.Count; i++) 
				{
					if (mListItem[i].GetCheck()) 
					{
						check = true;

						TCM_CORPS_COMMOND_MEMBER_ADD data = new TCM_CORPS_COMMOND_MEMBER_ADD();
						data.id = mListItem[i].mID;
						MessageObject obj = new MessageObject();
						obj.mCmd = (int)enCorpsMessageType.TCM_CORPS_COMMOND_MEMBER_ADD;
						obj.mType = (int)eGameMessageType.PROTO_TYPE_CORPS;
						obj.mObj = data;
						GameManager.SendMessage(SendType.Send_Depot, obj);
					}
				}

				if (!check) 
				{
					DepotMessage.SendGameMessage((int)(UIPanelType.General_Panel_2), Str.L("请勾选将要邀请的玩家"));
					return;
				}

				MessageObject obj2 = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT
					                                    , (int)GameMessageDefine.TCM_CORPS_COMMOND_MEMBER_BATCH_ADD
					                                    , null);
				GameManager.SendMessage(SendType.Send_Game, obj2);
			}
		}
	}
}
