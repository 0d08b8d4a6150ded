/*
 * Builds its single-button layer from the first Update call instead of from OnFocus, which only
 * sets the cancel button.
 */
using UnityEngine;

namespace JoyStick.Depot 
{   
	public class SeqLoginPanel : JSPanel
	{
		public SeqLoginPanel() { }
		
		private void Awake()
		{
			if (false == JSHub.sEnableJs)
			{
				GameObject.Destroy(this);
				return;
			}
		}
		private bool isInit= false;
		
		private void Update()
		{
			if(!isInit)
			{
				SetValue();
			
			}
		}

		public void SetValue()
		{
			// isInit is set first so that Update calls SetValue once. SetValue calls base.OnFocus
			// directly, which skips this class's SetCancelButton step.
			isInit = true;
			JSLayer layer = AddLayer();

			JSButton soltBT = layer.AddButton(typeof(TankUnity.OnClickGetButton));
			soltBT.InitHoverSprite("BTN_Hover1", new Vector3( 150, 60, 0f), new Vector3( 0f, 0f, -5f ) );
			
			base.OnFocus();
		}

		public override void OnFocus()
		{
			SetCancelButton(typeof(TankUnity.OnClickSeqLoginClose));

			base.OnFocus();
		}

	}
}
