/*
 * Gamepad setup for a rename panel. The first focus sets the cancel button and adds a layer with
 * the Input text field and the OnClickChangeQueRen button. isInit stops later focus events from
 * adding them again, because OnLostFocus does not clear the widgets.
 */
namespace JoyStick.Depot
{
	
	using UnityEngine;
	using TankUnity;
	
	
	public class ChangeName : JSPanel
	{
		private bool isInit = false;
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
			if (!isInit) 
			{
				SetCancelButton(typeof(OnCloseChangeNamePanel));
				
				JSLayer layer = AddLayer();
				
				JSTextField jsbtn = new JSTextField(gameObject.transform.FindChild("Input").gameObject);
				jsbtn.InitHoverSprite("BTN_Hover1",new Vector3(260,60,0),new Vector3(0,-18,-5));
				layer.AddWidget(jsbtn);
				
				JSButton jsbtn1 = layer.AddButton(typeof(OnClickChangeQueRen));
				jsbtn1.InitHoverSprite("BTN_Hover1",new Vector3(200,70,0),new Vector3(0,0,-5));
				
				isInit = true;
			}
			
			base.OnFocus();
		}
		
		public override void OnLostFocus()
		{
			base.OnLostFocus();
		}
	}
}
