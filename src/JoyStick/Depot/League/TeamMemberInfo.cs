/*
 * Gives gamepad access to a team member list and its update and close buttons. The sEnableJs check
 * sits in Start, which Unity runs after OnEnable, so OnFocus and OnDisable test the flag
 * themselves. OnEnable only registers the panel with TeamWarPanel and sets BController; it does
 * not call OnFocus. OnFocus builds the button layer and then the LeaguePlayerItem row layer, and
 * resets the scroll bar. OnLostFocus, which OnDisable also reaches, clears BController and the
 * widgets.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class TeamMemberInfo : JSPanel
	{
		public TeamMemberInfo() { }
		
		private void Start()
		{
			if( false == JSHub.sEnableJs ) {
				// DestroyImmediate removes the component at once instead of at the end of the
				// frame.
				GameObject.DestroyImmediate( this );
				return;
			}
		}
		
		private TeamWarPanel teamWarPanel;
		private UIDraggablePanel	dragPanel;
		private UIScrollBar			scrollBar;
		
		private bool				setValue = false;
		private float 			time = 0f;
		private int 				mScrollBarIndex = 0;
		private int					lastIndex;
		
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
			Component[] compoent = base.gameObject.GetComponentsInChildren<TankUnity.LeaguePlayerItem>();
			if (compoent.Length <= 0) { return; }
			// The flag is set here as well as in Update, so a successful call from OnFocus stops
			// Update from adding a second row layer.
			setValue = true;
			mScrollBarIndex = compoent.Length;
			foreach(Component component in compoent ) 
			{
				JSButton item = new JSButton( component.gameObject );
				item.OnLostFocus();
				layer.AddWidget( item );
			}
			
			
			SetActivedJSLayer( 1 );
			
			// If SetActivedJSLayer leaves no active layer, the row selection is skipped.
			if (activedJSLayer != null)
			{
				activedJSLayer.SetActiveWidget(0);
			}
		}
	
		public override void OnEnable()
		{
			teamWarPanel = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
			if( null != teamWarPanel ) {
				teamWarPanel.SetActivedPanel(this);
				teamWarPanel.BController = true;
			}
		}
		
		/// <summary>
		/// Calls SetValue straight away; if no rows exist yet, Update calls it again about 0.2 seconds
		/// later because setValue has just been reset.
		/// </summary>
		public override void OnFocus()
		{
			if( !JSHub.sEnableJs ) return;
			
			if( null == dragPanel ) dragPanel = gameObject.transform.FindChild("TeamRankingPanel").GetComponent<UIDraggablePanel>( );
			if( null == scrollBar ) scrollBar = gameObject.transform.FindChild("Scroll Bar").GetComponent<UIScrollBar>( );
			SetCancelButton( typeof( TankUnity.OnClickCloseTeamInfoBtn ) );
			
			JSLayer layer = AddLayer();
			AddButton( "UpdateBtn", layer );
			setType( 0 );
			
			//下面三行是滑动条显示延时
			setValue = false;
			time = 0f;
			SetValue();
			
			base.OnFocus();
			// The scroll bar is reset after base.OnFocus so the list starts at the top.
			scrollBar.scrollValue = 0f;
		}
		
		public override void OnDisable( )
		{
			if( !JSHub.sEnableJs ) return;
			
			OnLostFocus();
			base.OnDisable();
		}
		
		public override void OnLostFocus()
		{
			if( null != teamWarPanel ) {
				teamWarPanel.BController = false;
			}
			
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
			
			string path = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/LeagueTeam/TeamMemberInfoPanel/"+name;
			GameObject gameObject = GameObject.Find( path );
			
			if (null != gameObject && gameObject.activeInHierarchy)
			{
				button = new JSButton(gameObject);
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
					// Vertical input wins over horizontal, so a diagonal push moves between rows
					// and updates the scroll bar instead of changing layer.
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
					else if(horizontal <= -0.6f) {
						//本地保存上一个下标
						lastIndex = activedJSLayer.getCurrentWidgetIndex();
						MoveToNextLayer(-1);
					}
					else if(horizontal >= 0.6f) {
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
			// The row count is capped at 9. When the layer has no more widgets than that, the bar
			// is set to 0 and the division below is skipped.
			if(mScrollBarIndex >= 9)
				mScrollBarIndex = 9;
			if(allWidgetCount <= mScrollBarIndex) { scrollBar.scrollValue = 0f; return; }
			float vertical = draggableHeigth - 400;
			float perIndex = vertical/(allWidgetCount-mScrollBarIndex);
			// For example, a panel height of 1000 gives vertical 600. Fifteen widgets less the cap
			// of 9 gives perIndex 100, so index 12 gives (12 - 8) * 100 = 400 and a scroll value
			// of about 0.67.
			float presentHeight = (activedJSLayer.getCurrentWidgetIndex() - 8) * perIndex;
			scrollBar.scrollValue = presentHeight / vertical;
		}
		
		
	}
}
