/*
 * Handles a player detail popup that has add-friend and info buttons. OnEnable registers the popup
 * with TeamWarPanel, sets BController and the static flag, and focuses it. Pressing a button hides
 * the popup and, depending on mSeePlayerInfoControl, refocuses either SeniorPlayers or the league
 * and ranking panels. Disabling the popup clears BController and the widgets.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class SeePlayerInfo : JSPanel
	{
		public SeePlayerInfo() { }
		public static bool mSeePlayerInfoControl = false; //<<是否需要判断为查看联盟信息弹窗
		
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
		
		private TeamWarPanel teamWarPanel;
		
		private JSSlider sliderCurrent;
		
		private void Update()
		{
		}
		
		private JSButton AddButton(string name, JSLayer layer)
		{
			JSButton button = null;
			
			string path = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/SeePlayerInfoPanel/"+name;
			GameObject gameObject = GameObject.Find( path );
			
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
			
			AddButton( "SeePlayerAddFriendBtn", layer );
			AddButton( "SeePlayerInfoBtn", layer);
			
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
			// Hiding the object makes Unity call OnDisable, which runs OnLostFocus, before the
			// flag below is checked.
			gameObject.SetActive (false);
			
			// The flag is public and static. OnEnable sets it true and the else branch resets it,
			// so the SeniorPlayers branch runs only if other code has cleared the flag first.
			if(false == mSeePlayerInfoControl)//<<判断不是查看联盟信息关闭按钮
			{
				if(null != SeniorPlayers.mSeniorPlayers)
				{
		            SeniorPlayers.mSeniorPlayers.OnLostFocus();
		            SeniorPlayers.mSeniorPlayers.OnFocus();
				}
			}
			else
			{
				mSeePlayerInfoControl = false;
				if(null != MyLeaguePanel.mMyLeaguePanel)
				{
					MyLeaguePanel.mMyLeaguePanel.mOnFocus = true;
					MyLeaguePanel.mMyLeaguePanel.OnEnable();	
				}
				if(null != MyRanking.mMyRanking)
				{
					MyRanking.mMyRanking.OnEnable();
					MyRanking.mMyRanking.OnFocus();
				}
			}
			
		}
		
		public override void OnLostFocus()
		{
			if( null != teamWarPanel ) {
				teamWarPanel.BController = false;
			}
			
			RemoveAllWidget( );
			
			base.OnLostFocus();
		}
		
		public override void OnEnable()
		{
			teamWarPanel = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
			if( null != teamWarPanel ) {
				teamWarPanel.SetActivedPanel(this);
				teamWarPanel.BController = true;
			}
			// The flag is set after registering, so a later button press takes the branch that
			// refreshes the league and ranking panels.
			mSeePlayerInfoControl = true;
			
		    OnFocus();
		}
		
		
		
		public override void OnDisable()
		{
			OnLostFocus();
			base.OnDisable();
		}
	}
	
	
}
