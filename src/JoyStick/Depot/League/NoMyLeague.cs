/*
 * Exposes the no-league screen's shop and award buttons to gamepad navigation as a single-layer
 * JSPanel. OnEnable registers the panel with the scene's TeamWarPanel and calls OnFocus, which
 * builds the layer from whichever buttons exist and are active. OnLostFocus clears the widgets, so
 * the next focus builds them again.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class NoMyLeague : JSPanel
	{
		public NoMyLeague() { }
		
		private void Awake()
		{
			if (false == JSHub.sEnableJs)
			{
				GameObject.Destroy(this);
				return;
			}
		}
		
		private void Start()
		{
		}
		
		private JSSlider			sliderCurrent;
		
		private void Update()
		{
		}
		
		private JSButton AddButton(string name, JSLayer layer)
		{
			JSButton button = null;
			
			string path = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/"+name;
			GameObject gameObject = GameObject.Find( path );
			
			// A button that is missing or hidden is skipped and null is returned, which the
			// callers ignore.
			if (null != gameObject && gameObject.activeInHierarchy)
			{
				button = new JSButton( gameObject );
				layer.AddWidget( button );
				
			}
		
			return button;
		}
		
		public override void OnFocus()
		{
			JSLayer layer = AddLayer();
			
			AddButton( "ButtonObject/ShangDian", layer );
			AddButton( "MyLeague/MyLeaguePanel/ReceiveAwardsPanel/LingQuJiangLiBtn", layer);
			
			base.OnFocus();
		}
		
		public void Focus(JSWidget widget)
		{
			if( widget is JSSlider )
				sliderCurrent = widget as JSSlider;
			else
				sliderCurrent = null;
		}
	
		
		public override void OnButton( Button button )
		{
			base.OnButton( button );
		}
		
		public override void OnLostFocus()
		{
			RemoveAllWidget( );
			base.OnLostFocus();
		}
		
		public override void OnEnable()
		{
			TeamWarPanel teamWarPanel = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
			if( null != teamWarPanel ) {
				teamWarPanel.SetActivedPanel(this);
			}
			
		    OnFocus();
		}
	}
}
