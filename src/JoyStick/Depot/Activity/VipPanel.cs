/*
 * Builds gamepad navigation for a VIP screen that lives inside the activity screen. Enabling the
 * panel registers it with ActivityPanel as the active child and sets a flag, so the next Update
 * builds one layer of hover-highlighted buttons from the VIP buttons that are active in the
 * hierarchy. ActivityPanel forwards axis input here. Vertical input moves focus within the active
 * layer, and horizontal input scrolls the child UIDraggablePanel. Disabling the panel clears its
 * widgets.
 */
using JoyStick;
using JoyStick.Function;
using UnityEngine;

namespace JoyStick.Depot.Activity
{
	public class VipPanel : JSPanel
	{
		void Awake()
		{
			// When joystick support is off, the component destroys itself so that none of its
			// handlers run.
			if (!JSHub.sEnableJs) 
			{
				Destroy (this);
				return;
			}
		}
		
		void Update()
		{
			// The rebuild runs once per enable: OnEnable raises the flag, and the first Update
			// after that consumes it.
			if (setValue) 
			{
				GetDragPanel();
				setValue = false;
			}
		}
		
		/// <summary>
		/// Clears any existing widgets and caches the first UIDraggablePanel found among the
		/// children. It then creates a fresh layer holding up to three buttons, adding each one
		/// only if its path resolves and it is active in the hierarchy, and finishes with OnFocus.
		/// </summary>
		public void GetDragPanel()
		{
			RemoveAllWidget();
			
			dragPanel = gameObject.GetComponentInChildren<UIDraggablePanel>();
			JSLayer layer = AddLayer();

			JSButton jsBtn = null;
			Transform trans = gameObject.transform.FindChild("VIP_UI(Clone)/2_Panel/1_Context/1_Top/3_Be_Vip");
			if(trans != null && trans.gameObject.activeInHierarchy)
			{
				jsBtn = new JSButton(trans.gameObject);
				jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(150,72,0),new Vector3(0,0,-5));
				layer.AddWidget(jsBtn);
			}
			trans = gameObject.transform.FindChild("VIP_UI(Clone)/2_Panel/1_Context/1_Top/4_Full_Vip");
			if(trans != null && trans.gameObject.activeInHierarchy)
			{
				// The full-VIP button is skipped while its Gray child is active, so a greyed-out
				// button is never added. This line requires a child named Gray under that button.
				bool isGray = trans.transform.FindChild("Gray").gameObject.activeInHierarchy;
				if(!isGray)
				{
					jsBtn = new JSButton(trans.gameObject);
					jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(150,72,0),new Vector3(0,0,-5));
					layer.AddWidget(jsBtn);
				}
			}
			trans = gameObject.transform.FindChild("VIP_UI(Clone)/2_Panel/1_Context/1_Top/4_UpGrade_Vip");
			if(trans != null && trans.gameObject.activeInHierarchy)
			{
				jsBtn = new JSButton(trans.gameObject);
				jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(150,72,0),new Vector3(0,0,-5));
				layer.AddWidget(jsBtn);
			}
			
			OnFocus ();
		}
		
		public override void OnButton(Button button)
		{
			base.OnButton(button);
		}

		public override void OnEnable()
		{
			ActivityPanel activity = GameObject.FindObjectOfType(typeof(ActivityPanel)) as ActivityPanel;
			if(activity != null)
			{
				activity.SetActivedPanel(this);
			}
			setValue = true;

		}

		public override void OnDisable()
		{
			RemoveAllWidget();
		}

		/// <summary>
		/// A threshold of ±0.6 acts as a dead zone, and vertical input is checked first. For
		/// example, input of (0.7, -0.8) calls MoveToNextWidget(-1) and does not scroll.
		/// </summary>
		public override void OnAxis(Axis axis, float horizontal, float vertical)
		{
			if (axis == Axis.DPAD) 
			{
				if(vertical <= -0.6f)
				{
					if (activedJSLayer != null)
					{
						activedJSLayer.MoveToNextWidget(-1);
					}
				}
				else if(vertical >= 0.6f)
				{
					if (activedJSLayer != null)
					{
						activedJSLayer.MoveToNextWidget(1);
					}
				}
				else if(horizontal >= 0.6f || horizontal <= -0.6f)
				{
					// Rebuilds lazily when no drag panel is cached yet. A rebuild also replaces
					// the widget layer.
					if (dragPanel == null) 
					{
						GetDragPanel();
					}
					if(dragPanel != null)
					{
						dragPanel.scrollWheelFactor = 1;
						// The step is fixed at ±1.85 and the factor is forced to 1, so every event
						// past the threshold scrolls the same amount. Both 0.6 and 1.0 scroll by
						// 1.85.
						dragPanel.Scroll(horizontal>0?1.85f:-1.85f);
					}
				}
			} 
			else if (axis == Axis.LEFT_STICK)
			{
				// The left stick is handled exactly like the D-pad.
				OnAxis(Axis.DPAD, horizontal, vertical);
			}
			else
			{
				// Any other axis only scrolls horizontally and ignores vertical input.
				if (dragPanel == null) 
				{
					GetDragPanel();
				}
				if(dragPanel != null)
				{
					dragPanel.scrollWheelFactor = 1;
					if(horizontal >= 0.6f || horizontal <= -0.6f)
					{
						dragPanel.Scroll(horizontal>0?1.85f:-1.85f);
					}
				}
			}
		}
		
		UIDraggablePanel dragPanel;
		/// <summary>
		/// Set by OnEnable and cleared by Update after the rebuild.
		/// </summary>
		private bool setValue = false;
	}
}
