/*
 * Sends invites to the friends ticked in the friend picker, then closes the picker. With isRoom
 * set it reads the room panel's lists and sends a challenge-room invite; otherwise it reads the
 * team panel's lists and sends a custom-team invite. Either way it reactivates the panel held in
 * s_LastPanel and clears the init flags of both friend lists.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSendAskFriend : MonoBehaviour {
		public bool isRoom = false;
	
		void OnClick()
		{
			Debug.LogError("Send Ask Friend~~~~~");
			TankFriendItem[] tmpItems = null;
			if(isRoom)
			{
				// Selected tab 1 reads the friend sub panel; any other value reads the other sub
				// panel.
				if(RoomUIPanel.s_SelectedFriend == 1)
				{
					tmpItems = RoomUIPanel.s_RoomUIPanel.m_SubFriendPanel.GetComponentsInChildren<TankFriendItem>();
				}
				else
				{
					tmpItems = RoomUIPanel.s_RoomUIPanel.m_SubFightPanel.GetComponentsInChildren<TankFriendItem>();
				}
			}
			else
			{
				if(TeamUIPanel.s_SelectedFriend == 1)
				{
					tmpItems = TeamUIPanel.s_TeamUIPanel.m_SubFriendPanel.GetComponentsInChildren<TankFriendItem>();
				}
				else
				{
					tmpItems = TeamUIPanel.s_TeamUIPanel.m_SubFightPanel.GetComponentsInChildren<TankFriendItem>();
				}
			}
			// The message goes out whenever the list has rows, even if none is ticked, so the ID
			// list can be empty.
			if(tmpItems != null && tmpItems.Length > 0)
			{
				MessageObject tMsg = new MessageObject();
				if(isRoom)
				{
					PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_INVITE _info = new PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_INVITE();
					tMsg.mCmd = (int)CmdType.CMD_C_M2R;
					tMsg.mType = (int)ClientToServerMsg.CMD_CM_CHALLENGE_ROOM_INVITE;
					tMsg.mObj = _info;
					for(int i = 0; i < tmpItems.Length; ++i)
					{
						if(tmpItems[i].m_Selected.isChecked)
						{
							_info.player_id_list.Add(tmpItems[i].m_FriendID);
						}
					}
				}
				else
				{
					PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND _info = new PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND();
					tMsg.mCmd = (int)CmdType.CMD_C_M2M;
					tMsg.mType = (int)ClientToServerMsg.CMD_CM_INVITE_FRIEND;
					tMsg.mObj = _info;
					for(int i = 0; i < tmpItems.Length; ++i)
					{
						if(tmpItems[i].m_Selected.isChecked)
						{
							_info.friendID.Add(tmpItems[i].m_FriendID);
						}
					}
				}
				GameManager.SendMessage(SendType.Send_Depot, tMsg);
			}
			
			if(isRoom)
			{
				RoomMember.s_LastPanel.SetActive(true);
				RoomUIPanel.s_RoomUIPanel.m_FriendPanel.SetActive(false);
				// Both init flags are cleared together, whichever list was used.
				RoomUIPanel.s_FriendHasInit = false;
				RoomUIPanel.s_FightHasInit = false;
			}
			else
			{
				TeamMember.s_LastPanel.SetActive(true);
				TeamUIPanel.s_TeamUIPanel.m_FriendPanel.SetActive(false);
				TeamUIPanel.s_FriendHasInit = false;
				TeamUIPanel.s_FightHasInit = false;
			}
		}
	}
}
