/*
 * Posts the JS_Type_GuanbiLiaoTian chat operation through DepotMessage when clicked.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class OnClickCloseChatUI : MonoBehaviour
{
		void OnClick()
		{
                DepotMessage.SendGameMessage(OperateType.JS_Type_GuanbiLiaoTian);
		}
		
}
}
