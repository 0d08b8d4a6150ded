/*
 * Opens the team panel from the main UI, hiding the main UI first.
 */
using UnityEngine;
namespace TankUnity
{
	public class OnClickViewTeam : MonoBehaviour {
	
		void Start()
		{
			//屏蔽掉组队功能
			if(GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
			{
				// The button disappears for either listed room code version, compared after
				// trimming whitespace.
				gameObject.SetActive(false);
			}
		}
		
		void OnClick()
		{
			MainUI.s_MainUI.Hiden();
			TeamUIPanel.s_TeamUIPanel.Show();
		}
	}
}
