/*
 * Hides this button's parent object when clicked.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickCloseSearchFriendDetail : MonoBehaviour 
	{
		void OnClick()
		{
			transform.parent.gameObject.SetActive (false);
		}
	}
}
