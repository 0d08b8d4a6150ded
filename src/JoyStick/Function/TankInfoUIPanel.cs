/*
 * Builds joystick navigation over the warehouse tank list. OnFocus finds the drag panel and scroll
 * bar once and clears isInit, and Update then calls SetValue. Layer 0 holds the sorted
 * OnClickCangKuTankItem entries, and the widget saved on the last A press is restored. A second
 * layer holds the sell button when it is active. Moving on layer 0 keeps the horizontal scroll bar
 * in step; OnLostFocus clears all widgets.
 */
using UnityEngine;
using System;
using TankUnity;

namespace JoyStick.Function
{
	public class TankInfoUIPanel:JSPanel
	{
		private bool isInit=false;
		private UIDraggablePanel dragPanel;
	    private UIScrollBar scroll;
		/// <summary>
		/// Widget index saved on the last A press; SetValue reselects it after a rebuild.
		/// </summary>
		private int laseforce;
		public TankInfoUIPanel(){}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				UnityEngine.Object.Destroy(this);
				return;
			}
			
		}
		void Update()
		{
			if(!isInit)
				SetValue();
		}
		
		public void SetValue()
		{
			Component[] comps=dragPanel.gameObject.GetComponentsInChildren(typeof(OnClickCangKuTankItem));
			Array.Sort(comps,new GameObjectTankSort());
			JSLayer layer=AddLayer();
			foreach(Component com2 in comps)
			{
				JSButton b1=new JSButton(com2.gameObject);
				b1.InitHoverSprite("BTN_Hover1",new Vector3(198,96,0),new Vector3(88,-40,-5));
				layer.AddWidget(b1);
			}
			isInit=true;
			// The list layer is activated before the sell layer is added, so focus starts on the
			// tank list.
			SetActivedJSLayer(0);
			activedJSLayer.SetActiveWidget(laseforce);
			// The sell layer is added, and type 1 set, only when the sell button is active;
			// otherwise the panel uses type 2.
			if(gameObject.transform.FindChild("CenterAnchor/Left/LeftBase/TankSell/SellButton").gameObject.activeInHierarchy)
			{
				JSLayer sellLayer=AddLayer();
				sellLayer.AddButton(typeof(OnClickResearchSellTank)).InitHoverSprite("BTN_Hover1",new Vector3(90,60,0),new Vector3(0,0,-5));
				setType(1);
			}
			else
			{
				setType(2);
			}
		}
		
		public override void OnButton (Button button)
		{
			if(button==Button.A)
			{
				laseforce=activedJSLayer.getCurrentWidgetIndex();
			}
			base.OnButton (button);
		}
		
		public override void OnFocus ()
		{
			if(dragPanel==null)
			{
				// The paths are resolved only once; later focuses just clear isInit to force a
				// rebuild.
				dragPanel=gameObject.transform.FindChild("CenterAnchor/Bottom/FightTank/CangkuBase/CangkuBasePanel").gameObject.GetComponent<UIDraggablePanel>();
				scroll=gameObject.transform.FindChild("CenterAnchor/Bottom/FightTank/CangkuBase/Scroll Bar").gameObject.GetComponent<UIScrollBar>();
				SetCancelButton(typeof(OnClickTankInfoClose));
			}
			isInit=false;
			base.OnFocus();
		}
		
		public override void OnLostFocus ()
		{
			RemoveAllWidget();
			base.OnLostFocus ();
		}
		
		/// <summary>
		/// Uses the drag panel width minus 790 as the scrollable length, giving a scroll value of
		/// (index-3.1)/(count-4.1). The last widget always gives 1; e.g. count 9, index 8 gives
		/// 4.9/4.9 = 1.
		/// </summary>
		public void SetScrollBar()
		{
			if(activedJSLayer==null)
				return;
			float offset=dragPanel.GetDraggablePanelSize().x;
			int count=activedJSLayer.GetAllWidgetCount();
			int index=activedJSLayer.getCurrentWidgetIndex();
			float lineoffset=offset-790;
			float eachitemoffset=lineoffset/(count-4.1f);
			float now=(activedJSLayer.getCurrentWidgetIndex()-3.1f)*eachitemoffset;
			scroll.scrollValue=now/lineoffset;
		}
		
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			base.OnAxis (axis, horizontal, vertical);
			// The scroll bar is updated only while the tank list, layer 0, is active.
			if(GetCurrentLayerIndex()==0)
				SetScrollBar();
		}
	}
	
}
