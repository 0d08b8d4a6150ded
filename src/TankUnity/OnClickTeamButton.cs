/*
 * Routes clicks on corps panel buttons to game-channel messages chosen by mType; most carry no
 * payload and are handled elsewhere through GameManager. Several destructive actions use a
 * two-click confirm. If SurePanelController reports no confirm panel open, the click refreshes
 * friend info and opens one with a TeamShowMsgType. A click while it is open closes it with
 * TCM_CORPS_COMMOND_DELETE_PANEL and then sends the action itself. Start fills the creation
 * conditions label only for mType 0.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTO_FRIEND;

namespace TankUnity
{
	public class OnClickTeamButton: MonoBehaviour 
	{
		public int mType;
		
		void Start () 
		{
			// The text joins the level and gold limits from TeamPanelTotalController.sConfig;
			// nothing is written when the config is null.
			if (mType == 0 && null != TeamPanelTotalController.sConfig)
			{
				gameObject.transform.parent.FindChild ("Conditions").gameObject.GetComponent<UILabel> ().text = Str.L("研发等级大于等于") + TeamPanelTotalController.sConfig.limit_level + Str.L("级,消耗") + TeamPanelTotalController.sConfig.limit_gold + Str.L("金币就可以创建自己的战队.");
			}
		}
		
		void OnClick()
		{
			// An mType outside 0 to 18 matches no case and the click does nothing.
			switch(mType)
			{
			case 0: // 战队信息 // 
				// obj is declared in this case, but the switch body is one scope, so every later
				// case assigns the same variable; moving or removing this declaration breaks them.
				MessageObject obj = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT, 
				                                      (int)GameMessageDefine.TCM_CORPS_SHOW, null);
				GameManager.SendMessage(SendType.Send_Game, obj);
				
				break;
			case 1: // 关闭 // 
				obj = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT, 
				                        (int)GameMessageDefine.TCM_CORPS_DESTROY, null);
				GameManager.SendMessage(SendType.Send_Game, obj);
				
				break;
			case 2: // 创建 // 
				// sCreate is set before the create message goes out, so it is already true when
				// that message is sent.
				TeamPanelTotalController.sCreate = true;
				obj = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT, 
				                        (int)GameMessageDefine.TCM_CORPS_CREATE, null);
				GameManager.SendMessage(SendType.Send_Game, obj);
				
				break;
			// Sends three commands in order: show friend info, show temporary friend info, then
			// delete panel.
			case 3: // 成员邀请和解散
				obj = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
				GameManager.SendMessage(SendType.Send_Game, obj);
				obj = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_TEMP_FRIEND_INFO, null);
				GameManager.SendMessage(SendType.Send_Game, obj);
				obj = new MessageObject((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_PANEL, null);
				GameManager.SendMessage(SendType.Send_Game, obj);
				break;
			case 4: // 成员邀请 // 
				// Cases 4, 5 and 6 differ only in the second command, which picks the friend,
				// temporary friend or member list to add from.
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_MEMBER_ADD_FRIEND_LIST, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 5: // 成员邀请 // 
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_MEMBER_ADD_TEMP_FRIEND_LIST, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 6: // 成员邀请 // 
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_MEMBER_ADD_MEMBER_LIST, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 7: // 解散 // 
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_MY_MEMEBER_INFO, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 8: // 解散 // 
				// Two-click confirm for removing a temporary player. The first click opens the
				// confirm panel with Delete_TempPlayer; a click while it is open closes it and
				// sends TCM_CORPS_COMMOND_DELETE_TEMP_PLAYER. Cases 12, 13 and 14 follow the same
				// pattern with their own types.
				if (SurePanelController.sSurePanelOpen) 
				{
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_PANEL, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_TEMP_PLAYER, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
				} 
                else
                {
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_SURE_PANEL, (int)TeamShowMsgType.Delete_TempPlayer);
					GameManager.SendMessage (SendType.Send_Game, obj);
				}
				break;
			case 9:
				// Toggles the quick chat entry with id "999" and then refreshes friend info;
				// MenuController reads the same entry to choose its label.
				if (TankNetDataHolder.CheckHaveKuaiJieChat("999")) 
				{
					TankNetDataHolder.DeleteSocialKuaiJieChat("999");
				} 
                else
                {
                    TankNetDataHolder.AddSocialKuaiJieChat("战队", "999");
				}
			
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				
				break;
			case 10: // 战队编辑 // 
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_PANEL, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 11: // 战队编辑 // 
                List<TCltFriendInfo> teamingList = TankNetDataHolder.GetSocialOnlineTeamList();
                // With no online team players, a notice is shown and the invite panel is not
                // opened; return leaves OnClick at once.
                if (null == teamingList || teamingList.Count == 0)
                {
                    DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("好友与临时列表中暂无可邀请的玩家"));
                    return;
                }
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_INTVITE_PANEL, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 12: // 战队编辑 // 
				if (SurePanelController.sSurePanelOpen) 
				{
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_PANEL, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_TEMP_LIST, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
				} 
                else
                {
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_SURE_PANEL, (int)TeamShowMsgType.Delete_TempChat);
					GameManager.SendMessage (SendType.Send_Game, obj);
				}
				break;
			case 13: // 战队编辑 // 
				// Member removal confirms with Delete_Member and, once confirmed, sends
				// TCM_CORPS_COMMOND_SHOW_Member.
				if (SurePanelController.sSurePanelOpen) 
				{
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_PANEL, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_SHOW_Member, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
				} 
                else
                {
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_SURE_PANEL, (int)TeamShowMsgType.Delete_Member);
					GameManager.SendMessage (SendType.Send_Game, obj);
				}
				break;
			case 14: // 战队编辑 // 
				// Quit confirms with Delete_QuitTeam and, once confirmed, sends
				// TCM_CORPS_COMMOND_QUIT_PANEL.
				if (SurePanelController.sSurePanelOpen) 
				{
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_DELETE_PANEL, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_QUIT_PANEL, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
				} 
                else
                {
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_SHOW_FRIEND_INFO, null);
					GameManager.SendMessage (SendType.Send_Game, obj);
					obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_SURE_PANEL, (int)TeamShowMsgType.Delete_QuitTeam);
					GameManager.SendMessage (SendType.Send_Game, obj);
				}
				break;
			case 15: // 战队编辑 // 
				// Sends the default-type Win_Message that AddPanelController.UpdateUI checks for;
				// that method sends a member add for each checked row and then the batch add.
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.Win_Message, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 16: // 战队编辑 // 
				// Sends the batch add on its own, without any per-player member add.
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_MEMBER_BATCH_ADD, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			case 17: // 战队编辑 // 
				// Hides the parent panel locally; no message is sent.
				gameObject.transform.parent.gameObject.SetActive (false);
				break;
			case 18: // 战队编辑 //  快捷回馈
				obj = new MessageObject ((int)eGameMessageType.PROTO_TYPE_DEFAULT, (int)GameMessageDefine.TCM_CORPS_COMMOND_QUICK_RESPONSE, null);
				GameManager.SendMessage (SendType.Send_Game, obj);
				break;
			}
		}
	}
}
