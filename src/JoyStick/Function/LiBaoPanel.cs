/*
 * Gives controller navigation to a gift pack panel. OnFocus does a one-time setup of the scroll
 * panel, scroll bar and close button. SetValue then adds a Buy button layer, followed by the pack
 * items sorted by name. Fewer than three items go on one row; otherwise they are laid out in rows
 * of three. Strong vertical D-pad moves resync the scroll bar from the current row, other axes
 * scroll the list directly, and disabling the panel clears the widgets.
 */
using UnityEngine;
using JoyStick.Depot;
using System;

namespace JoyStick.Function
{
	public class LiBaopanel : JSPanel
	{
		bool isInit = false;
		UIDraggablePanel dragPanel = null;
		UIScrollBar scrollBar = null;
		
		public LiBaopanel ()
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
			// isInit keeps the lookups and the cancel widget from being set up again on later
			// focuses.
			if(!isInit)
			{
				dragPanel = gameObject.transform.FindChild("SubPanel").gameObject.GetComponent<UIDraggablePanel>();
				scrollBar = gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
				
				JSButton closeButton = new JSButton(gameObject.transform.FindChild("CloseButton").gameObject);
				SetCancelWidget(closeButton);
				
				isInit = true;
			}
			base.OnFocus ();
		}
		
		public void SetValue()
		{
			JSLayer selectLayer = AddLayer();
			JSButton but = null;
			
			but = new JSButton(gameObject.transform.FindChild("Buy").gameObject);
			but.InitHoverSprite("BTN_Hover1", new Vector3(200, 75,0), new Vector3(0, 0, -5.0f));
			
			selectLayer.AddWidget(but);
			
			Component[] aceptButtons = dragPanel.gameObject.GetComponentsInChildren<TankUnity.ShopLibaoItem>();
			Array.Sort(aceptButtons, new GameObjectNameSort());
			
			// With fewer than three items, they all go on one row, followed by a setType(1) call.
			if(aceptButtons.Length < 3)
			{
				JSLayer layer = AddLayer();
				foreach(Component com in aceptButtons)
				{
					but = new JSButton(com.gameObject);
					but.InitHoverSprite("BTN_Hover1", new Vector3(200, 145,0), new Vector3(-4, -80,-1));
					layer.AddWidget(but);				
				}			
				setType(1);
			}
			else
			{
				JSLayer layer = null;
				JSButton sasada = null;
				int lineShow = 0;
				// lineShow counts the items in the current row, and a new layer starts at 0 and at
				// every multiple of 3. Example: 7 items make rows of 3, 3 and 1, which become
				// layers 1, 2 and 3 after the Buy layer 0.
				for(int j = 0;j < aceptButtons.Length;j++)
				{
					if(lineShow == 0 || lineShow % 3 == 0)
					{
						lineShow = 0;
						layer = AddLayer();
						 
						sasada = new JSButton(aceptButtons[j].gameObject);
						sasada.InitHoverSprite("BTN_Hover1", new Vector3(200, 145,0), new Vector3(-4, -80,-1));
						layer.AddWidget(sasada);						
						
					}
					else
					{
						sasada = new JSButton(aceptButtons[j].gameObject);
						sasada.InitHoverSprite("BTN_Hover1", new Vector3(200, 145,0), new Vector3(-4, -80,-1));
						layer.AddWidget(sasada);						
					}			
					lineShow ++;
				}
			}
			
			base.OnFocus ();			
		}
        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }
		
		public override void OnDisable ()
		{
			RemoveAllWidget();
			
			base.OnDisable ();
		}

		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{			
			if(axis == Axis.DPAD)
			{
				// Only vertical pushes of at least 0.6 in either direction resync the scroll bar.
				if(vertical >= 0.6f || vertical <= -0.6f)
				{
					base.OnAxis (axis, horizontal, vertical);
					SetScrollBar();

				}
				else
				{
					base.OnAxis (axis, horizontal, vertical);
				}
			}
			else if(axis == Axis.LEFT)
			{
				OnAxis (Axis.DPAD, horizontal, vertical);
			}
			else
			{				
				
				if(dragPanel == null)
				{
					return ;
				}

				
				// Non-D-pad, non-left axes scroll by their vertical value at factor -0.25.
				dragPanel.scrollWheelFactor = -0.25f;
				dragPanel.Scroll(vertical);
			}
		}
		
		public void SetScrollBar()
		{
			
			if(dragPanel == null || scrollBar == null)
			{
				return ;
			}
			
			// The bar is left alone while on the Buy row, or when there are three or fewer layers
			// in all.
			if(GetCurrentLayerIndex() == 0 || GetAllLayerCount() <= 3)
			{
				return ;
			}

			// Example: height 930 and 5 layers give layerCount 4 and wide 600, so surePerLayer is
			// 600 / 2 = 300. curIndex 1 gives 0, curIndex 2 gives 0.5, and curIndex 3 gives 1.0.
			float layerSize = dragPanel.GetDraggablePanelSize().y;
			int layerCount = GetAllLayerCount() - 1;
			int curIndex = GetCurrentLayerIndex();
							
			float wide = layerSize - 330;
			float surePerLayer = wide / (layerCount - 2f);
			float curWide = (curIndex - 1f) * surePerLayer;
			
			if(curWide < 0)
			{
				curWide = 0;
			}
			
			scrollBar.scrollValue = curWide / wide;
			
			return ;
			
		}
	}
}
