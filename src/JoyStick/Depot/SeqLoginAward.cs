using UnityEngine;

namespace JoyStick.Depot 
{   
	/// <summary>
	/// Login reward popup whose close button is both the cancel action and the only focusable
	/// button.
	/// </summary>
	public class SeqLoginAward : JSPanel
	{
		public SeqLoginAward() { }
		
		private void Awake()
		{
			if (false == JSHub.sEnableJs)
			{
				GameObject.Destroy(this);
				return;
			}
		}
		
		public override void OnFocus()
		{
			SetCancelButton(typeof(TankUnity.OnClickAwardeClose));

			JSLayer layer = AddLayer();

			JSButton soltjlBT = layer.AddButton(typeof(TankUnity.OnClickAwardeClose));
			soltjlBT.InitHoverSprite("BTN_Hover1", new Vector3( 200, 70, 0f), new Vector3( 0f, 0f, -5f ) );

			base.OnFocus();
		}
		
		/// <summary>
		/// This overrides the base OnLostFocus, so calls made through a JSPanel reference reach it.
		/// </summary>
		public override void OnLostFocus()
		{
			RemoveAllWidget( );
			
			base.OnLostFocus();
		}
	}
}
