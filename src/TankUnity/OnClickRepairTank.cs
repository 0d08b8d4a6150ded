/*
 * Opens the repair view on the main UI when that UI exists.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickRepairTank : MonoBehaviour {
	
		void OnClick()
		{
			if(MainUI.s_MainUI != null)
			{
				MainUI.s_MainUI.ShowRepair();
			}
		}
	}
}
