/*
 * Gamepad setup for role creation. Each focus builds a layer with the name text field, the
 * OnClickRamName button and the OnClickCreateRole button. Each loss of focus removes all widgets,
 * so the rebuild does not duplicate them.
 */
namespace JoyStick.Depot
{
	using UnityEngine;
	using TankUnity;
    

	public class CreateRoleUI : JSPanel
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
			JSLayer layer = AddLayer();

			JSTextField jsbtn = new JSTextField(gameObject.transform.FindChild("Panel/Input").gameObject);
			jsbtn.InitHoverSprite("BTN_Hover1",new Vector3(280,60,0),new Vector3(0,-20,-5));
			layer.AddWidget(jsbtn);

			JSButton btn = layer.AddButton(typeof(OnClickRamName));
			btn.InitHoverSprite("BTN_Hover1",new Vector3(100,100,0),new Vector3(0,0,(float)-4.8));

			btn = layer.AddButton(typeof(OnClickCreateRole));
			btn.InitHoverSprite("BTN_Hover1",new Vector3(350,100,0),new Vector3(0,0,-5));

			base.OnFocus();
		}

		public override void OnLostFocus()
		{
			RemoveAllWidget();
			base.OnLostFocus();
		}

		public override void OnDisable()
		{
			base.OnDisable ();
		}
	}
}
