/*
 * Gives controller navigation to a row of chat action buttons. OnEnable looks up a GhatPanel,
 * registers this panel with it and sets its BController. It then calls OnFocus, which builds one
 * layer from five named buttons, keeping only those active in the hierarchy. Any button press
 * clears mUpPanelControl and closes the other-position popup; B also hides the panel. Hiding runs
 * OnDisable, which drops the widgets, clears BController and unregisters from GhatPanel.
 */
using UnityEngine;
using JoyStick;
using JoyStick.Depot;
using JoyStick.Depot.Chat;

namespace JoyStick.Depot.Chat
{
public class UpPanle : JSPanel 
{
	private GhatPanel mGhatPanel;
	/// <summary>
	/// Static handle set by the first instance to run Awake. Later instances leave it as it is.
	/// </summary>
	public static UpPanle mUpPanle;
	
	private JSSlider sliderCurrent = null;
	
	public bool mUpPanelControl = false;
	
	private JSPanel currentPanel = null;
	
	public UpPanle()
	{
	}
	
	void Awake()	
	{
		if(!JSHub.sEnableJs)
		{
			Destroy(this);
			return ;
		}
		
		if(null == mUpPanle)
		{
			mUpPanle = gameObject.GetComponent<UpPanle>();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Finds the button by its absolute scene path, so this works only while the ChatPanel
	/// hierarchy has exactly that layout. A missing or inactive button returns null and is not
	/// added. The hover frame is the collider size plus 20 on each axis.
	/// </summary>
	private JSButton AddButton(string name , JSLayer layer)
	{
		JSButton jsButton = null;
		string path = "UI Root (2D)/Camera/ChatPanel/CenterAnchor/all/Center/UpPanle/" + name;	
		GameObject go = GameObject.Find(path);
		if(go != null && go.activeInHierarchy == true)
		{
			jsButton = new JSButton(go);
			BoxCollider boxcol = go.gameObject.GetComponent<BoxCollider>();
			if(null != boxcol)
            {
                 jsButton.InitHoverSprite("BTN_Hover1", new Vector3(boxcol.size.x+20,boxcol.size.y+20,1), new Vector3(0, 0, -1.0f));
            }
			
			layer.AddWidget(jsButton);
		}
		return jsButton;
	}
	
	/*
	 * 面板获取焦点时调用。
	 */
	public override void OnFocus()
	{
		JSLayer layerPos1 = AddLayer();
		
		JSButton but1 = AddButton("0YaoqingButton", layerPos1);
		JSButton but2 = AddButton("1JiaYouButton", layerPos1);
		JSButton but3 = AddButton("2SiliaoButton", layerPos1);
		JSButton but4 = AddButton("3TiaoZhanButton", layerPos1);
		JSButton but5 = AddButton("4ZDYaoqingButton", layerPos1);
		
		// Set once the layer is built. It is cleared on any button press and when the panel is
		// disabled.
		mUpPanelControl = true;
		
		base.OnFocus ();
	}
	
	public void Focus(JSWidget widget)
	{
		if(widget is JSSlider)
		{
			sliderCurrent = widget as JSSlider;
		}
		else
		{
			sliderCurrent = null;
		}		
	}
	
	
	/*
	 * 面板接收按键响应时调用。
	 */
	public override void OnButton (Button button)
	{
		mUpPanelControl = false;
		
		base.OnButton (button);
		
		TankUnity.OnClickOtherPos.ClosePanel();
		
		if(button == Button.B)
		{
			// Deactivating the GameObject triggers OnDisable, which tears down the widgets and the
			// GhatPanel link.
			gameObject.SetActive(false);	
		}
	}
	
	/*
	 * 面板失去焦点时调用。
	 */
	public override void OnLostFocus ()
	{
		if(mGhatPanel != null)
		{
			mGhatPanel.BController = false;
		}
		RemoveAllWidget();
		base.OnLostFocus ();
	}	

	
	/*
	 * 面板被激活时调用。
	 */
	public override void OnEnable()
	{
		// Takes the first GhatPanel found in the scene. If there is none, the panel still builds
		// its own layer.
		mGhatPanel = FindObjectOfType(typeof(GhatPanel)) as GhatPanel;
		if(mGhatPanel != null)
		{
			mGhatPanel.SetActivedPanel(this);
			mGhatPanel.BController = true;
		}
		OnFocus ();
	}
	
	/*
	 * 面板被取消激活时调用
	 */
	public override void OnDisable ()
	{
		OnLostFocus ();
		base.OnDisable ();
		if(mGhatPanel != null)
		{
			mGhatPanel.SetActivedPanel(null);
		}
		mUpPanelControl = false;
	}
}
}
