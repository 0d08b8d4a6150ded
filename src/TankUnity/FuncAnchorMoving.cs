/*
 * Slides a function panel between an open and a closed local position when its button is pressed.
 * Each slide is a half-second ease-in tween, and the button's sprite is swapped to match the new
 * state.
 */
using UnityEngine;

namespace TankUnity
{
public class FuncAnchorMoving : MonoBehaviour {
	
	public GameObject mFunc_AnchorGm;
	private Vector3 mOpenVector3;
	private Vector3 mCloseVector3;
	public UIPressed mFunc_Btn;
	private bool mIsOpen = true;
	// Use this for initialization
	void Start () {
		// Only x differs between the two points (−580 open, 100 closed), so the panel slides
		// horizontally.
		mOpenVector3 =  new Vector3(-580, -130, -5);
		mCloseVector3 =  new Vector3(100, -130, -5);
		
		mFunc_Btn.onPress = new UIPressed.Pressed(OnClick11);
		mFunc_Btn.GetComponentInChildren<UISprite>().spriteName = "activity";
	}
	
	void OnClick11()
	{
		if(mIsOpen)
		{
			CloseFunc();
		}
		else
		{
			OpenFunc();
		}
	}
	
	void OpenFunc()
	{
		mIsOpen = true;
		// The panel is snapped to the far end first, so the tween always starts from that end
		// rather than from wherever the panel is.
		mFunc_AnchorGm.transform.localPosition = mCloseVector3;
		TweenPosition Tpos = TweenPosition.Begin(mFunc_AnchorGm, 0.5f, mOpenVector3);
		Tpos.method = UITweener.Method.EaseIn;
		mFunc_Btn.GetComponentInChildren<UISprite>().spriteName = "activity";
	}
	void CloseFunc()
	{
		mIsOpen = false;
		mFunc_Btn.GetComponentInChildren<UISprite>().spriteName = "activity_left_up";
		mFunc_AnchorGm.transform.localPosition = mOpenVector3;
		TweenPosition Tpos = TweenPosition.Begin(mFunc_AnchorGm, 0.5f, mCloseVector3);
		Tpos.method = UITweener.Method.EaseIn;
	}
}

}
