/*
 * On click, sends the assigned TankItemData to GameManager as a game message with type 1002 and
 * command 79.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickTank : MonoBehaviour
	{
		public TankItemData data;

		public OnClickTank()
		{
		}

		private void OnClick()
		{
			MessageObject messageObject = new MessageObject()
			{
				mType = 1002,
				mCmd = 79,
				mObj = this.data
			};
			GameManager.SendMessage(SendType.Send_Game, messageObject);
		}
	}
}
