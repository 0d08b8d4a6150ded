/*
 * Sets up a cancel action and a layer with the repair panel's button and checkbox on the first
 * OnFocus only, giving each widget a fixed-size hover sprite. Later focuses just call the base
 * OnFocus.
 */
using UnityEngine;

namespace JoyStick.Depot 
{   
	public class RepairPanel : JSPanel
	{
		public RepairPanel() { }
		
		private void Awake()
		{
			if (false == JSHub.sEnableJs)
			{
				GameObject.Destroy(this);
				return;
			}
		}

		private bool isInit= false;

		
		public override void OnFocus()
		{
			if(!isInit)
			{
				isInit = true;

				SetCancelButton(typeof(TankUnity.OnOpenNewPanel));
				JSLayer layer = AddLayer();
				// FindChild resolves these paths below this object's own transform.
				JSButton detemineBtn = new JSButton((gameObject.transform.FindChild("RepairPanel/Button")).gameObject);
				detemineBtn.InitHoverSprite("BTN_Hover1", new Vector3(200f, 80f , 0f), new Vector3(0f, 0f, -5f));
				layer.AddWidget (detemineBtn);
				
				JSButton checkbox= new JSButton((gameObject.transform.FindChild("RepairPanel/Checkbox")).gameObject);
				checkbox.InitHoverSprite("BTN_Hover1", new Vector3(53f, 55f , 0f), new Vector3(0f, 0f, -5f));
				layer.AddWidget (checkbox);
			}

			base.OnFocus();
		}

	}
}
