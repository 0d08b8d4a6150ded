/*
 * On each focus, sets CloseAllPanel as the cancel action and adds one layer holding the
 * OnClickXuanYao button.
 */
using UnityEngine;

namespace JoyStick.Depot
{
	public class TankDetail : JSPanel
	{
		public TankDetail ()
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
			SetCancelButton(typeof(CloseAllPanel));
			
			JSLayer selectLayer = AddLayer();
			selectLayer.AddButton(typeof(TankUnity.OnClickXuanYao));	
			
			base.OnFocus ();
		}		
	}
}
