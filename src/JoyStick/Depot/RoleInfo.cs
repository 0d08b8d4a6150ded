/*
 * Builds the gamer info panel's navigation on each OnFocus. It makes a cancel widget from the
 * close button, then a layer with the VIP and change buttons and, when present, the share button.
 * OnLostFocus removes all widgets so the next focus can add them again.
 */
using UnityEngine;

namespace JoyStick.Depot 
{   
	public class RoleInfo : JSPanel
	{
		public RoleInfo() { }
		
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


			SetCancelWidget(new JSButton(GameObject.Find("UI Root (2D)/Camera/GamerInfoPanel/CloseButton" )));


			JSLayer layer = AddLayer();
			// layer.AddButton returns the button it creates, which then gets its hover sprite.
			JSButton Changebth = layer.AddButton( typeof(TankUnity.OnClickVipForBaeInfo) );
			Changebth.InitHoverSprite( "BTN_Hover1", new Vector3( 160f, 66f, 0 ), new Vector3( 0f, 0f, 0f ) );	
			JSButton item2 = new JSButton( (base.gameObject.GetComponentInChildren(typeof(TankUnity.OnClickChangeButton))).gameObject );
			item2.InitHoverSprite("BTN_Hover1", new Vector3( 120f, 66f, 0 ), new Vector3( 0, 0, 0 ) );
			layer.AddWidget( item2 );

			// 分享关着时分享按钮自己隐藏了（OnClickXuanYao），不放进层里
			if (GetComponentInChildren(typeof(TankUnity.OnClickXuanYao)) != null)
			{
				layer.AddButton( typeof(TankUnity.OnClickXuanYao) );
			}
			base.OnFocus();
		}
		
		public override void OnLostFocus()
		{
			RemoveAllWidget( );
			
			base.OnLostFocus();
		}
	}
}
