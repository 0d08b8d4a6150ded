/*
 * Adds no widgets of its own. It clears widgets when focus is lost; B hides the panel's
 * GameObject, and every other button goes to JSPanel's handling.
 */
using UnityEngine;

namespace JoyStick.Function
{
	public class ShopDetailPanel : JSPanel
	{
		public ShopDetailPanel ()
		{
		}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				Destroy(this);
				return ;
			}
		}
		
		public override void OnFocus ()
		{
			base.OnFocus ();
		}
		
		public override void OnLostFocus ()
		{
			RemoveAllWidget();
			base.OnLostFocus ();
		}
		
		public override void OnButton (Button button)
		{
			if(button == Button.B)
			{
				gameObject.SetActive(false);
			}
			else
			{
				base.OnButton(button);	
			}			
		}
	}
}
