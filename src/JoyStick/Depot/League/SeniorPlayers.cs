/*
 * Lets the gamepad browse a list of senior players built from OnClickLeagueBtn rows. OnEnable
 * registers the panel with TeamWarPanel and calls OnFocus, which adds a layer with a shop button,
 * arms the 0.2 second timer and resets the scroll bar. Update then calls SetValue to add the row
 * layer and select its first row. Vertical moves in that layer call SetScrollBar to keep the bar
 * near the selected row, and the static mSeniorPlayers lets SeePlayerInfo refresh this panel.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class SeniorPlayers : JSPanel
	{
		public SeniorPlayers() { }
		
		public static SeniorPlayers	mSeniorPlayers;
		private UIDraggablePanel	dragPanel;
		private UIScrollBar			scrollBar;
		
		private bool				setValue = false;
		private float 				time = 0f;
		private int 				mScrollBarIndex = 0;
		private int 				lastIndex;
		
		private void Awake( )
		{
			if( false == JSHub.sEnableJs ) {
				GameObject.Destroy( this );
				return;
			}
			
			// The first instance to wake claims the static reference; later instances leave it
			// untouched.
			if( null == mSeniorPlayers ) {
				mSeniorPlayers  = gameObject.GetComponent< SeniorPlayers >( );
			}
		}
		
		private void Start()
		{
		}
		
		private void Update()
		{
			if(setValue == false)
			{
				time += Time.deltaTime;
				if(time>0.2f)
				{
					SetValue();
					setValue = true;
				}
			}
		}
		
		public void SetValue()
		{
			JSLayer layer = AddLayer();
			
			//创建GameObject
			Component[] compoent = base.gameObject.GetComponentsInChildren<TankUnity.OnClickLeagueBtn>();
			// GetComponentsInChildren skips inactive children by default, so only visible rows
			// become widgets.
			if (compoent.Length <= 0) { return; }
			mScrollBarIndex = compoent.Length;
			foreach(Component component in compoent ) 
			{
				JSButton item = new JSButton( component.gameObject );
				item.OnLostFocus();
				layer.AddWidget( item );
			}
			
			
			SetActivedJSLayer( 1 );
			
			activedJSLayer.SetActiveWidget(0);
		}
	
		public override void OnEnable()
		{
			TeamWarPanel teamWarPanel = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
			if( null != teamWarPanel ) {
				teamWarPanel.SetActivedPanel(this);
			}
			
		    OnFocus();
		}
		
		public override void OnFocus()
		{
			// Both children are looked up once by their child path and cached, so later focuses
			// reuse them.
			if( null == dragPanel ) dragPanel = gameObject.transform.FindChild("SeniorPlayersInfoPanel").GetComponent<UIDraggablePanel>( );
			if( null == scrollBar ) scrollBar = gameObject.transform.FindChild("Scroll Bar").GetComponent<UIScrollBar>( );
			
			JSLayer layer = AddLayer();
			
			//添加按钮
			AddButton("ButtonObject/ShangDian", layer);
			
			setType( 0 );
			
			//下面两行是滑动条显示延时
			setValue = false;
			time = 0f;
			
			base.OnFocus();
			// This runs after base.OnFocus so the list view starts at the top.
			scrollBar.scrollValue = 0f;
		}
		
		public override void OnDisable( )
		{
			OnLostFocus();
			base.OnDisable();
		}
		
		public override void OnLostFocus()
		{
			RemoveAllWidget( );
			
			base.OnLostFocus();
		}
		
		public override void OnButton( Button button )
		{	
			base.OnButton( button );
		}
		
		private JSButton AddButton(string name, JSLayer layer)
		{
			JSButton button = null;
			
			string path = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/"+name;
			GameObject gameObject = GameObject.Find( path );
			
			if (null != gameObject && gameObject.activeInHierarchy)
			{
				button = new JSButton( gameObject );
				layer.AddWidget( button );
				
			}
		
			return button;
		}
		
		public override void OnAxis( Axis axis, float horizontal, float vertical )
		{
			if( axis == Axis.DPAD ) 
			{
				//第二层攻击
				if(GetCurrentLayerIndex() == 1)
				{
					if( vertical <= -0.6f )
					{
						//第二层移动
						activedJSLayer.MoveToNextWidget(-1);							
						// The scroll bar is updated after the move so it follows the newly
						// selected row; horizontal moves leave the bar unchanged.
						SetScrollBar();
					} 
					else if( vertical >= 0.6f ) 
					{
						//第二层移动
						activedJSLayer.MoveToNextWidget(1);
						SetScrollBar();
					}
					else if(horizontal <= -0.6f)
					{
						//本地保存上一个下标
						lastIndex = activedJSLayer.getCurrentWidgetIndex();
						MoveToNextLayer(-1);
					}
					else if(horizontal >= 0.6f)
					{					
						//这是本地保存上一个下标
						lastIndex = activedJSLayer.getCurrentWidgetIndex();	
						MoveToNextLayer(1);
					}
				}
				//第一层攻击
				else
				{
					//效果执行体(当GetCurrentLayerIndex() == 0并且按下的是LEFT或者RIGHT键才执行)
					if(GetCurrentLayerIndex() == 0 && (horizontal <= -0.6f || horizontal >= 0.6f))
					{
						//执行父类攻击方法
						base.OnAxis(axis,horizontal,vertical);
						//将上一个下标保存下来,然后重新开始操作滚动条
						activedJSLayer.SetActiveWidget(lastIndex);
					}
					else
					{
						//在界面第一层或者非以上摇杆情况下攻击.
						base.OnAxis(axis,horizontal,vertical);
					}					
				}					
			} 
			else if( (int)axis == 0 ) 
			{
				OnAxis( Axis.DPAD, horizontal, vertical );
			} 
			
		}
		
		public void ButtonOnFocus(JSWidget widget)
		{
			JSButton jsButtonBtn = widget as JSButton;
			
			jsButtonBtn.OnOK();
		}
		//滚动条
		public void SetScrollBar()
		{
			float draggableHeigth = dragPanel.GetDraggablePanelSize().y;
			int allWidgetCount = activedJSLayer.GetAllWidgetCount();
			int currentWidgetIndex = activedJSLayer.getCurrentWidgetIndex();
			// mScrollBarIndex holds the row count from SetValue, capped at 11. When the layer has
			// no more widgets than that, the bar is set to 0 and the division is skipped.
			if(mScrollBarIndex >= 11)   mScrollBarIndex = 11;
			if(allWidgetCount <= mScrollBarIndex) { scrollBar.scrollValue = 0f; return; }
			float vertical = draggableHeigth - 400;
			// For example, a panel height of 1000 gives vertical 600. With 21 widgets and the cap
			// of 11, perIndex is 60, so widget index 15 gives (15 - 10) * 60 = 300 and a scroll
			// value of 0.5.
			float perIndex = vertical/(allWidgetCount-mScrollBarIndex);
			float presentHeight = (activedJSLayer.getCurrentWidgetIndex() - 10) * perIndex;
			scrollBar.scrollValue = presentHeight / vertical;
		}
		
	}
}
