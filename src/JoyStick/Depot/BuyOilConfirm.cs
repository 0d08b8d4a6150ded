/*
 * Gamepad setup for a second-confirmation dialog. Focus builds one layer with the confirm button
 * and then the cancel button, and losing focus removes them so the next focus starts fresh.
 */
namespace JoyStick.Depot
{
	using UnityEngine;

	public class BuyOilConfirm : JSPanel
	{
		void Awake()
		{
			if (!JSHub.sEnableJs) 
			{
				Destroy (this);
				return;
			}
		}

		public override void OnEnable ()
		{
			base.OnEnable ();
		}

		public override void OnFocus()
		{
			
			SetCancelWidget(new JSButton(GameObject.Find("UI Root (2D)/Camera/SecondConfirm/CancleButton")));
			JSLayer layer = AddLayer();

			JSButton jsBtn = new JSButton(GameObject.Find("UI Root (2D)/Camera/SecondConfirm/ConfirmButton"));
			jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(160,70,0),new Vector3(0,0,-5));
			layer.AddWidget(jsBtn);
			
			// The cancel object is wrapped twice: once as the cancel widget and again as a
			// navigable entry in the layer.
			jsBtn = new JSButton(GameObject.Find("UI Root (2D)/Camera/SecondConfirm/CancleButton"));
			jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(160,70,0),new Vector3(0,0,-5));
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
