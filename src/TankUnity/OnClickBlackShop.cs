/*
 * Clicking sends room message 1, 72 with no payload.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickBlackShop : MonoBehaviour
	{
		private void OnClick()
		{
			DepotMessage.SendRoomMessage(1, 72, null);
		}
	}
}
