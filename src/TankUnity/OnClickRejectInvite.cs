/*
 * Rejects a pending team invite, hides its tip and clears the stored invite state so a later
 * invite can be shown.
 */
using UnityEngine;
namespace TankUnity
{
	public class OnClickRejectInvite : MonoBehaviour {
		
		void OnClick()
		{
			if(TeamUIPanel.s_TeamUIPanel != null)
			{
				TeamUIPanel.s_TeamUIPanel.SendAcceptOrJejectMsg(false);
				TeamUIPanel.s_TeamUIPanel.m_FriendTip.gameObject.SetActive(false);
				TeamUIPanel.s_CurInVite = null;
				TeamUIPanel.s_HasShowInvite = false;
			}
		}
	}
}
