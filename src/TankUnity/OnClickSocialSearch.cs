/*
 * Sends a TCM_FRIEND_FIND through the depot channel for the player name typed in the sibling Input
 * field.
 */
using UnityEngine;
using PROTO_FRIEND;

namespace TankUnity
{
	public class OnClickSocialSearch : MonoBehaviour 
	{
		public string searchName;
		private UIInput mInput;
			
		void OnClick()
		{
			if (!mInput)
			{
				mInput = transform.parent.FindChild("Input").GetComponent<UIInput>();
			} 

			searchName = mInput.text;
			// An empty name, or the player's own name compared exactly, shows a notice and sends
			// nothing. The name is stored in searchName before these checks.
			if (string.IsNullOrEmpty(searchName))
            {
                string info = Str.L("请输入玩家姓名");
                DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, info);

				return;
			}

			if (searchName.Equals(TankNetDataHolder.sPlayer.Name))
			{
                string info = Str.L("不能添加自己为好友");
                DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, info);

				return;
			}

			TCM_FRIEND_FIND tcmFind = new TCM_FRIEND_FIND();
			tcmFind.szName = searchName;
			MessageObject obj = new MessageObject();
			obj.mType = (int)eGameMessageType.PROTO_TYPE_FRIEND;
			obj.mCmd = (int)enFriendMessageType.TCM_FRIEND_FIND;
			obj.mObj = tcmFind;
			GameManager.SendMessage(SendType.Send_Depot, obj);
		}
	}
}
