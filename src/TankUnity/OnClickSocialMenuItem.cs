/*
 * Closes the menu that holds this row and sends the row's action code as a Social_Menu game
 * message.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialMenuItem : MonoBehaviour 
	{
		public int mType;
		
		void OnClick()
		{
			transform.parent.gameObject.SetActive(false);
			DepotMessage.SendGameMessage((int)(UIPanelType.Social_Menu), mType);
		}
	}
}
