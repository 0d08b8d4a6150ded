/*
 * On click, sends JS_Type_QieHuanYeMian with the inspector-set yemianIndex.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class OnClickYeMian : MonoBehaviour
{
        public int yemianIndex;
		void OnClick()
		{
            DepotMessage.SendGameMessage(OperateType.JS_Type_QieHuanYeMian, yemianIndex);
		}
}
}
