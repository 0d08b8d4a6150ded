/*
 * Drives the send button of the corps chat box. Every frame, Update greys the button while the
 * linked label is empty, shows the placeholder text or holds just "|"; OnClick sends a non-empty
 * message as a TCM_CORPS_CHAT through the depot channel.
 */
using UnityEngine;
using PROTO_CORPS;

namespace TankUnity
{
	public class OnClickChatButton : MonoBehaviour 
	{
		public UILabel mMessage;

		private UIImageButton mButton;
		private UISprite mSprite;

		void Start ()
		{
			if (null == mMessage) 
			{
				// If no label was assigned, the Input/Info label under the parent is used.
				mMessage = gameObject.transform.parent.FindChild("Input/Info").gameObject.GetComponent<UILabel>();
			}

			mButton = gameObject.GetComponent<UIImageButton> ();
			mSprite = gameObject.transform.FindChild("Background").gameObject.GetComponent<UISprite> ();
		}

		void Update ()
		{
			if (mMessage.text.Length == 0 || mMessage.text.Equals(Str.L("点击输入聊天内容")) || mMessage.text.Equals("|")) 
			{
				mSprite.spriteName = "SSendBlack";
				mButton.normalSprite = "SSendBlack";
				mButton.hoverSprite = "SSendBlack";
				mButton.pressedSprite = "SSendBlack";
				mButton.disabledSprite = "SSendBlack";
			}
			else
			{
				mSprite.spriteName = "SSendUp";
				mButton.normalSprite = "SSendUp";
				mButton.hoverSprite = "SSendDown";
				mButton.pressedSprite = "SSendDown";
				mButton.disabledSprite = "SSendUp";
			}
		}

		void OnClick ()
		{
            if (mMessage.text.Length == 0 || mMessage.text.Equals(Str.L("点击输入聊天内容")))
			{
                string info = Str.L("不能发送空内容");
                DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, info);
				return;
			}

			// Text rejected by WordChecker is dropped without a notice from this method, and the
			// label keeps its text.
			if (WordChecker.CanSend (mMessage.text) == false)
			{
				return;
			}

			TCM_CORPS_CHAT data = new TCM_CORPS_CHAT ();
            data.chatText = GameUtil.CharacterFilter(mMessage.text);
			MessageObject obj = new MessageObject ();
			obj.mCmd = (int)enCorpsMessageType.TCM_CORPS_CHAT;
			obj.mType = (int)eGameMessageType.PROTO_TYPE_CORPS;
			obj.mObj = data;
			GameManager.SendMessage (SendType.Send_Depot, obj);

			// Clearing the label makes the next Update grey the button again.
			mMessage.text = string.Empty;
		}
	}
}
