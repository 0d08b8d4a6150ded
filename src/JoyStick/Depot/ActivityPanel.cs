/*
 * Hosts the activity screen, which has two parts. The first is a tab strip built from
 * ActivityTypeItem children in GameObjectNameSort order; the focused tab scrolls the tab drag
 * panel. The second is one active child panel that receives all input except LB, RB and B. Child
 * panels register through SetActivedPanel, which also builds the tabs on first use, and
 * VipUpGradePanel returns control through EnableObject.
 */
using System;
using UnityEngine;
using JoyStick.Depot.Activity;
using TankUnity;

namespace JoyStick.Depot
{
	public class ActivityPanel : JSPanel
	{
		void Awake()
		{
			if (!JSHub.sEnableJs) 
			{
				Destroy (this);
				return;
			}
			Function.JSUtil.AddSpriteToGM(this.gameObject,"RB_s",new Vector3(58f,97f,0),new Vector3(445,-188,0));
			Function.JSUtil.AddSpriteToGM(this.gameObject,"LB_s",new Vector3(58f,97f,0),new Vector3(-438,-188,0));
		}

		/// <summary>
		/// Creates one button per ActivityTypeItem. The default tab is the last item whose baseBG
		/// sprite name contains Down, or index 0 when none matches.
		/// </summary>
		void CreateTable()
		{
			jsTable = AddTab() as JSTab;
			int showIndex = 0;	
			int index = 0;
			Component[] itemObjs = this.GetComponentsInChildren<ActivityTypeItem>();
			Array.Sort(itemObjs,new JoyStick.Depot.Activity.GameObjectNameSort());
			foreach (Component go in itemObjs) 
			{
				JSButton jsbtn = new JSButton(go.gameObject);
				Component[] mytransforms=go.gameObject.GetComponentsInChildren<UISprite> ();
				foreach(Component t in mytransforms)
				{
					string name = null;
					if( t != null && t.gameObject != null)
					    name = t.gameObject.name;
					if(name != null && name == "baseBG")
					{
						UISprite uis = t as UISprite;
						if(uis != null && uis.spriteName != null && uis.spriteName.Contains("Down"))
						{
							showIndex=index;
						}
					}
				}


				jsbtn.onOK += OnTabOK;
				jsbtn.onFocus += OnTabFocus;
				jsTable.addItem(jsbtn);
				index++;
			}
			jsTable.SetDefault(showIndex);
		}
		
		public override void OnFocus()
		{
			if (dragPanel == null) 
			{
				dragPanel = GameObject.Find(rootPath + "Type/TypeItem").GetComponentInChildren<UIDraggablePanel>();
			}
			
			// The cancel button and tabs are built only while the tab strip is missing or empty,
			// so repeated focus does not add duplicate items.
			if (jsTable == null || jsTable.ItemCount == 0) 
			{
				SetCancelButton(typeof(OnClickActivityClose));
				CreateTable();
			}
			
			base.OnFocus();
		}
		
		static int itemWidth = 150; 
		/// <summary>
		/// The first four tabs keep position 0, and each tab beyond index 3 shifts the strip by
		/// another 150. For example, index 2 gives 0 and index 5 gives -300.
		/// </summary>
		public float CalcItemPostion(int index)
		{
			if (index < 4) 
			{
				return 0;
			}
			return -(index-3)*itemWidth;
		}
		
		public void OnTabFocus(JSWidget tab)
		{
			JSButton widget = tab as JSButton;
			// Expects object names made of an eight-character prefix followed by an integer;
			// otherwise int.Parse throws. A suffix of 5 gives position -300, which from position 0
			// is a delta of -300.
			string name = widget.GameObject.name.Substring(8);
			int focusIndex = int.Parse(name);
			float newPostion = CalcItemPostion(focusIndex);
			// Only the difference from the stored position is applied, so currentPanelPostion must
			// follow every move made through this method.
			float delta = newPostion - currentPanelPostion;
			
			currentPanelPostion = newPostion;
			dragPanel.MoveRelative(new Vector3(delta,0));
		}

		public void OnTabOK(JSWidget tab)
		{
		}
		
		public override void OnLostFocus()
		{
			base.OnLostFocus();
		}
		
		public override void OnButton(Button button)
		{
			// LB, RB and B are handled by the base panel, and every other button goes to the
			// active child panel.
			if (button == Button.LB || button == Button.RB || button == Button.B)          
			{
				base.OnButton(button);
				return;
			}

			if (currentPanel != null)
			{
				currentPanel.OnButton(button);
			}
		}
		
		public override void OnAxis(Axis axis, float horizontal, float vertical)
		{
			// All axis input goes to the active child, and nothing happens when no child is
			// registered.
			if (currentPanel != null) 
			{
				currentPanel.OnAxis(axis,horizontal,vertical);
			}
		}
		
		public void SetActivedPanel(JSPanel panel)
		{
			currentPanel = panel;
			if (jsTable == null || jsTable.ItemCount == 0) 
			{
				OnFocus();
			}
		}
		
		/// <summary>
		/// Passing true pushes this panel, and passing false pops it.
		/// </summary>
		public void EnableObject(bool b)
		{
			if (b) 
			{
				Push();
			}
			else
			{
				Pop();
			}
		}
		
		private JSPanel currentPanel;
		private JSTab jsTable;
		private UIDraggablePanel dragPanel;
		/// <summary>
		/// Scene path prefix that OnFocus uses to locate the tab drag panel.
		/// </summary>
		private string rootPath = "UI Root (2D)/Camera/ActivityPanel/CenterAnchor/Center/Content/";
		
		private float currentPanelPostion;
	}
}
