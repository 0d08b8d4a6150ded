/*
 * On click, deactivates the GameObject two levels above this one in the hierarchy.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickPutPosPanel : MonoBehaviour
	{
		public OnClickPutPosPanel()
		{
		}

		private void OnClick()
		{
			UnityEngine.GameObject gameObject = base.transform.parent.parent.gameObject;
			gameObject.SetActive(false);
		}
	}
}
