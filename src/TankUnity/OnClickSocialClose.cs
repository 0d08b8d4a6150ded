/*
 * Leaves the social screen: it hides the root three levels above this button and shows its MainUI
 * sibling again, resets the team chat counter and open flag, and returns to the guide panel when a
 * guide is open.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialClose : MonoBehaviour 
	{
		private Transform mOpenUi;
		private Transform mCloseUi;
		
		void OnClick()
		{
			if (!mCloseUi)
			{
                mCloseUi = transform.parent.parent.parent;
			}
			
			if (!mOpenUi)
			{
				mOpenUi = mCloseUi.parent.FindChild("MainUI");
			}
			
			mOpenUi.gameObject.SetActive(true);
			// 打开面板时主界面隐藏的是它的内容（MainUI.Hiden），由它的 Show 再显示
			mOpenUi.GetComponent<MainUI>().Show();
			mCloseUi.gameObject.SetActive(false);
			TeamPanelController.sChatCount = 0;
			TeamPanelController.sTeamPanelOpen = false;

			if (GuidePanelController.mGuideOpen) 
			{
                PanelUIController.GetUI().GoToPanelUI (PanelUI.GuidePanelUI_32, true);
			}
		}
	}
}
