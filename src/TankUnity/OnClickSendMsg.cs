/*
 * Sends the chat input label's text on click, and sends nothing when no label is assigned.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class OnClickSendMsg : MonoBehaviour
{
		public UILabel chatInputLabel;
		void OnClick()
		{
			if(chatInputLabel){
                DepotMessage.SendGameMessage(OperateType.JS_Type_Send, chatInputLabel.text);
			}
		}
}
}
