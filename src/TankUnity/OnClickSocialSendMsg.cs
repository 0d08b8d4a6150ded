/*
 * Sends the trimmed text of the sibling Input as a Social_Chat game message, and restyles the send
 * button each frame to show whether the input holds text.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialSendMsg : MonoBehaviour 
	{
		private UIInput mInput;
		private UIImageButton mUImage;
		private UISprite mUSendSprite;
		private string mStext;

		void OnClick()
		{
			if (!mInput) 
			{
				mInput = transform.parent.FindChild ("Input").GetComponent<UIInput> ();
			} 

			string text = mInput.text.Trim ();

			// Text refused by WordChecker stays in the input; accepted text is sent and the input
			// is cleared.
			if (WordChecker.CanSend (text) == false)
			{
				return;
			}

			DepotMessage.SendGameMessage ((int)(UIPanelType.Social_Chat), text);
			mInput.text = string.Empty;
		}

		void RefreshSend()
		{
			if (!mInput) 
			{
				mInput = transform.parent.FindChild ("Input").GetComponent<UIInput> ();
			} 

			if (!mUImage) 
			{
				mUImage = transform.GetComponent<UIImageButton>();
			}

			if (!mUSendSprite) 
			{
				mUSendSprite = transform.FindChild("Background").GetComponent<UISprite>();
			}

			// The sprites are reset only when the text has changed since the last check; mStext
			// starts null, so the first frame applies a style. Untrimmed text is checked here, so
			// spaces alone style the button as active.
			if (!mInput.text.Equals(mStext))
			{
				mStext = mInput.text;
				if (string.IsNullOrEmpty(mInput.text))
				{
					mUSendSprite.spriteName = "SSendBlack";
					mUImage.normalSprite = "SSendBlack";
					mUImage.hoverSprite = "SSendBlack";
					mUImage.pressedSprite = "SSendBlack";
					mUImage.disabledSprite = "SSendBlack";
				}
				else
				{
					mUSendSprite.spriteName = "SSendUp";
					mUImage.normalSprite = "SSendUp";
					mUImage.hoverSprite = "SSendDown";
					mUImage.pressedSprite = "SSendDown";
					mUImage.disabledSprite = "SSendUp";
				}
			}
		}

		void Update()
		{
			RefreshSend ();
		}
	}
}
