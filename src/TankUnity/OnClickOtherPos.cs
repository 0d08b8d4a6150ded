/*
 * Click-away area that hides itself when clicked. Its static ClosePanel hides the last started
 * instance and refocuses the open chat panels.
 */
using JoyStick.Depot.Chat;
using JoyStick.Depot;

using UnityEngine;

namespace TankUnity
{
public class OnClickOtherPos : MonoBehaviour
{
	
	public static GameObject mobj = null;
	void Start(){
		mobj = gameObject;
	}
	
	void OnClick()
	{ 
		transform.gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// mobj stays null until some instance's Start has run. The GhatPanel gets OnLostFocus and then
	/// OnFocus, in that order.
	/// </summary>
	public static void ClosePanel(){
		if(null != UpPanle.mUpPanle){
				UpPanle.mUpPanle.OnLostFocus();
			}
			
			
			mobj.gameObject.SetActive(false);
			
			if(null != GhatPanel.mGhatPanel){
			GhatPanel.mGhatPanel.OnLostFocus();
			GhatPanel.mGhatPanel.OnFocus();
		}
	}
	
}
}
