/*
 * On each OnFocus, registers OnClickCloseSocialRoleInfoDetail as this panel's cancel button and
 * adds no navigable widgets.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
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
		
		private void Start()
		{
		}
		
		private void Update()
		{
		}

		public override void OnFocus()
		{
			SetCancelButton( typeof( TankUnity.OnClickCloseSocialRoleInfoDetail ) );
			
			base.OnFocus();
		}
	}
}
