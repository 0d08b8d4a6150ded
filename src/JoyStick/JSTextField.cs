/*
 * Text field wrapper: focus changes toggle the child sprite named "hoverSprite-name" and send
 * OnHover, and activation sends OnSelect true. Losing focus sends OnSelect false as well as
 * OnHover false, so moving away deselects the field. The inherited onOK, onFocus and onLostFocus
 * hooks run after the messages.
 */
using JoyStick.Function;
using UnityEngine;
namespace JoyStick
{
    public class JSTextField : JSWidget
    {
        private GameObject gameObject;
        protected UISprite hoverSprite;
        public JSTextField(GameObject gameObject)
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
            // When the child already exists, hoverSprite is left as it was; the focus methods
            // still work because they find the sprite by name.
            if (this.gameObject.transform.FindChild("hoverSprite-name") == null)
            {
                this.hoverSprite = JSUtil.AddSpriteToGM(this.gameObject, uname, scale, position);
                this.hoverSprite.gameObject.SetActive(false);
                this.hoverSprite.name = "hoverSprite-name";
            }
        }
        public override void OnOK()
        {
            // Sent with DontRequireReceiver, so an object without an OnSelect method is simply
            // left alone.
            this.gameObject.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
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
            this.gameObject.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
            base.OnLostFocus();
        }
    }
}
