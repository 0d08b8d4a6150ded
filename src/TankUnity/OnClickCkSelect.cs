/*
 * On click, sends depot message 100 with no payload.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickCkSelect : MonoBehaviour
	{
		public OnClickCkSelect()
		{
		}

		public void OnClick()
		{
			DepotMessage.SendGameMessage(100);
		}
	}
}
