/*
 * Wraps a scene GameObject so joystick navigation can focus and activate it the way a pointer
 * would. Focus changes show or hide a child sprite named "hoverSprite-name" and send Unity
 * messages such as OnHover, OnPress and OnClick to the object's components. JSButton turns
 * activation into the OnClick message plus its onClick and inherited onOK delegates.
 * JSButtonPressed and JSItemPressed change which messages each event sends. JSButton's focus
 * methods look the sprite up by child name each time, so InitHoverSprite has to run before focus
 * events for the sprite to appear.
 */
using JoyStick.Function;
using UnityEngine;
namespace JoyStick
{
    public class JSButton : JSWidget
    {
        public delegate void OnClick(JSButton button);
        public JSButton.OnClick onClick;
        protected GameObject gameObject;
        /// <summary>
        /// Set only by InitHoverSprite. JSButton's own focus methods search for the child by name
        /// instead, while subclasses that test this field show nothing until InitHoverSprite has
        /// run.
        /// </summary>
        protected UISprite hoverSprite;
        public JSButton(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
        public GameObject GameObject
        {
            get
            {
                return this.gameObject;
            }
        }
        public void InitHoverSprite(string uname, Vector3 scale, Vector3 position)
        {
            // An existing child with this fixed name is reused, so repeated calls add no second
            // sprite.
            if (this.gameObject.transform.FindChild("hoverSprite-name") == null)
            {
                this.hoverSprite = JSUtil.AddSpriteToGM(this.gameObject, uname, scale, position);
                this.hoverSprite.gameObject.SetActive(false);
                this.hoverSprite.name = "hoverSprite-name";
            }
            else
            {
                //找到子物体UISprite后返回出去
                GameObject obj = this.gameObject.transform.FindChild("hoverSprite-name").gameObject;
                this.hoverSprite = obj.GetComponent<UISprite>();
            }

			// Hides a reused sprite as well, so the button starts unfocused on either branch.
			if (this.hoverSprite != null) {
				this.hoverSprite.gameObject.SetActive (false);
			}
        }
        public override void OnOK()
        {
            // Sent with the default option, so Unity reports an error when no component on the
            // object has an OnClick method.
            this.gameObject.SendMessage("OnClick");
            if (this.onClick != null)
            {
                this.onClick(this);
            }
            base.OnOK();
        }
        public override void OnFocus()
        {
            Transform sprTransform = this.gameObject.transform.FindChild("hoverSprite-name");
            if (sprTransform != null)
            {
                sprTransform.gameObject.SetActive(true);
            }

            this.gameObject.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
            base.OnFocus();
        }
        public override void OnLostFocus()
        {
            Transform sprTransform = this.gameObject.transform.FindChild("hoverSprite-name");
            if (sprTransform != null)
            {
                sprTransform.gameObject.SetActive(false);
            }

            this.gameObject.SendMessage("OnHover", false, SendMessageOptions.DontRequireReceiver);
            base.OnLostFocus();
        }

        /// <summary>
        /// Hides the sprite without sending OnHover or running onLostFocus.
        /// </summary>
        public void ClearHoverSprite() {
            Transform tranHoverSprite = this.gameObject.transform.FindChild("hoverSprite-name");
            if (tranHoverSprite != null) {
                tranHoverSprite.gameObject.SetActive(false);
            }
        }
    }
    public class JSButtonPressed : JSButton
    {
        public JSButtonPressed(GameObject gameObject) : base(gameObject)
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
        /// <summary>
        /// Sends press before base.OnOK sends OnClick and calls onClick.
        /// </summary>
        public override void OnOK()
        {
            this.gameObject.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            base.OnOK();
        }
    }
    public class JSItemPressed : JSButton
    {
        public JSItemPressed(GameObject gameObject) : base(gameObject)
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
            // There is no base.OnOK call, so neither onClick nor onOK runs; activation only sends
            // the press release.
            this.gameObject.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        }
        public override void OnFocus()
        {
            if (this.hoverSprite != null)
            {
                this.hoverSprite.gameObject.SetActive(true);
            }
            // Focus is shown as a held press, and the inherited focus hooks are not called.
            this.gameObject.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        }
        public override void OnLostFocus()
        {
            if (this.hoverSprite != null)
            {
                this.hoverSprite.gameObject.SetActive(false);
            }
            // OnDrag with a zero delta goes out before the OnPress release.
            this.gameObject.SendMessage("OnDrag", Vector2.zero, SendMessageOptions.DontRequireReceiver);
            this.gameObject.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        }
    }
}
