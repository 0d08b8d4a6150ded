/*
 * Slider wrapper whose activation calls only its ok delegate, not the inherited onOK hook. Focus
 * changes send OnHover first, then show or hide the child sprite named "hoverSprite-name", then
 * run the base focus hooks. InitHoverSprite creates that hidden child once and on later calls just
 * picks up its UISprite.
 */
using JoyStick.Function;
using UnityEngine;
namespace JoyStick
{
    public class JSSlider : JSWidget
    {
        public delegate void OK(JSSlider slider);
        /// <summary>
        /// Kept apart from the inherited onOK: this OnOK override does not call base.OnOK, so
        /// setting onOK on a slider has no effect on activation.
        /// </summary>
        public JSSlider.OK ok;
        protected GameObject gameObject;
		protected UISprite hoverSprite;
        public JSSlider(GameObject gameObject)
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
            if (this.ok != null)
            {
                this.ok(this);
            }
        }
        public override void OnFocus()
        {
            this.gameObject.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
            // Looked up by name on every focus change, so any child with that name is toggled,
            // whether or not this wrapper created it.
            Transform sprTransform = this.gameObject.transform.FindChild("hoverSprite-name");
            if (sprTransform != null)
            {
                sprTransform.gameObject.SetActive(true);
            }
            base.OnFocus();
        }
        public override void OnLostFocus()
        {
            this.gameObject.SendMessage("OnHover", false, SendMessageOptions.DontRequireReceiver);
            Transform sprTransform = this.gameObject.transform.FindChild("hoverSprite-name");
            if (sprTransform != null)
            {
                sprTransform.gameObject.SetActive(false);
            }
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
                //找到子物体UISprite后返回出去
                GameObject obj = this.gameObject.transform.FindChild("hoverSprite-name").gameObject;
                this.hoverSprite = obj.GetComponent<UISprite>();
			}
		}
    }
}
