/*
 * Gives gamepad access to the team panel through a layer of up to five buttons plus a delayed
 * layer of LeagueRankItem rows with a synced scroll bar. OnEnable registers the panel with
 * TeamWarPanel and calls OnFocus only while mOnFocus is true, then clears the flag. As a result,
 * the first enable focuses the panel and later ones do not until a caller sets the flag again.
 * Update builds the row layer 0.2 seconds after OnFocus, and OnAxis moves through rows and layers.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class TeamPanel : JSPanel
	{
		public TeamPanel() { }
		
		/// <summary>
		/// Awake sets this from the first instance; later instances do not overwrite it.
		/// </summary>
		public static TeamPanel		mTeamPanel;
		private UIDraggablePanel    dragPanel;
		public UIScrollBar			scrollBar;
		
		private bool				setValue = false;
		private float 				time = 0f;
		
		public bool					mOnFocus = true;//将军风采用来控制调用OnFocus方法
		
		private int 				mScrollBarIndex = 0;
		private int					lastIndex;
		
		private void Awake( )
		{
			if( false == JSHub.sEnableJs ) {
				GameObject.Destroy( this );
				return;
			}
			
			if( null == mTeamPanel ) {
				mTeamPanel  = gameObject.GetComponent< TeamPanel >( );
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
			Component[] compoent = base.gameObject.GetComponentsInChildren<TankUnity.LeagueRankItem>();
			// With no rows, an empty layer has already been added and the active layer is left
			// unchanged; Update still marks setValue, so the rows are not retried until the next
			// OnFocus.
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
			
			if( mOnFocus ) 
            {
                mOnFocus = false;
			    OnFocus();
			}
		}
		
		
		public override void OnFocus()
		{
			if( null == dragPanel ) dragPanel = gameObject.GetComponent<UIDraggablePanel>( );
			// scrollBar is public, so a value assigned beforehand skips this absolute-path lookup;
			// dragPanel comes from this object itself.
			if( null == scrollBar ) scrollBar = GameObject.Find("UI Root (2D)/Camera/TeamWarPanel/RealPanel/LeagueTeam/TeamPanel/Scroll Bar").GetComponent<UIScrollBar>( );
			
			JSLayer layer = AddLayer();
			
			//添加按钮
			AddButton( "ButtonObject/ShangDian", layer );
			// Only buttons found active at focus time join the layer, so the layer's size changes
			// with which of these paths are visible.
			AddButton( "LeagueTeam/TeamPanel/NoRankingPanel/DetemineBtn", layer );
			AddButton( "LeagueTeam/TeamPanel/NoAwardPanel/TeamInfoBtn", layer );
			AddButton( "LeagueTeam/TeamPanel/AwardPanel/ReceiveAwardsBtn", layer );
			AddButton( "LeagueTeam/TeamPanel/RankingBtn", layer );
			
			//将第二层当做普通模式
			setType( 0 );
			
			//下面两行是滑动条显示延时
			setValue = false;
			time = 0f;
			
			base.OnFocus();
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
				BoxCollider collider = gameObject.gameObject.GetComponent<BoxCollider>();
				if( null != collider ) {
					button.InitHoverSprite("BTN_Hover1", new Vector3( collider.size.x+20, collider.size.y+20, 1), new Vector3(0f, 0f, -1f));
				}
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
					// Vertical input is tested before horizontal, so a diagonal push moves between
					// rows and updates the scroll bar instead of changing layer.
					if( vertical <= -0.6f ) {
						//第二层移动
						activedJSLayer.MoveToNextWidget(-1);	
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
				// An axis whose enum value is 0 is handled as a D-pad press by re-entering this
				// method; any other non-D-pad axis is ignored.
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
			float vertical = draggableHeigth - 400;
			if(mScrollBarIndex >= 5)
				mScrollBarIndex = 5;
			// The guard sets the bar to 0 and returns when the layer has no more widgets than the
			// capped row count. It also returns when vertical is 0, which would make the final
			// division divide by zero.
			if(allWidgetCount - mScrollBarIndex <= 0 || vertical == 0f)
			{
				scrollBar.scrollValue = 0f;
				return;
			}
			// For example, a panel height of 700 gives vertical 300. Eight widgets less the cap of
			// 5 gives perIndex 100, so index 6 gives (6 - 4) * 100 = 200 and a scroll value of
			// about 0.67.
			float perIndex = vertical/(allWidgetCount-mScrollBarIndex);
			float presentHeight = (activedJSLayer.getCurrentWidgetIndex() - 4) * perIndex;
			scrollBar.scrollValue = presentHeight / vertical;
		}
		
	}
	
	
}
