/*
 * Button variant that activates only through its onClick delegate, with no OnClick message and no
 * onOK hook. Focus changes toggle the hoverSprite field and then run JSButton's name-based sprite
 * toggle and OnHover message.
 */
using UnityEngine;
namespace JoyStick
{
    public class JSButtonShell : JSButton
    {
        public JSButtonShell(GameObject gameObject) : base(gameObject)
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
        public override void OnFocus()
        {
			if (this.hoverSprite != null)
			{
				this.hoverSprite.gameObject.SetActive(true);				
			}
			base.OnFocus();
        }
        public override void OnLostFocus()
        {
			if (this.hoverSprite != null)
			{
				this.hoverSprite.gameObject.SetActive(false);				
			}
			base.OnLostFocus();
        }
    }
}
