/*
 * Exposes the no-team screen's shop, confirm, team info and award buttons to gamepad navigation as
 * one JSPanel layer. OnEnable registers the panel with the scene's TeamWarPanel and focuses it.
 * OnFocus adds whichever of the four buttons are found and active, and OnLostFocus removes all
 * widgets before the base handling.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class NoTeam : JSPanel
	{
		public NoTeam() { }
		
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
			
			// Unlike the TeamPanel version, this sets up no hover sprite; the widget is added as
			// found.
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
			AddButton( "LeagueTeam/TeamPanel/NoRankingPanel/DetemineBtn", layer);
			AddButton( "LeagueTeam/TeamPanel/NoAwardPanel/TeamInfoBtn", layer);
			AddButton( "LeagueTeam/TeamPanel/AwardPanel/ReceiveAwardsBtn", layer);
			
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
			// The widgets are cleared on losing focus, so the next OnFocus starts from an empty
			// set of buttons.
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
