/*
 * On click, opens ChatPanelUI_35 through the panel controller.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
public class OnClickOpenChatUI : MonoBehaviour
{
		
		void OnClick()
		{
				PanelUIController.GetUI().GoToPanelUI(PanelUI.ChatPanelUI_35, true);            
		} 
}
}
