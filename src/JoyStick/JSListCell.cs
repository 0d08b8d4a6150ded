/*
 * Button variants for list rows. JSListCell activates through onClick only, and focusing it sends
 * both OnHover and OnClick, so moving onto a row already selects it; none of its focus methods
 * call the base hooks. JSListCell1 keeps the hover but drops the OnClick on focus. JSListCellPress
 * sends OnPress before onClick. JSListItem only toggles the hoverSprite field on focus and sends
 * OnPress false on activation.
 */
using UnityEngine;
namespace JoyStick
{
	public class JSListCell : JSButton
	{
		public JSListCell (GameObject gameObject) : base (gameObject)
		{
		}
		public new GameObject GameObject
		{
			get
			{
				return this.gameObject;
			}
		}
        public override void OnOK()
        {
            if (this.onClick != null)
            {
                this.onClick(this);
            }
        }
		public override void OnFocus ()
		{
			// Uses the hoverSprite field, so nothing is shown unless InitHoverSprite has run on
			// this cell.
			if (this.hoverSprite != null) {
				this.hoverSprite.gameObject.SetActive (true);
			}
            this.gameObject.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
			// Sent with the default option, so Unity reports an error if no component on the row
			// has OnClick.
			this.gameObject.SendMessage ("OnClick");
		}
		public override void OnLostFocus ()
		{
			if (this.hoverSprite != null) {
				this.hoverSprite.gameObject.SetActive (false);
			}
            this.gameObject.SendMessage("OnHover", false, SendMessageOptions.DontRequireReceiver);
		}
	}

    public class JSListCell1 : JSListCell
    {
        public JSListCell1(GameObject gameObject)
            : base(gameObject)
        {
        }

        /// <summary>
        /// Replaces JSListCell.OnFocus entirely, so focusing this row hovers it without sending
        /// OnClick.
        /// </summary>
        public override void OnFocus()
        {
            if (this.hoverSprite != null)
            {
                this.hoverSprite.gameObject.SetActive(true);
            }
            this.gameObject.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
        }
    }

	public class JSListCellPress : JSListCell
	{
		public JSListCellPress (GameObject gameObject) : base (gameObject)
		{
		}
        /// <summary>
        /// Sends press before base.OnOK, JSListCell's version, calls onClick.
        /// </summary>
        public override void OnOK()
        {
            this.gameObject.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            base.OnOK();
        }

	}
    public class JSListItem : JSButton
    {
        public JSListItem(GameObject gameObject)
            : base(gameObject)
        {
            this.gameObject = gameObject;
        }
        public new GameObject GameObject
        {
            get
            {
                return this.gameObject;
            }
        }
        public override void OnOK()
        {
            this.gameObject.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        }
        public override void OnFocus()
        {
            if (this.hoverSprite != null)
            {
                this.hoverSprite.gameObject.SetActive(true);
            }
        }
        public override void OnLostFocus()
        {
            if (this.hoverSprite != null)
            {
                this.hoverSprite.gameObject.SetActive(false);
            }
        }
    }

}
