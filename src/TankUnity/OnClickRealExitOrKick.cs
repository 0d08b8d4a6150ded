/*
 * Confirms the quit tip by sending the team panel's kick-or-exit message, then hides that tip.
 */
using UnityEngine;
namespace TankUnity
{
	public class OnClickRealExitOrKick : MonoBehaviour {
	
		void OnClick()
		{
			if(TeamUIPanel.s_TeamUIPanel != null)
			{
				TeamUIPanel.s_TeamUIPanel.SendKickOrExitMsg();
				TeamUIPanel.s_TeamUIPanel.m_QuitTip.gameObject.SetActive(false);
			}
		}
	}
}
