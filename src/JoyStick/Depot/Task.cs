/*
 * Gives controller access to the task list's get-award buttons. OnFocus gathers every
 * OnClickTaskGetAward under the panel into one layer. Pressing OK on one of them rebuilds the
 * layer, so it matches the buttons present at that moment. Losing focus clears the widgets, and an
 * axis event that finds none rebuilds them first.
 */
using UnityEngine;

namespace JoyStick.Depot
{
	public class Task : JSPanel
	{
		UIDraggablePanel dragPanel;
		public Task ()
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
			SetCancelButton(typeof(TankUnity.OnClickTaskClose));
			dragPanel = gameObject.GetComponentInChildren<UIDraggablePanel>();
			JSLayer selectLayer = AddLayer();			
			Component[] aceptButtons = gameObject.GetComponentsInChildren<TankUnity.OnClickTaskGetAward>();
			foreach(Component com in aceptButtons)
			{
				JSButton but = new JSButton(com.gameObject);
				but.onOK+=new JSWidget.OK(OnButtonOk);
				selectLayer.AddWidget(but);				
			}		

			base.OnFocus ();
		}		
		
		public override void OnLostFocus ()
		{
			RemoveAllWidget();
			base.OnLostFocus ();
		}
		
		public void OnButtonOk(JSWidget widget)
		{
			// Clearing first keeps repeated presses from stacking extra layers.
			RemoveAllWidget();
			
			OnFocus();
		}

		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			if(widgets.Count == 0)
			{
				OnFocus();
			}
			
			if(axis == Axis.LEFT)
			{
				base.OnAxis (axis, horizontal, vertical);
			}
			else if(axis == Axis.RIGHT)
			{
				// The right stick scrolls the list by its vertical value at factor -0.65 instead
				// of moving the selection.
				dragPanel.scrollWheelFactor = -0.65f;
				dragPanel.Scroll(vertical);
			}
			else
			{
				base.OnAxis (axis, horizontal, vertical);
			}
		}
	}
}
