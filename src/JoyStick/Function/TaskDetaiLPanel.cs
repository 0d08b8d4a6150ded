/*
 * Pressing B hides this panel's GameObject, and the press is still passed to the base class.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
	public class TaskDetaiLPanel:JSPanel
	{
		public TaskDetaiLPanel(){}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				Object.Destroy(this);
				return;
			}
		}
		
		public override void OnButton (Button button)
		{
			if(button==Button.B)
			{
				gameObject.SetActive(false);
			}
			base.OnButton (button);
		}
		
	}
}
