/*
 * Builds a joystick grid over the OnSearchTankItem entries under the "DPanel" child and keeps the
 * scroll bar in step with the focused entry. Entries are sorted and split into rows by their
 * whole-number local y, and each row becomes one layer. OnEnable hands the panel to
 * ResearchUIPanel, which focuses it. OnFocus clears isInit, so Update rebuilds the grid on the
 * next frame. Pressing A stores the row and column so the rebuild can restore them. OnDisable
 * clears the widgets and resets the stored position to 0.
 */
using UnityEngine;
using TankUnity;
using System.Collections.Generic;
using System;

namespace JoyStick.Function
{
	public class CommonPanel:JSPanel
	{
		private bool isInit=false;
		private JSTab jsTab;
		private UIDraggablePanel dragPanel;
		private UIScrollBar scroll;
		/// <summary>
		/// Row and column captured on the last A press; SetValue restores both after each rebuild.
		/// </summary>
		private int layerIndex;
		private int lastforce;
		
		public CommonPanel(){}
		
		void Awake()
		{
			// When joystick support is off in JSHub, the component destroys itself so none of its
			// handlers run.
			if(!JSHub.sEnableJs)
			{
				UnityEngine.Object.Destroy(this);
				return;
			}
		}
		
		void Update()
		{
			// SetValue sets isInit, so the grid is built once per focus, one frame after OnFocus
			// clears the flag.
			if(!isInit)
				SetValue();
		}
		
		public void SetValue()
		{
			GameObject trans=gameObject.transform.FindChild("DPanel").gameObject;
			Component[] rs=trans.gameObject.GetComponentsInChildren(typeof(OnSearchTankItem));
			// After sorting, consecutive items with the same whole-number local y share a row, and
			// any change in y starts a new row; e.g. y values 0, 0, -110 in sorted order give rows
			// {0, 0} and {-110}.
			Array.Sort(rs,new GameObjectTankSort());
			if(rs.Length>0)
			{
				TankUnity.OnSearchTankItem item=rs[0] as TankUnity.OnSearchTankItem;
				int or=(int)item.gameObject.transform.localPosition.y;
				List<List<Component>> comps=new List<List<Component>>();
				List<Component> com=new List<Component>();
				com.Add(item);
				for(int p=1;p<rs.Length;p++)
				{
					TankUnity.OnSearchTankItem it=rs[p] as TankUnity.OnSearchTankItem;
					if((int)it.gameObject.transform.localPosition.y!=or)
					{
						comps.Add(com);
						com=new List<Component>();
						com.Add(it);
						or=(int)it.gameObject.transform.localPosition.y;
					}
					else
					{
						com.Add(it);
					}
				}
				// The row still open when the loop ends is added here, so the final group is not
				// lost.
				comps.Add(com);
				RemoveAllWidget();
				// Rows are added in reverse, so the last group formed becomes layer 0.
				for(int i=comps.Count-1;i>=0;i--)
				{
					JSLayer layer=AddLayer();
					List<Component> cp=comps[i];
					foreach(Component com2 in cp)
					{
						JSButton b1=new JSButton(com2.gameObject);
						b1.InitHoverSprite("BTN_Hover1",new Vector3(180,104,0),new Vector3(75.38f,-39,0));
						layer.AddWidget(b1);
					}
				}

			}
			// The saved position is restored even when no items were found.
			isInit=true;
			SetActivedJSLayer(layerIndex);
			activedJSLayer.SetActiveWidget(lastforce);
			
		}
		
		public override void OnEnable ()
		{
			ResearchUIPanel uipanel=(ResearchUIPanel)FindObjectOfType(typeof(ResearchUIPanel));
			if(uipanel!=null)
			{
				uipanel.SetActivedPanel(this);
			}
		}
		
		public override void OnDisable ()
		{
			RemoveAllWidget();
			layerIndex=0;
			lastforce=0;
		}
		
		public override void OnFocus ()
		{
			if(dragPanel==null)
			{
				dragPanel=gameObject.transform.FindChild("DPanel").gameObject.GetComponent<UIDraggablePanel>();
				scroll=gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
				setType(1);
			}
			// Clearing the flag makes the next Update call SetValue, which rebuilds the layers
			// from the current children.
			isInit=false;
			base.OnFocus();
		}
		
