/*
 * Builds a joystick grid over the OnSearchTankItem entries under the "GXPanel" child. OnEnable
 * hands the panel to ResearchUIPanel, which focuses it. OnFocus clears all widgets and isInit, and
 * Update then calls SetValue on the next frame. SetValue groups the sorted entries into rows by
 * whole-number local y, one layer per row, and only then calls the base focus. No focus position
 * is kept between rebuilds.
 */
using UnityEngine;
using System.Collections.Generic;
using TankUnity;
using System;
namespace JoyStick.Function
{
	public class GXPanel:JSPanel
	{
		private bool isInit=false;
		
		private UIDraggablePanel dragPanel;
	    private UIScrollBar scroll;
		
		public GXPanel(){}
		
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
			GameObject trans=gameObject.transform.FindChild("GXPanel").gameObject;
			Component[] rs=trans.gameObject.GetComponentsInChildren(typeof(OnSearchTankItem));
			Array.Sort(rs,new GameObjectTankSort());
			// Consecutive items with equal whole-number y form one row; the rows are added last
			// group first, so the last group becomes layer 0.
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
				comps.Add(com);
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
			isInit=true;
			// The base focus runs only after the layers exist, so it sees the freshly built grid.
			base.OnFocus();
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
		}
		
		public override void OnFocus ()
		{
			if(dragPanel==null)
			{
				dragPanel=gameObject.transform.FindChild("GXPanel").gameObject.GetComponent<UIDraggablePanel>();
				scroll=gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
				setType(1);
			}
			// Widgets are cleared on every focus, before SetValue adds layers again, so each
			// rebuild starts from an empty panel.
			RemoveAllWidget();
			isInit=false;
			base.OnFocus();
		}
	}
}
