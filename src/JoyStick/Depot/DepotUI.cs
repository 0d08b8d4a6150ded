/*
 * Maps the main depot screen's buttons to gamepad controls. The first focus binds fixed screen
 * buttons to X, LT, LB, RB and Y, then adds six layers in this order: top bar (0), top-right icons
 * (1), MemberQuick (2), repair (3), bottom icons (4), and NewChat with MoShiPlay (5).
 * SetShouChongHidden, SetRepair, SetPeiJian and SetTeam later adjust these layers by index or
 * count, so they depend on that build order. GetButton limits lookups to active objects under the
 * main UI panel.
 */
namespace JoyStick.Depot
{
	using UnityEngine;
	
	public class DepotUI : JSPanel
	{
		void Awake()
		{
			if (!JSHub.sEnableJs)
				Destroy (this);
			
			// Destroy(this) does not end Awake, so this reset runs whether or not joystick support
			// is enabled.
			JSHub.sInArean = false;
		}

		/// <summary>
		/// Resolves a path under MainUIPanel and returns null for missing or inactive objects. Each
		/// caller's null check therefore also skips hidden buttons.
		/// </summary>
		GameObject GetButton(string name)
		{
			string root = "UI Root (2D)/Camera/MainUI/MainUIPanel/";;
			GameObject obj = GameObject.Find(root+name);
			if(obj != null && obj.activeInHierarchy)
			{
				return obj;
			}
			
			return null;
		}

		/// <summary>
		/// Left empty, so the base OnDisable is not called.
		/// </summary>
		public override void OnDisable ()
		{
		}

		public override void OnFocus()
		{
			// Runs once per component instance. The widgets persist across focus changes, and
			// later changes go through the Set methods.
			if(!bInitControl)
			{
				bInitControl = true;
				GameObject obj = null;
				JSButton jsBtn = null;
				
				obj = GetButton("BottomAnchor/ButtomOffset/PanelPlay");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					SetXWidget(jsBtn);
				}
				
				obj = GetButton("LeftAnchor/LeftOffset/Image Button");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					SetLTWidget(jsBtn);
				}
				
				obj = GetButton("CenterAnchor/CenterOffset/LeftB");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					SetLBWidget(jsBtn);
				}
				
