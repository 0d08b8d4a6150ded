/*
 * Gamepad setup for an oil purchase panel. Focus uses the scene's close button as cancel, removes
 * the tank_fx_anniu_03 child from the OnClickOilBuy object if present, and makes that object the
 * only focusable button. Losing focus clears the widgets, so each focus rebuilds them.
 */
namespace JoyStick.Depot
{
	using UnityEngine;

	public class BuyOil : JSPanel
	{
		void Awake()
		{
			if (!JSHub.sEnableJs) 
			{
				Destroy (this);
				return;
			}
		}
		
		public override void OnFocus()
		{
			
			SetCancelWidget(new JSButton(GameObject.Find("UI Root (2D)/Camera/OilPanel/CenterAnchor/RightTop/CloseButton")));
			JSLayer layer = AddLayer();
			
			// Requires an OnClickOilBuy component somewhere among the children.
			GameObject go = gameObject.GetComponentInChildren(typeof(TankUnity.OnClickOilBuy)).gameObject;
			
			Transform fx = go.transform.FindChild ("tank_fx_anniu_03");
			if(fx != null)
			{
				Destroy(fx.gameObject);
			}
			
			JSButton jsBtn = new JSButton(go);
			jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(164f,70,0),new Vector3(0,-1,0));
			layer.AddWidget(jsBtn);
			
			base.OnFocus();
		}
		
		public override void OnLostFocus()
		{
			RemoveAllWidget();
			base.OnLostFocus();
		}
	}
}
