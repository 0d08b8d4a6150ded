/*
 * Hosts a tab strip of country buttons and passes input to whichever child panel last registered
 * through SetActivedPanel. Child panels register from OnEnable, and registering focuses them at
 * once. LB, RB and B stay with this panel; all other buttons and every axis go to the registered
 * child.
 */
using UnityEngine;
using TankUnity;
using System;

namespace JoyStick.Function
{
	public class ResearchUIPanel:JSPanel
	{
		private bool isInit=false;
		private JSTab jsTab;
		/// <summary>
		/// The child panel set by SetActivedPanel; it stays null until a child registers, and until
		/// then axes and other buttons are dropped.
		/// </summary>
		private JSPanel currentPanel;
		public ResearchUIPanel(){}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				UnityEngine.Object.Destroy(this);
				return;
			}
		}
		
		/// <summary>
		/// Needs jsTab, which exists only after the first OnFocus.
		/// </summary>
		public void SetTabIndex(int index)
		{
			jsTab.SetDefault(index);
		}
		public override void OnFocus ()
		{
			if(jsTab==null)
			{
				jsTab=AddTab() as JSTab;
				GameObject trans=gameObject.transform.FindChild("CenterAnchor/Left/LeftTabOffset").gameObject;
				if(trans!=null)
				{
					
					Component[] rs=trans.gameObject.GetComponentsInChildren(typeof(OnClickTankCoutry));
					Array.Sort(rs,new GameObjectTankSort());
					// Tabs are added in reverse of the sort order, and the first one added is
					// selected by default.
					for(int i=rs.Length-1;i>=0;i--)
					{
						Debug.Log(rs[i].name);
						JSButton button=new JSButton(rs[i].gameObject);
						button.InitHoverSprite("BTN_Hover1",new Vector3(100,100,0),new Vector3(45.0f,-38,-1));
						jsTab.addItem(button);
					}
					jsTab.SetDefault(0);
				}
				SetCancelButton(typeof(OnCloseRotateControl));
				setType(1);
				Transform handle=gameObject.transform.FindChild("CenterAnchor/Left/LeftTabOffset");
				if(handle!=null)
				{
					// Adds the RB and LB hint sprites beside the tab column at fixed offsets.
					JSUtil.AddSpriteToGM(handle.gameObject,"RB_v",new Vector3(58,56,0),new Vector3(-468.0f,-152.9643f,0));
					JSUtil.AddSpriteToGM(handle.gameObject,"LB_v",new Vector3(58,56,0),new Vector3(-468.9f,275.0356f,0));
				}
			}
			else
			{
				// Later focuses reset the selection to the first tab.
				jsTab.SetDefault(0);
			}
			base.OnFocus ();
		}
		
		public override void OnLostFocus ()
		{
			RemoveAllWidget();

			base.OnLostFocus ();
		}
		
		public override void OnDisable ()
		{
			base.OnDisable ();
		}
		
		
		
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			if(currentPanel!=null)
			{
				currentPanel.OnAxis(axis,horizontal,vertical);
			}
		}
		
		public override void OnButton (Button button)
		{
			if(button==Button.LB || button==Button.RB || button==Button.B)
				base.OnButton(button);
			else if(currentPanel!=null)
			{
				currentPanel.OnButton(button);
			}
		}
		
		/// <summary>
		/// The new child is focused immediately, and any earlier child is simply replaced.
		/// </summary>
		public void SetActivedPanel(JSPanel panel)
		{
			currentPanel=panel;
			currentPanel.OnFocus();
		}
		
	}
}
