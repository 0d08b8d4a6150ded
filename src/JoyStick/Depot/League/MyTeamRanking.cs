/*
 * Drives gamepad navigation for a team ranking screen through two widget layers. OnEnable
 * registers the panel with the scene's TeamWarPanel and calls OnFocus, which adds a layer of fixed
 * buttons and arms a short timer. About 0.2 seconds later Update calls SetValue, which wraps the
 * LeagueRankItem rows in a second layer and selects its first row. OnAxis moves through rows
 * vertically and across layers horizontally, keeping the row index in lastIndex.
 */
using UnityEngine;

namespace JoyStick.Depot.League 
{   
	public class MyTeamRanking : JSPanel
	{
		public MyTeamRanking() { }
		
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
		
		/// <summary>
		/// Together with time, this flag forms a one-shot delay: OnFocus clears both, and Update
		/// runs SetValue once the summed frame time exceeds 0.2 seconds.
		/// </summary>
		private bool setValue = false;
		private float time = 0f;
		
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
			// With no rows, an empty layer has already been added and the active layer is left as
			// it was. Update still sets setValue, so there is no retry until the next OnFocus.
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
		
		
		private JSButton AddButton(string name, JSLayer layer)
		{
			JSButton button = null;
			
			string path = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/"+name;
			GameObject gameObject = GameObject.Find( path );
			
			// GameObject.Find returns only active objects, so a missing or hidden button yields
			// null, which the callers ignore.
			if (null != gameObject && gameObject.activeInHierarchy)
			{
				button = new JSButton( gameObject );
				BoxCollider collider = gameObject.gameObject.GetComponent<BoxCollider>();
				if( null != collider ) {
					// For example, a 120 by 40 collider gives a 140 by 60 hover sprite at z offset
					// -1.
					button.InitHoverSprite("BTN_Hover1", new Vector3( collider.size.x+20, collider.size.y+20, 1), new Vector3(0f, 0f, -1f));
				}
				layer.AddWidget( button );
				
			}
		
			return button;
		}
		
		public override void OnFocus()
		{
			JSLayer layer = AddLayer();
			
			AddButton( "ButtonObject/ShangDian", layer );
			AddButton( "LeagueTeam/TeamPanel/AwardPanel/ReceiveAwardsBtn", layer );
			AddButton( "LeagueTeam/TeamPanel/BackBtn", layer );
			
			setType( 0 );
			
			//下面两行是滑动条显示延时
			setValue = false;
			time = 0f;
			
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
			base.OnLostFocus();
		}
		
		/// <summary>
		/// Clears every widget so that the next enable rebuilds both layers from scratch.
		/// </summary>
		public override void OnDisable()
		{
			RemoveAllWidget();
			base.OnDisable();
		}
		
		public override void OnEnable()
		{
			TeamWarPanel teamWarPanel = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
			if( null != teamWarPanel ) {
				teamWarPanel.SetActivedPanel(this);
			}
			
		    OnFocus();
		}
		
		public void ButtonOnFocus(JSWidget widget)
		{
			JSButton jsButtonBtn = widget as JSButton;
			
			jsButtonBtn.OnOK();
		}
		private int mScrollBarIndex = 0;
		private int lastIndex;
		public override void OnAxis( Axis axis, float horizontal, float vertical )
		{
			if( axis == Axis.DPAD ) 
			{
				//第二层攻击
				if(GetCurrentLayerIndex() == 1)
				{
					// Vertical input is tested before horizontal, so a diagonal push such as
					// horizontal 0.7 with vertical -0.7 moves within the rows instead of leaving
					// the layer.
					if( vertical <= -0.6f )
					{
						//第二层移动
						activedJSLayer.MoveToNextWidget(-1);							
					} 
					else if( vertical >= 0.6f ) 
					{
						//第二层移动
						activedJSLayer.MoveToNextWidget(1);
					}
					else if(horizontal <= -0.6f)
					{
						//本地保存上一个下标
						lastIndex = activedJSLayer.getCurrentWidgetIndex();
						// The first-layer branch below restores lastIndex after base.OnAxis
						// handles the next horizontal push.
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
		
	}
	
	
}
