/*
 * Gamepad setup for a detail panel. Focus registers OnBtnClose as the cancel button and as the
 * only layer button, and losing focus clears the widgets.
 */
namespace JoyStick.Depot
{
	
	using UnityEngine;
	using TankUnity;
	
	public class DetailPanel : JSPanel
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
			SetCancelButton(typeof(OnBtnClose));

			JSLayer layer = AddLayer();
			layer.AddButton(typeof(OnBtnClose));

			base.OnFocus();
		}
		
		public override void OnLostFocus()
		{
			RemoveAllWidget();
			base.OnLostFocus();
		}
	}
}
