/*
 * Check-box wrapper with the same focus behaviour as JSButton: focus changes toggle the child
 * sprite named "hoverSprite-name", send OnHover and run the inherited focus hooks. Activation
 * sends OnClick and calls onClick but does not call base.OnOK, so the onOK hook never fires from
 * here. InitHoverSprite creates the hidden sprite once and reuses it afterwards.
 */
using JoyStick.Function;
using UnityEngine;
namespace JoyStick
{
    public class JSCheckBox : JSWidget
    {
        public delegate void OnClick(JSCheckBox button);
        public JSCheckBox.OnClick onClick;
        protected GameObject gameObject;
        protected UISprite hoverSprite;
        public JSCheckBox(GameObject gameObject)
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
        public override void OnOK()
        {
            // Sent with the default option, so Unity reports an error when the object has no
            // OnClick method.
            this.gameObject.SendMessage("OnClick");
            if (this.onClick != null)
            {
                this.onClick(this);
            }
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
        public void InitHoverSprite(string uname, Vector3 scale, Vector3 position)
        {
            if (this.gameObject.transform.FindChild("hoverSprite-name") == null)
            {
                this.hoverSprite = JSUtil.AddSpriteToGM(this.gameObject, uname, scale, position);
                this.hoverSprite.gameObject.SetActive(false);
                this.hoverSprite.name = "hoverSprite-name";
            }
            else
            {
                GameObject obj = this.gameObject.transform.FindChild("hoverSprite-name").gameObject;
                // A reused sprite is not hidden here, so it keeps whatever active state it had
                // until the next focus change sets it.
                this.hoverSprite = obj.GetComponent<UISprite>();
            }
        }
    }
}
