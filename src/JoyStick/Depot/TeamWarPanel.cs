/*
 * Drives the four-tab team war panel from a controller and can pass input on to a sub-panel.
 * OnFocus builds a tab from four buttons found by scene path and selects jsTableIndex. LB and RB
 * move that static index with wraparound, so the chosen tab is kept when the panel is rebuilt.
 * SetActivedPanel lets another panel take over input: while currentPanel is set, axes and other
 * buttons go to it. BController decides whether LB, RB and B go to that sub-panel or are handled
 * here.
 */
using UnityEngine;
using JoyStick.Function;

namespace JoyStick.Depot
{
	public  class TeamWarPanel : JSPanel
	{
		JSPanel currentPanel = null;
		private string rootPath = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/";
		/// <summary>
		/// Static, so it is shared by all instances and kept after the panel closes. It stays in 0
		/// to 3, one value per tab item.
		/// </summary>
		public static int jsTableIndex = 0;
		public bool BController = false;
		public TeamWarPanel()
		{
		}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				Destroy(this);
				return ;
			}
			
			// Adds RB and LB hint sprites at fixed positions on the right and left.
			JSUtil.AddSpriteToGM(gameObject, "RB_s", new Vector3(58, 97,0), new Vector3(445, 180, 0));
			JSUtil.AddSpriteToGM(gameObject, "LB_s", new Vector3(58, 97,0), new Vector3(-438, 180, 0));				
		}
		JSTab jsTable = null;
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
	
		}
		
		/// <summary>
		/// Returns null when the path finds nothing. Unlike AddButton, it skips the
		/// activeInHierarchy check and adds nothing to a layer; the result goes to the tab instead.
		/// </summary>
		private JSButton AddWidget (string name)
		{
			JSButton jsButton = null;
			string path= "UI Root (2D)/Camera/TeamWarPanel/RealPanel/ButtonObject/"+name;	
			GameObject go =GameObject.Find(path);
			if(go != null)
			{
				jsButton = new JSButton(go);
				BoxCollider boxcol= go.gameObject.GetComponent<BoxCollider>();
				if(null != boxcol)
				{
					jsButton.InitHoverSprite("BTN_Hover1", new Vector3(boxcol.size.x+20,boxcol.size.y+20,1), new Vector3(0, 0, -1.0f));
				}
			}
			return jsButton;
		}
		
		/// <summary>
		/// Adds the button only if it is active, and hooks its focus event to Focus.
		/// </summary>
		private JSButton AddButton(string name , JSLayer layer)
		{
			JSButton jsButton = null;
			string path = rootPath + "ButtonObject/" + name;
			GameObject go = GameObject.Find(path);
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.onFocus+=new JSWidget.Focus(Focus);
				layer.AddWidget(jsButton);
			}
			return jsButton;
		}
		
		public override void OnFocus ()
		{
			SetCancelButton(typeof(TankUnity.LeagueOnCloseBtn));
			jsTable = AddTab() as JSTab;
			jsTable.addItem(AddWidget("MyLeagueInfoPanel"));
			jsTable.addItem(AddWidget("MyLeague"));
			jsTable.addItem(AddWidget("LeagueTeam"));
			jsTable.addItem(AddWidget("SeniorPlayersPanel"));
			jsTable.SetDefault(jsTableIndex);
			
			base.OnFocus ();
		}
		
		public void Focus(JSWidget widget)
		{
			if(widget is JSSlider)
			{
				sliderCurrent = widget as JSSlider;
			}
			else
			{
				sliderCurrent = null;
			}		
		}
		
		JSSlider sliderCurrent = null;
		
		public override void OnLostFocus ()
		{
			RemoveAllWidget();
			base.OnLostFocus ();
		}
		
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			if(currentPanel != null)
			{
				currentPanel.OnAxis(axis, horizontal, vertical);		
			}
			else if(axis == Axis.DPAD)
			{
				base.OnAxis (axis, horizontal, vertical);
			}
			else if(axis == Axis.LEFT)
			{
				base.OnAxis (Axis.DPAD, horizontal, vertical);
			}
		}

		public override void OnButton (Button button)
		{
			if(button==Button.LB||button==Button.RB||button==Button.B)
			{
				if(!this.BController)
				{
					 
					base.OnButton(button);
				}
				else
				{
					currentPanel.OnButton(button);
				}
			}
			else if(currentPanel != null)
			{
				currentPanel.OnButton(button);
			}
			else
			{
				base.OnButton(button);
			}
			// The index is updated only when this panel handles the shoulder buttons itself.
			// Example: index 3 plus RB wraps to 0, and index 0 plus LB wraps to 3.
			if(!this.BController)
			{
			if(button==Button.RB)
			{
				jsTableIndex++;
				if(jsTableIndex>3)
					jsTableIndex=0;
				
			}
			else if(button==Button.LB)
			{
				jsTableIndex--;
				if(jsTableIndex<0)
					jsTableIndex=3;
				
			}
			}
		}
		
		public void SetActivedPanel(JSPanel panel)
		{
			currentPanel = panel;
			// Rebuilds the tab if none exists yet or OnLostFocus has emptied it.
			if(jsTable == null || jsTable.ItemCount == 0)
		    OnFocus();
		}
		public override void OnDisable ()
		{
			OnLostFocus();
			base.OnDisable ();
		}
	}
}
