/*
 * On click, posts JS_Type_DianJiLiaoTian with this entry's NameInfo, unless the sibling MsgName
 * label shows the local player's own name.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class OnClickChatName : MonoBehaviour
{
		public NameInfo mInfo;
		 
		void OnClick()
		{
				UILabel mName = ((Transform)transform.parent.gameObject.transform.FindChild("MsgName")).GetComponent<UILabel>();
				if(null!=mName && mName.text == TankNetDataHolder.sPlayer.Name){
					return;
				}
		 
                DepotMessage.SendGameMessage(OperateType.JS_Type_DianJiLiaoTian, mInfo);
		}
}
}
