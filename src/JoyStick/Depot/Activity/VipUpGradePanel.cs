/*
 * Gamepad layer for a VIP upgrade dialog. On focus it wires the close button as cancel and adds a
 * layer with whichever of the two upgrade buttons are active. Losing focus clears them, so the
 * next focus rebuilds from the current state.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
	public class VipUpGradePanel : JSPanel 
	{
		void Awake()
		{
			if (!JSHub.sEnableJs) 
			{
				Destroy (this);
				return;
			}
			
			ui = gameObject.GetComponent<VipUpGradeUI>();
		}
		
		public override void OnFocus()
		{
			SetCancelButton (typeof(OnBtnClose));
			GetCancelWidget().onOK += OnClose;
			
			JSLayer layer = AddLayer();
			JSButton jsBtn = new JSButton(transform.FindChild("2_Context/3_BeVip").gameObject);
			if (jsBtn.GameObject.activeInHierarchy)
			{
				jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(200,80,0),new Vector3(0,0,-5));
				jsBtn.onClick = OnClick;
				layer.AddWidget(jsBtn);
			}
			
			jsBtn = new JSButton(transform.FindChild("2_Context/4_FullVip").gameObject);
			if (jsBtn.GameObject.activeInHierarchy)
			{
				jsBtn.InitHoverSprite("BTN_Hover1",new Vector3(200,80,0),new Vector3(0,0,-5));
				jsBtn.onClick = OnClick;
				layer.AddWidget(jsBtn);
			}
			base.OnFocus();
		}
		
		public override void OnLostFocus()
		{
			RemoveAllWidget();
			base.OnLostFocus();
		}
		
		public void OnClick(JSWidget js)
		{
			
		}

		/// <summary>
		/// Requires an ActivityPanel in the scene. EnableObject(true) calls Push on it, handing
		/// control back when the dialog closes.
		/// </summary>
		public void OnClose(JSWidget js)
		{
			ActivityPanel activity = GameObject.FindObjectOfType(typeof(ActivityPanel)) as ActivityPanel;
			activity.EnableObject(true);
		}
		
		VipUpGradeUI ui;
	}
}
