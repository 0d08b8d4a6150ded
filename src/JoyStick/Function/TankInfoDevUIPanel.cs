/*
 * Sets up a single layer of action buttons under "CenterAnchor/Bottom/BottomBase", and OnFocus
 * sets only the cancel button. The buttons are added only when setValue is called.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
	public class TankInfoDevUIPanel:JSPanel
	{
		
		public TankInfoDevUIPanel(){}
		
		public override void OnFocus ()
		{
			SetCancelButton(typeof(OnClickTankInfoClose));
			base.OnFocus ();
		}
		
		/// <summary>
		/// Clears the panel and adds the buttons in a fixed order, which becomes their navigation
		/// order. Buttons missing or inactive at call time are skipped, so calling it again picks
		/// up changes in visibility.
		/// </summary>
		public void setValue()
		{
			this.RemoveAllWidget();
			JSLayer layer=AddLayer();
			AddButton("ActiveButton",layer,new Vector3(240,96,1),new Vector3(0,0,-1));
			AddButton("DecButton",layer,new Vector3(200,84,1),new Vector3(0,0,-1));
			AddButton("OpenBuyButton",layer,new Vector3(138,60,1),new Vector3(0,0,-1));
			AddButton("OpenVipButton",layer,new Vector3(138,60,1),new Vector3(0,0,-1));
			AddButton("StrengthButton",layer,new Vector3(138,60,1),new Vector3(0,0,-1));
			AddButton("OpenZBButton",layer,new Vector3(180,75,1),new Vector3(0,0,-1));
			base.OnFocus();
		}
		
		public void AddButton(string path,JSLayer layer,Vector3 scanel,Vector3 postion)
		{
			Transform item=gameObject.transform.FindChild("CenterAnchor/Bottom/BottomBase/"+path);
			// Only buttons found and active in the hierarchy become widgets.
			if(item!=null && item.gameObject.activeInHierarchy)
			{
				JSButton button=new JSButton(item.gameObject);
				button.InitHoverSprite("BTN_Hover1",scanel,postion);
				layer.AddWidget(button);
				// The child effect object "tank_fx_anniu_03" is destroyed on each button that is
				// added.
				Transform askTip=item.FindChild("tank_fx_anniu_03");
				if(askTip!=null)
				{
					Object.Destroy(askTip.gameObject);
				}
			}
			
		}
		
		public override void OnLostFocus ()
		{
			base.OnLostFocus ();
		}
	}
}
