using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialClose : MonoBehaviour 
	{
		private Transform mOpenUi;
		private Transform mCloseUi;
		
		/// <summary>
		/// The panel to close is three levels up; MainUI is looked up as its sibling.
		/// </summary>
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
			mCloseUi.gameObject.SetActive(false);
			// Closing resets the team unread count and the open flag so badges start fresh.
			TeamPanelController.sChatCount = 0;
			TeamPanelController.sTeamPanelOpen = false;

			// Returns to the guide panel if a guide was running when social was opened.
			if (GuidePanelController.mGuideOpen) 
			{
                PanelUIController.GetUI().GoToPanelUI (PanelUI.GuidePanelUI_32, true);
			}
		}
	}
}