		/// <summary>
		/// Turns the focused widget index into a 0..1 scroll value, using the panel height minus
		/// 500 as the scrollable length. For layers above 2 with more than four widgets, it works
		/// out to (index-3)/(count-4), so the last widget always gives 1; e.g. count 6, index 5
		/// gives 1 and index 3 gives 0. In the other branch it reduces to (index-count+3)/2; e.g.
		/// count 3, index 2 gives 1 and index 1 gives 0.5.
		/// </summary>
		public void SetScrollBar()
		{
			if(GetCurrentLayerIndex()>2)
			{
				if(activedJSLayer.GetAllWidgetCount()>4)
				{
					float offset=dragPanel.GetDraggablePanelSize().y;
					int count=activedJSLayer.GetAllWidgetCount();
					int index=activedJSLayer.getCurrentWidgetIndex();
					float lineoffset=offset-500;
					float eachitemoffset=lineoffset/(count-4);
					float now=(activedJSLayer.getCurrentWidgetIndex()-3)*eachitemoffset;
					scroll.scrollValue=now/lineoffset;
				}
				else
				{
					scroll.scrollValue=0;
				}
				
			}
			else
			{
				float offset=dragPanel.GetDraggablePanelSize().y;
				int count=activedJSLayer.GetAllWidgetCount();
				int index=activedJSLayer.getCurrentWidgetIndex();
				int startIndex=count-2;
				float lineoffset=offset-500;
				float eachitemoffset=lineoffset/(count-startIndex);
				float now=(activedJSLayer.getCurrentWidgetIndex()-startIndex+1)*eachitemoffset;
				scroll.scrollValue=now/lineoffset;
			}
			
		}
		
		public override void OnButton (Button button)
		{
			if(button==Button.A)
			{
				// The position is saved on A, before the base class handles the press, so the next
				// rebuild can put focus back on the same widget.
				layerIndex=GetCurrentLayerIndex();
				lastforce=activedJSLayer.getCurrentWidgetIndex();
			}
			base.OnButton (button);
		}
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			if(axis==Axis.DPAD)
			{
				// A 0.6 dead zone applies, and horizontal input is checked before vertical, so a
				// diagonal press moves within the row.
				if(horizontal>=0.6f)
				{
					activedJSLayer.MoveToNextWidget(1);
				}
				else if(horizontal<=-0.6f)
				{
					activedJSLayer.MoveToNextWidget(-1);
				}
				else if(vertical<=-0.6f)
				{
					// Row and column are read before MoveToNextLayer changes the active layer. The
					// new column is 0, the same, or shifted by one, depending on the row being
					// left.
					int currentindex=GetCurrentLayerIndex();
					int currentcount=activedJSLayer.getCurrentWidgetIndex();
					MoveToNextLayer(-1);
					if(currentindex==0 || currentindex==3)
						activedJSLayer.SetActiveWidget(0);
					else if(currentindex==4)
						activedJSLayer.SetActiveWidget(currentcount);
					else
						activedJSLayer.SetActiveWidget(currentcount+1);
				}
				else if(vertical>=0.6f)
				{
					int currentindex=GetCurrentLayerIndex();
					int currentcount=activedJSLayer.getCurrentWidgetIndex();
					MoveToNextLayer(1);
					if(currentindex==2 || currentindex==4 )
						activedJSLayer.SetActiveWidget(0);
					else if(currentindex==3)
						activedJSLayer.SetActiveWidget(currentcount);
					else
						activedJSLayer.SetActiveWidget(currentcount-1);
				}
				SetScrollBar();
			}
			else if(axis==Axis.LEFT)
			{
				// The left stick reuses the D-pad handling.
				OnAxis(Axis.DPAD,horizontal,vertical);
			}
			else
			{
				if(dragPanel==null)
					return;
				
			   // Any other axis scrolls the drag panel directly by the horizontal value, with the
			   // wheel factor set to -0.25 before each scroll.
			   dragPanel.scrollWheelFactor=-0.25f;
			   dragPanel.Scroll(horizontal);
			}
			
		}
	}
}
