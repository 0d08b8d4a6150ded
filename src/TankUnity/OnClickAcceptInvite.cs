/*
 * Handles the accept button on a team invite prompt by updating the team panel's static invite
 * state.
 */
using UnityEngine;
namespace TankUnity
{
	public class OnClickAcceptInvite : MonoBehaviour {

		/// <summary>
		/// 组队邀请提示的“同意”按钮：接受正在显示的邀请（带上当前选的坦克），提示关闭，下一个邀请可以显示；
		/// 进入队伍房间（TSM_CUSTOMTEAM_INFO）时打开组队界面（s_NeedOpen）。
		/// </summary>
		void OnClick()
		{
			// Without a team panel nothing is sent and s_CurInVite is left as it is.
			if(TeamUIPanel.s_TeamUIPanel != null)
			{
				TeamUIPanel.s_TeamUIPanel.SendAcceptOrJejectMsg(true);
				TeamUIPanel.s_TeamUIPanel.m_FriendTip.gameObject.SetActive(false);
				TeamUIPanel.s_CurInVite = null;
				TeamUIPanel.s_HasShowInvite = false;
				TeamUIPanel.s_NeedOpen = true;
			}
		}
	}
}
