/*
 * Posts JS_Type_JoinRoom through DepotMessage when clicked.
 */
using UnityEngine;

namespace TankUnity
{
public class OnClickChatSelYaoqing : MonoBehaviour
{
		void OnClick()
		{
                DepotMessage.SendGameMessage(OperateType.JS_Type_JoinRoom);
		}
}
}
