/*
 * On click, initializes the guide panel through the static GuidePanelController instance.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickYinDaoButton : MonoBehaviour
	{
		void OnClick()
		{
			GuidePanelController.sGuidePanel.InitGuidePanel();
		}
	}
}
