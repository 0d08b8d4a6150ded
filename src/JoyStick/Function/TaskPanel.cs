/*
 * Runs two levels of joystick navigation over a task list. SetTankItems builds one layer of
 * TaskItem rows sorted by name; it does nothing until OnFocus has found the drag panel. Pressing a
 * row calls SetSecondLayer, which builds a private list of layers for that task and sets second.
 * While second is set, OnAxis and OnButton drive those layers themselves instead of the base
 * class. B leaves that level. Each level has its own scroll-sync method.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using TankUnity;

namespace JoyStick.Function
{
	public class TaskPanel:JSPanel
	{
		private UIDraggablePanel dragPanel;
	    private UIScrollBar scroll;
		private UIDraggablePanel dragPanelItem;
	    private UIScrollBar scrollItem;
		/// <summary>
		/// True while a task's inner layers are open; it decides whether input goes to those layers
		/// or to the base class.
		/// </summary>
		private bool second=false;
		/// <summary>
		/// Holds one or two layers: the award-claim button first when it is active, then the award
		/// items.
		/// </summary>
		private List<JSLayer> SecondLayer;
		private JSLayer CurrentSecondLayer;
		/// <summary>
		/// Index into SecondLayer of the focused layer; with two layers, 0 is the claim button and
		/// 1 is the items.
		/// </summary>
		private int SecondCurIndex;
		public TaskPanel(){}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				UnityEngine.Object.Destroy(this);
				return;
			}
		}
		
		public override void OnFocus ()
		{
			if(dragPanel==null)
			{
				dragPanel=gameObject.transform.FindChild("Center/Content/TaskItem").gameObject.GetComponent<UIDraggablePanel>();
				scroll=gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
				SetCancelButton(typeof(OnClickTaskClose));
			}
			
			base.OnFocus();
		}
		
		public void SetTankItems()
		{
			if(dragPanel==null)
				return;
			this.RemoveAllWidget();
			Component[] rs=dragPanel.GetComponentsInChildren(typeof(TaskItem));
			JSLayer layer=AddLayer();
			Array.Sort(rs,new GameObjectNameSort());
			foreach(Component com in rs)
			{
				JSButton b1=new JSButton(com.gameObject);
				Debug.Log(com.gameObject.name);
				TaskItem item=com.gameObject.GetComponent<TaskItem>();
				// The highlight shrinks and shifts with the row's tRow; e.g. tRow 2 gives size
				// (780, 198, 0) and offset (132, 10, -3).
				b1.InitHoverSprite("BTN_Hover1",new Vector3(820,238-item.tRow*20,0),new Vector3(112,-10+item.tRow*10,-3));
				// Clicking a task opens its inner layers rather than acting at once.
				b1.onClick=SetSecondLayer;
				layer.AddWidget(b1);
			}
			base.OnFocus();
			
		}
		
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			if(axis==Axis.DPAD)
			{
				if(second)
				{
					// With two layers, any vertical push toggles between the claim button and the
					// item row, and the item scroll is synced only when landing on the items.
					if(SecondLayer.Count==2)
					{
						if(vertical>=0.6f || vertical<=-0.6f)
						{
							CurrentSecondLayer.OnLostFocus();
							if(SecondCurIndex==0)
							{
							CurrentSecondLayer=SecondLayer[1];
							SecondCurIndex=1;
							}
							else
							{
								CurrentSecondLayer=SecondLayer[0];
								SecondCurIndex=0;
							}
							CurrentSecondLayer.OnFocus();
							if(SecondCurIndex==1)
								SetScrollBarItem();
						}
						else
						{
							// The claim layer has one button, so horizontal input there is
							// ignored.
							if(SecondCurIndex==0)//awardGet
								return;
							if(horizontal>=0.6f)
							{
								CurrentSecondLayer.MoveToNextWidget(1);
							}
							else if(horizontal<=-0.6f)
							{
								CurrentSecondLayer.MoveToNextWidget(-1);
							}
							SetScrollBarItem();
						}
					}
					else
					{
						// With one layer, both vertical and horizontal pushes step through the
						// award items.
						if(vertical>=0.6f || horizontal>=0.6f)
						{
							CurrentSecondLayer.MoveToNextWidget(1);
						}
						else if(vertical<=-0.6f || horizontal<=-0.6f)
						{
							CurrentSecondLayer.MoveToNextWidget(-1);
						}
						SetScrollBarItem();
					}
				}
				else
				{
					base.OnAxis(axis,horizontal,vertical);
					SetScrollBar();
				}
				
			}
			else if(axis==Axis.LEFT)
			{
				OnAxis(Axis.DPAD,horizontal,vertical);
			}
			else
			{
				if(dragPanel==null)
					return;
				
			   dragPanel.scrollWheelFactor=-0.25f;
			   dragPanel.Scroll(vertical);
			}
		}
		
		public override void OnButton (Button button)
		{
			if(second)
			{
				if(button==Button.B)
				{
					// B only clears the inner level and unfocuses its layer; the press is not
					// passed to the base class.
					second=false;
					CurrentSecondLayer.OnLostFocus();
				}
				else
				{
					CurrentSecondLayer.OnButton(button);
				}
			}
			else
			{
				base.OnButton(button);
			}
		}
		
		public void SetSecondLayer(JSWidget js)
		{
			second=true;
			JSButton parentButton=js as JSButton;
			if(SecondLayer==null)
				SecondLayer=new List<JSLayer>();
			else
				SecondLayer.Clear();
			// SecondLayer is cleared on every open, so layers from a previously opened task never
			// remain.
			GameObject awardGet=parentButton.GameObject.transform.FindChild("Title/GetAwardButton").gameObject;
			JSButton button;
			JSLayer layer;
			if( awardGet.activeInHierarchy)
			{
				layer=new JSLayer();
				button=new JSButton(awardGet);
				button.InitHoverSprite("BTN_Hover1",new Vector3(165,62,0),new Vector3(0,0,-1));
			    layer.AddWidget(button);
				SecondLayer.Add(layer);
			}
			// The item drag panel and scroll bar are taken from the clicked task, so
			// SetScrollBarItem always works on the open task's awards.
			dragPanelItem=parentButton.GameObject.transform.FindChild("Content/TaskAwardItem").gameObject.GetComponent<UIDraggablePanel>();
			scrollItem=parentButton.GameObject.transform.FindChild("Content/Scroll Bar").gameObject.GetComponent<UIScrollBar>();
			Component[] comps2=dragPanelItem.gameObject.GetComponentsInChildren(typeof(TaskAwardItem));
			Array.Sort(comps2,new GameObjectNameSort());
			layer=new JSLayer();
			foreach(Component com2 in comps2)
			{
				button=new JSButton(com2.gameObject);
				button.InitHoverSprite("BTN_Hover1",new Vector3(208,90,0),new Vector3(44,-44,-3));
				layer.AddWidget(button);
			}
			SecondLayer.Add(layer);
			// Focus starts on the first layer, which is the claim button when it exists and the
			// items otherwise.
			CurrentSecondLayer=SecondLayer[0];
			SecondCurIndex=0;
			CurrentSecondLayer.OnFocus();
		}
		
		/// <summary>
		/// Uses the item panel width minus 700 as the scrollable length, giving
		/// (index-2.4)/(count-3.4), clamped at 0. With three items or fewer it returns early; e.g.
		/// count 6: index 5 gives 1, and index 2 falls below zero and is clamped to 0.
		/// </summary>
		public void SetScrollBarItem()
		{
			if(scrollItem==null || dragPanelItem==null)
				return;
			if(CurrentSecondLayer.GetAllWidgetCount()<=3)
				return;
			float offset=dragPanelItem.GetDraggablePanelSize().x;
			int index=CurrentSecondLayer.getCurrentWidgetIndex();
			float lineoffset=offset-700;
			int count=CurrentSecondLayer.GetAllWidgetCount();
			float eachitemoffset=lineoffset/(count-3.4f);
			float now=(index-2.4f)*eachitemoffset;
			if(now<0)
				now=0;
			
			scrollItem.scrollValue=now/lineoffset;
		}
		
		/// <summary>
		/// Uses the task panel height minus 430 as the scrollable length, giving
		/// (index-0.35)/(count-1.35), clamped at 0. With two tasks or fewer it returns early; e.g.
		/// count 5: index 4 gives 3.65/3.65 = 1, and index 0 gives 0.
		/// </summary>
		public void SetScrollBar()
		{
			if(dragPanel==null || scroll==null)
				return;
			int count=activedJSLayer.GetAllWidgetCount();
			if(count<=2)
				return;
			float offset=dragPanel.GetDraggablePanelSize().y;
			int index=activedJSLayer.getCurrentWidgetIndex();
			float lineoffset=offset-430;
			float eachitemoffset=lineoffset/(count-1.35f);
			float now=(index-0.35f)*eachitemoffset;
			if(now<0)
				now=0;
			scroll.scrollValue=now/lineoffset;
		}
	}
}
