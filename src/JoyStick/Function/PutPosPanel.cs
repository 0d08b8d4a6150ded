/*
 * On its first focus, adds one layer holding the OnClickCkSelect and OnClickPutPosPanel buttons,
 * with OnClickPutPosPanel also set as the cancel target.
 */
using UnityEngine;
using System;
using TankUnity;

namespace JoyStick.Function
{
	public class PutPosPanel:JSPanel
	{
		private bool isInit=false;
		
		public PutPosPanel(){}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				UnityEngine.Object.Destroy(this);
				return;
			}
		}
		
		public override void OnFocus()
		{
			// isInit keeps the layer from being added again on later focuses.
			if(!isInit)
			{
				JSLayer layer=AddLayer();
				JSButton b1=layer.AddButton(typeof(OnClickCkSelect));
				b1.InitHoverSprite("BTN_Hover1",new Vector3(160,70,0),new Vector3(0,0,-5));
				JSButton b2=layer.AddButton(typeof(OnClickPutPosPanel));
				b2.InitHoverSprite("BTN_Hover1",new Vector3(160,70,0),new Vector3(0,0,-5));
				SetCancelButton(typeof(OnClickPutPosPanel));	
				isInit=true;
			}
			
			base.OnFocus();
		}
		
		public override void OnLostFocus ()
		{
			base.OnLostFocus ();
		}
	}
}
