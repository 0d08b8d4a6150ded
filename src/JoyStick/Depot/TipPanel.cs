/*
 * On each focus, builds a confirm and cancel layer. It holds the OnClickTipSure button, after
 * removing that button's tank_fx_anniu_03 effect child if present, and the OnClickTipCanel button,
 * which is also the cancel action. Losing focus drops the widgets, so each focus starts fresh.
 */
using UnityEngine;

namespace JoyStick.Depot
{
	public class TipPanel : JSPanel
	{
		public TipPanel ()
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
			SetCancelButton(typeof(TankUnity.OnClickTipCanel));
			
			JSLayer selectLayer = AddLayer();	
			Component acceptButton = gameObject.GetComponentInChildren(typeof(TankUnity.OnClickTipSure));
			GameObject go = acceptButton.gameObject;
			Transform effGo = go.transform.FindChild("Background/tank_fx_anniu_03");
			if(effGo != null)
			{
				Destroy(effGo.gameObject);
			}
			JSButton but = new JSButton(go);
			but.InitHoverSprite("BTN_Hover1", new Vector3(170, 76,0), new Vector3(0, 0, -5.0f));	
			selectLayer.AddWidget(but);		
			
			selectLayer.AddButton(typeof(TankUnity.OnClickTipCanel)).InitHoverSprite("BTN_Hover1", new Vector3(170, 76,0), new Vector3(0, 0, -5.0f));	

			base.OnFocus ();
		}		
		
		public override void OnLostFocus ()
		{
			RemoveAllWidget();
			base.OnLostFocus ();
		}
	}
}
