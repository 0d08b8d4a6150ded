/*
 * Opens or closes a bottom-right function area by tweening two objects vertically and swapping the
 * toggle button's sprite set between "down" and "up". The static flag records the last state, and
 * a new instance restores it in Start. Open and Close both write that flag. The press handler
 * decides from the instance's own flag.
 */
using UnityEngine;

namespace TankUnity
{
public class FunctionBottomRightUI : MonoBehaviour {
    public GameObject mFuncTopGm;
    /// <summary>
    /// Both objects differ by 52 units in y between the two states (−88 to −36 and 172 to 224), so
    /// they rise and fall together.
    /// </summary>
    private Vector3 mClosePos = new Vector3(0, -88, 0);
    private Vector3 mOpenPos = new Vector3(0, -36, 0);

    private Vector3 mClosePos1 = new Vector3(0, 172, 0);
    private Vector3 mOpenPos1 = new Vector3(0, 224, 0);
    public UIPressed mFunBtn_Up;
    private bool isOpen = false;
    public GameObject mFunctionList;
    /// <summary>
    /// Static, so the last open or closed state outlives this component and is restored by the next
    /// instance; it starts as open.
    /// </summary>
    public static bool isSaveOpenOrClose = true;

	void Start () 
	{
        mFunBtn_Up.onPress = new UIPressed.Pressed(PressCloseBtn);
        // The toggle is made active before the saved state is applied, so it can be pressed
        // whichever state is restored.
        if (mFunBtn_Up.gameObject.activeSelf == false)
        {
            mFunBtn_Up.gameObject.SetActive(true);
        }

        if (isSaveOpenOrClose)
        {
            Open();
        }
        else
        {
            Close();
        }
	}

    private void PressCloseBtn()
    {
        if (isOpen == false)
        {
            Open();
        }
        else
        {
            Close();
        }
    }

    private void Open()
    {
        isOpen = true;
        UIImageButton  imageBtn = mFunBtn_Up.GetComponent<UIImageButton>();
        imageBtn.normalSprite = "down_up";
        imageBtn.hoverSprite = "down_down";
        imageBtn.pressedSprite = "down_down";
        imageBtn.disabledSprite = "down_down";
        imageBtn.GetComponentInChildren<UISprite>().spriteName = "down_up";

        // Both tweens use the same 0.5 s ease-in, so the top object and the list move in step.
        TweenPosition tpos = TweenPosition.Begin(mFuncTopGm, 0.5f, mOpenPos);
        tpos.method = UITweener.Method.EaseIn;
        
        TweenPosition tpos1 = TweenPosition.Begin(mFunctionList, 0.5f, mOpenPos1);
        tpos1.method = UITweener.Method.EaseIn;

        isSaveOpenOrClose = true;
    }

    private void Close()
    {
        isOpen = false;
        UIImageButton imageBtn = mFunBtn_Up.GetComponent<UIImageButton>();
        imageBtn.normalSprite = "up_up";
        imageBtn.hoverSprite = "up_down";
        imageBtn.pressedSprite = "up_down";
        imageBtn.disabledSprite = "up_down";
        imageBtn.GetComponentInChildren<UISprite>().spriteName = "up_up";

        TweenPosition tpos = TweenPosition.Begin(mFuncTopGm, 0.5f, mClosePos);
        tpos.method = UITweener.Method.EaseIn;

        TweenPosition tpos1 = TweenPosition.Begin(mFunctionList, 0.5f, mClosePos1);
        tpos1.method = UITweener.Method.EaseIn;

        isSaveOpenOrClose = false;
    }
}

}
