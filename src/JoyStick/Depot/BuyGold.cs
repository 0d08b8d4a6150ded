/*
 * Lets a controller work the gold purchase panel, which has two scrollable item lists. OnFocus
 * finds the two draggable panels and their scroll bars on the first focus. SetNormalValue and
 * SetRMBValue then each build a layer of hover buttons from one list's BuyItem children, sorted
 * with GameObjectNameSort. D-pad and left stick moves change the selected button, and SetScrollBar
 * then moves the matching scroll bar. Any other axis scrolls the current layer's list directly.
 * Layer 0 is tied to ItemPanel and Scroll Bar, and layer 1 to ItemPanel1 and Scroll Bar1.
 */
using UnityEngine;
using System;
using JoyStick.Function;

namespace JoyStick.Depot
{
	public class BuyGold : JSPanel
	{
		UIDraggablePanel dragPanel = null;
		UIScrollBar scrollBar = null;
		
		UIDraggablePanel dragPanel1 = null;
		UIScrollBar scrollBar1 = null;
		
		public BuyGold ()
		{
		}
		
		void Awake()
		{
			// With controller support turned off, the component removes itself, so none of this
			// panel's handlers run.
			if(!JSHub.sEnableJs)
			{
				Destroy(this);
				return ;
			}
		}
		
		public override void OnFocus ()
		{
			// dragPanel also works as the first-focus flag. The child lookups and the cancel
			// button setup run only once, and later focuses go straight to base.OnFocus.
			if(dragPanel == null)
			{
				dragPanel1 = gameObject.transform.FindChild("ItemPanel1").gameObject.GetComponent<UIDraggablePanel>();
				dragPanel = gameObject.transform.FindChild("ItemPanel").gameObject.GetComponent<UIDraggablePanel>();
				
				scrollBar1 = gameObject.transform.FindChild("Scroll Bar1").gameObject.GetComponent<UIScrollBar>();
				scrollBar = gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
				
				SetCancelButton(typeof(TankUnity.OnCloseRotateControl));
			}
			
			base.OnFocus();
		}
		
		public void SetRMBValue()
		{
			// Does nothing until OnFocus has found the panels.
			if(dragPanel1 == null)
			{
				return ;
			}
			
			// Saves the current layer and widget so the selection can be put back after layer 1 is
			// rebuilt.
			int layerIndex = GetCurrentLayerIndex();
			int wdigetIndex = activedJSLayer.getCurrentWidgetIndex();
			
			// Removes the old layer 1 before AddLayer appends the rebuilt one, so repeated calls
			// replace that list instead of stacking copies.
			RemoveLayerByIndex(1);
			
			Component[] buyButtons = dragPanel1.gameObject.GetComponentsInChildren<TankUnity.BuyItem>();
			// Navigation order follows the child object names rather than the order
			// GetComponentsInChildren returns.
			Array.Sort(buyButtons, new GameObjectNameSort());
			
			JSLayer selectLayer = AddLayer();
			foreach(Component com in buyButtons)
			{
				JSButton but = new JSButton(com.gameObject);
				but.InitHoverSprite("BTN_Hover1", new Vector3(147, 164,0), new Vector3(1, -2.0f, -5f));
				selectLayer.AddWidget(but);				
			}

			setType(1);
			
			// Puts back the layer and widget index saved before the rebuild.
			SetActivedJSLayer(layerIndex);
			activedJSLayer.SetActiveWidget(wdigetIndex);
		}
		
		
		/// <summary>
		/// Appends a layer of hover buttons for ItemPanel's BuyItem children and then refocuses the
		/// panel through base.OnFocus.
		/// </summary>
		public void SetNormalValue()
		{
			if(dragPanel == null)
			{
				return ;
			}
			
			Component[] buyButtons = dragPanel.gameObject.GetComponentsInChildren<TankUnity.BuyItem>();
			Array.Sort(buyButtons, new GameObjectNameSort());
			
			JSLayer selectLayer = AddLayer();
			foreach(Component com in buyButtons)
			{
				JSButton but = new JSButton(com.gameObject);
				but.InitHoverSprite("BTN_Hover1", new Vector3(147, 164,0), new Vector3(1,-2.0f,-5f));
				selectLayer.AddWidget(but);				
			}
			
			base.OnFocus ();
		}
		
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			if(axis == Axis.DPAD)
			{
				base.OnAxis (axis, horizontal, vertical);
				
				SetScrollBar();
			}
			else if(axis == Axis.LEFT)
			{
				// The recursive call takes the DPAD branch, so the left stick makes the same
				// selection moves and also syncs the scroll bar.
				OnAxis (Axis.DPAD, horizontal, vertical);
			}
			else
			{
				int layerIndex = GetCurrentLayerIndex();				
				if(layerIndex ==0 && dragPanel != null)
				{
					dragPanel.scrollWheelFactor = -0.25f;
					dragPanel.Scroll(horizontal);					
				}
				if(layerIndex ==1 && dragPanel != null)
				{
					dragPanel1.scrollWheelFactor = -0.25f;
					dragPanel1.Scroll(horizontal);					
				}
			}
		}
		
		public void SetScrollBar()
		{
			int layerIndex = GetCurrentLayerIndex();
			
			if(layerIndex == 0)
			{
				if(dragPanel == null || scrollBar == null)
				{
					return ;
				}
				
				// Turns the selected widget index into a scroll fraction. Example: panel width
				// 1834 and 11 widgets give layerCount 10 and wide 1100. surePerLayer is then 1100
				// / 5.2 ≈ 211.5. For curIndex 6, (6 - 3.8) * 211.5 ≈ 465.4, so scrollValue ≈ 0.42.
				float layerSize = dragPanel.GetDraggablePanelSize().x;
				int layerCount = activedJSLayer.GetAllWidgetCount() - 1;
				int curIndex = activedJSLayer.getCurrentWidgetIndex();
								
				float wide = layerSize - 734;
				float surePerLayer = wide / (layerCount - 4.8f);
				float curWide = (curIndex - 3.8f) * surePerLayer;
				
				// Indexes 0 to 3 give a negative offset; clamping it keeps the bar at the start
				// for them.
				if(curWide < 0)
				{
					curWide = 0;
				}
				
				scrollBar.scrollValue = curWide / wide;
				
				return ;
			}
			
			// Uses the same formula as layer 0, but reads ItemPanel1 and writes Scroll Bar1.
			if(layerIndex == 1)
			{
				if(dragPanel1 == null || scrollBar1 == null)
				{
					return ;
				}
				
				float layerSize = dragPanel1.GetDraggablePanelSize().x;
				int layerCount = activedJSLayer.GetAllWidgetCount() - 1;
				int curIndex = activedJSLayer.getCurrentWidgetIndex();
								
				float wide = layerSize - 734;
				float surePerLayer = wide / (layerCount - 4.8f);
				float curWide = (curIndex - 3.8f) * surePerLayer;
				
				if(curWide < 0)
				{
					curWide = 0;
				}
				
				scrollBar1.scrollValue = curWide / wide;
				
				return ;
			}
		}
	}
}
