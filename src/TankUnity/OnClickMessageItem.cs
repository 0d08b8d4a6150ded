/*
 * Handles a click on a message row. It switches the row to its read appearance, then posts the
 * attached offline message to the game channel with command 182.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickMessageItem : MonoBehaviour
    {
        /// <summary>
        /// The payload for command 182. OnClickMessageItemClose on a child object also reads it.
        /// </summary>
        public PROTO_OFFLINEMSG.TOfflineMsg offmsg;

        void OnClick()
        {
            UISprite sprite = transform.FindChild("MsgIsReadSprite").GetComponent<UISprite>();
            UILabel lbl = transform.FindChild("MsgHaveReadLabel").GetComponent<UILabel>();
            // The label and sprite are checked before use, so the message is still sent when
            // either component is absent.
            if (lbl)
            {
                lbl.enabled = true;
                lbl.text = Str.L("已读");
            }
            if (sprite)
            {
                sprite.enabled = false;
            }

            UISprite background = transform.FindChild("Background").GetComponent<UISprite>();
            UIImageButton button = transform.GetComponent<UIImageButton>();
            if (background)
            {
                background.spriteName = "mitemh1";
            }
            // All four button states are replaced so that hover and press keep the read styling
            // instead of reverting.
            if (button)
            {
                button.normalSprite = "mitemh1";
                button.hoverSprite = "mitemh2";
                button.pressedSprite = "mitemb1";
                button.disabledSprite = "mitemb2";
            }

            MessageObject msg = new MessageObject();
            msg.mType = 1002;
            msg.mCmd = 182;
            msg.mObj = offmsg;
            GameManager.SendMessage(SendType.Send_Game, msg);
        }
    }
}
