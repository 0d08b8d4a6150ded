/*
 * Posts JS_Type_YaoQingLiaoTian on click, like popup item type 1 but without its panel step.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class OnClickChatSelSiliao : MonoBehaviour
{
		void OnClick()
		{
                DepotMessage.SendGameMessage(OperateType.JS_Type_YaoQingLiaoTian);
		}
}
}