				obj = GetButton("CenterAnchor/CenterOffset/RightB");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					SetRBWidget(jsBtn);
				}

				obj = GetButton("BottomRightAnchor/RightObject/BottomRightOffset/Function");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					SetYWidget(jsBtn);
					// Pressing the Y-bound Function button runs AddHub.
					jsBtn.onClick = AddHub;
				}

		        // Layer 0 holds the top-bar buttons. Each button has its own hover size and
		        // offset.
		        JSLayer layer = AddLayer();

				obj = GetButton("TopLeftAnchor/LeftOffset/Function");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(220,80,0),new Vector3(-34,2,-1));
					layer.AddWidget(jsBtn);
				}

				obj = GetButton("TopLeftAnchor/LeftOffset/Oil");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(220,80,0),new Vector3(0,2,-1));
					layer.AddWidget(jsBtn);
				}

				obj = GetButton("TopRightAnchor/RightOffset/Gold");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(240,80,0),new Vector3(0,2,-1));
					layer.AddWidget(jsBtn);
				}
				
				obj = GetButton("TopRightAnchor/RightOffset/Message");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(110,80,0),new Vector3(0,2,-1));
					layer.AddWidget(jsBtn);
				}
				
				obj = GetButton("TopRightAnchor/RightOffset/Setting");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(108,84,0),new Vector3(0,2,-1));
					layer.AddWidget(jsBtn);
				}
				         
		        // Layer 1 holds the top-right icons. SetShouChongHidden removes index 0 here,
		        // which is ShouChongObject only if that object was active when the layer was
		        // built.
		        JSLayer layer2 = AddLayer();
				obj = GetButton("TopRightAnchor/RightOffset/ShouChongObject");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(144,116,0),new Vector3(20,-4,-1));
					layer2.AddWidget(jsBtn);
				}

				obj = GetButton("TopRightAnchor/RightOffset/ZhouKa");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(144,116,0),new Vector3(20,-4,-1));
					layer2.AddWidget(jsBtn);
				}
				
				obj = GetButton("TopRightAnchor/RightOffset/LuckObject");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(144,116,0),new Vector3(20,-4,-1));
					layer2.AddWidget(jsBtn);
				}

		        obj = GetButton("TopRightAnchor/RightOffset/LiBaoObject");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(144,116,0),new Vector3(20,-4,-1));
					layer2.AddWidget(jsBtn);
				}

				obj = GetButton("TopRightAnchor/RightOffset/TeamLeagueBtn");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(144,116,0),new Vector3(0,-4,-1));
					layer2.AddWidget(jsBtn);
				}

				obj = GetButton("TopRightAnchor/RightOffset/HuoDongObject");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(144,116,0),new Vector3(20,-4,-1));
					layer2.AddWidget(jsBtn);
				}

				// Layer 2 holds only MemberQuick.
				JSLayer layer3 = AddLayer();
				obj = GetButton("TopRightAnchor/RightOffset/MemberQuick");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(260,100,0),new Vector3(-120,14,-1));
					layer3.AddWidget(jsBtn);
				}
				// Layer 3 is added even when RepairUIBtn is missing, so the count is six after the
				// first build. SetRepair relies on that count.
				JSLayer layer4 = AddLayer();
				// 初始化修理
				obj = GameObject.Find("UI Root (2D)/Camera/RepairUIBtn");
				// The repair button lives outside MainUIPanel, so it is looked up directly rather
				// than through GetButton.
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.onOK += OnRepairBtn;
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(100,100,0),new Vector3(0,0,-1));
					layer4.AddWidget(jsBtn);
				}
				
				// Layer 4 holds the bottom icons. With all four active, Unit_Icons sits at index
				// 2, which is the slot SetPeiJian removes or re-inserts.
				JSLayer bottomlayer = AddLayer();
				
				obj = GetButton("LeftBottomAnchor/LeftBottomOffset/MsgPopButton");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(86,90,0),new Vector3(0,0,-1));
					bottomlayer.AddWidget(jsBtn);
				}
				
				obj = GetButton("LeftBottomAnchor/LeftBottomOffset/TaskObject");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(86,90,0),new Vector3(0,0,-1));
					bottomlayer.AddWidget(jsBtn);
				}

				obj = GetButton("CenterAnchor/CenterOffset/Unit_Icons/Tank_Units/Image Button");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(240,80,0),new Vector3(80,0,-1));
					bottomlayer.AddWidget(jsBtn);
				}

				obj = GetButton("CenterAnchor/CenterOffset/Unit_ZBs/Tank_Units/Image Button");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(240,80,0),new Vector3(80,0,-1));
					bottomlayer.AddWidget(jsBtn);
				}
				// Layer 5 is the last layer, and SetTeam clears and refills it.
				JSLayer bottomlayer1 = AddLayer();
				
				obj = GetButton("LeftBottomAnchor/LeftBottomOffset/NewChat");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(400,180,0),new Vector3(190,90,-0.5f));
					bottomlayer1.AddWidget(jsBtn);
				}
				   
		        obj = GetButton("BottomAnchor/ButtomOffset/MoShiPlay");
				if(obj != null)
				{
					jsBtn = new JSButton(obj.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(90,90,0),new Vector3(0,0,-1));
					bottomlayer1.AddWidget(jsBtn);
				}
				setType(1);
			}
			 
			base.OnFocus();
		}

		void OnRepairBtn(JSWidget widget)
		{
		}
		
		/// <summary>
		/// Adds JFunUI to the main panel when GetComponent finds none. Later presses call OnEnable
		/// on the existing component instead of adding a second one. The string forms of
		/// GetComponent and AddComponent resolve the type by name.
		/// </summary>
		void AddHub(JSButton jsb)
		{
			GameObject go = GameObject.Find("UI Root (2D)/Camera/MainUI/MainUIPanel");
			
			JSPanel fun = go.GetComponent("JFunUI") as JSPanel;
			if (fun == null) 
			{
				go.AddComponent("JFunUI");
			}
			else
			{
				fun.OnEnable();
			}
		}
		
		/// <summary>
		/// Assumes layer 1 exists and holds at least one widget.
		/// </summary>
		public void SetShouChongHidden()
		{
			JSLayer layer2 = GetLayerByIndex(1);
			layer2.RemoveWidgetByIndex(0);
		}

		/// <summary>
		/// Uses the layer count to tell whether the repair layer exists. With six layers, showing
		/// rebuilds layer 3 in place; with five, showing inserts a new layer at index 3. Hiding
		/// removes layer 3 only when there are six, and any other count leaves the layers
		/// unchanged. A re-added button has no hover sprite.
		/// </summary>
		public void SetRepair(bool show)
		{
			if(show)
			{
				int cnt = GetAllLayerCount();
				if(cnt == 6)
				{
					JSLayer layer4 = GetLayerByIndex(3);
					layer4.RemoveAllWidget();
					
					
					GameObject obj = GameObject.Find("UI Root (2D)/Camera/RepairUIBtn");
					if(obj != null && obj.activeInHierarchy)
					{
						JSButton jsBtn = new JSButton(obj.gameObject);
						layer4.AddWidget(jsBtn);
					}
				}
				else if(cnt == 5)
				{
					JSLayer layer4 = AddLayerInsert(3);
					GameObject obj = GameObject.Find("UI Root (2D)/Camera/RepairUIBtn");
					if(obj != null && obj.activeInHierarchy)
					{
						JSButton jsBtn = new JSButton(obj.gameObject);
						layer4.AddWidget(jsBtn);
					}
				}
			}
			else
			{
				int cnt = GetAllLayerCount ();
				if(cnt == 6)
				{
					RemoveLayerByIndex (3);
				}
			}
		}

		/// <summary>
		/// Works on the second-to-last layer, which is the bottom icons. With four widgets, it
		/// removes index 2 if Unit_Icons is now hidden. With any other count, it inserts a visible
		/// Unit_Icons at index 2 directly into the widget list, bypassing AddWidget. For example,
		/// with MsgPopButton, TaskObject and Unit_ZBs present, the inserted button lands between
		/// TaskObject and Unit_ZBs.
		/// </summary>
		public void SetPeiJian()
		{
			JSLayer layer3 = GetLayerByIndex(GetAllLayerCount()-2);
			if(layer3.GetAllWidgetCount() == 4)
			{
				GameObject obj = GetButton("CenterAnchor/CenterOffset/Unit_Icons/Tank_Units/Image Button");
				if(obj == null && layer3.GetAllWidgetCount() == 4)
				{
					layer3.RemoveWidgetByIndex(2);
				}
			}
			else
			{
				GameObject obj = GetButton("CenterAnchor/CenterOffset/Unit_Icons/Tank_Units/Image Button");
				if(obj != null)
				{
					layer3.GetAllWidget().Insert(2, new JSButton(obj.gameObject));
				}
			}
		}
	
		/// <summary>
		/// Refills the last layer with NewChat and MoShiPlay without hover sprites. It then
		/// restyles ViewTeam and binds it to X.
		/// </summary>
		public void SetTeam()
		{
			JSLayer layer330 = GetLayerByIndex(GetAllLayerCount()-1);
			layer330.RemoveAllWidget();
			GameObject obj = GetButton("LeftBottomAnchor/LeftBottomOffset/NewChat");
			JSButton jsBtn;
			if(obj != null)
			{
				jsBtn = new JSButton(obj.gameObject);
				layer330.AddWidget(jsBtn);
			}
			obj = GetButton("BottomAnchor/ButtomOffset/MoShiPlay");
			if(obj != null)
			{
				jsBtn = new JSButton(obj.gameObject);
				layer330.AddWidget(jsBtn);
			}
			
			obj = GetButton("BottomAnchor/ButtomOffset/ViewTeam");
			if(obj != null)
			{
				UIImageButton imgBtn = obj.GetComponent<UIImageButton>();
				imgBtn.pressedSprite = "team_press";
				imgBtn.hoverSprite = "team_press";
				imgBtn.normalSprite = "team";
				imgBtn.disabledSprite = "team";
				UISprite imgBtn2 = obj.GetComponentInChildren<UISprite>();
				// Loads the JoyStickAltas atlas from Resources so the team sprite names resolve.
				// Requires a UIImageButton on ViewTeam and a UISprite among its children.
				imgBtn2.atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickAltas", typeof(UIAtlas));
				imgBtn2.spriteName = "team";
				jsBtn = new JSButton(obj.gameObject);
				SetXWidget(jsBtn);
			}
			// PanelPlay is passed to SetXWidget after ViewTeam, so when both are active, PanelPlay
			// is the last one set.
			obj = GetButton("BottomAnchor/ButtomOffset/PanelPlay");
			if(obj != null)
			{
				jsBtn = new JSButton(obj.gameObject);
				SetXWidget(jsBtn);
			}
		}
		
		/// <summary>
		/// Set on the first focus and never reset in this class.
		/// </summary>
		bool bInitControl=false;
	}
}
