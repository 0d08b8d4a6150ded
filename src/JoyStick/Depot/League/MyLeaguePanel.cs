/*
 * Gives the league main screen gamepad control in two layers. OnFocus adds layer 0 with the
 * ShangDian, LingQuJiangLiBtn and WoDePaiHangBtn buttons and resets a timer. More than 0.2 seconds
 * later, Update calls SetValue once to add layer 1, with one button per OnClickLeagueBtn under
 * RankingPanel, and focuses its first entry. OnAxis moves through that list and calls SetScrollBar
 * after each vertical step; it restores the remembered entry when returning from layer 0. OnEnable
 * registers the panel with TeamWarPanel but focuses only the first time, and OnDisable removes
 * every widget.
 */
using UnityEngine;

/// <summary>
/// MyLeaguePanel.cs
/// 联赛主界面
/// </summary>

namespace JoyStick.Depot.League
{
    public class MyLeaguePanel : JSPanel
    {
        /// <summary>
        /// Set in Awake to the first instance that runs with joystick support on.
        /// </summary>
        public static MyLeaguePanel mMyLeaguePanel;
        private UIDraggablePanel dragPanel;//ScrollView名字
        private UIScrollBar scrollBar;
        /// <summary>
        /// While this is true, the next OnEnable clears it and calls OnFocus; after that, enables
        /// only register with TeamWarPanel unless something sets it back to true.
        /// </summary>
        public bool mOnFocus = true;
        private bool setValue = false;
        private float time;
        /// <summary>
        /// Starts as the entry count from SetValue and is capped at 5 by SetScrollBar on its first
        /// run.
        /// </summary>
        private int mScrollBarIndex;
        /// <summary>
        /// Entry index restored when moving back into layer 1; it stays 0 until OnAxis leaves the
        /// list sideways.
        /// </summary>
        private int lastIndex;

        public MyLeaguePanel()
        { 
        
        }

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }

            if (null == mMyLeaguePanel)
            {
                mMyLeaguePanel = gameObject.GetComponent<MyLeaguePanel>();
            }
        }

        void Start()
        {

        }
        void Update()
        {
            if (!setValue)
            {
                time += Time.deltaTime;
                if (time > 0.2f)
                {
                    SetValue();
                    setValue = true;
                }
            }
        }

        public void SetValue()
        {
            // The layer is added before the checks, so a missing ranking panel or an empty list
            // still leaves an empty layer.
            JSLayer layer = AddLayer();
            GameObject rankingGo = GameObject.Find("UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/MyLeaguePanel/RankingPanel");
            if (null != rankingGo)
            {
                Component[] OnClickLeagueBtn = rankingGo.gameObject.GetComponentsInChildren<TankUnity.OnClickLeagueBtn>();
                if (OnClickLeagueBtn.Length <= 0)
                {
                    return;
                }
                mScrollBarIndex = OnClickLeagueBtn.Length;
   
                // On Android the entries are added in the order the component search returns them;
                // on other platforms they are added in reverse, so the last one found becomes
                // widget 0.
                if (Application.platform == RuntimePlatform.Android)
                {
                    foreach (Component b in OnClickLeagueBtn)
                    {
                        JSButton itemButton = new JSButton(b.gameObject);                       
                        itemButton.OnLostFocus();
                        layer.AddWidget(itemButton);
                    }
                }
                else
                {
                    for (int i = OnClickLeagueBtn.Length - 1; i >= 0; i--)
                    {
                        JSButton itemButton = new JSButton(OnClickLeagueBtn[i].gameObject);
                        itemButton.OnLostFocus();
                        layer.AddWidget(itemButton);
                    }
                }
                // Layer 1 is activated with its first widget, so the list, not the button row,
                // holds focus once it is filled.
                SetActivedJSLayer(1);
                activedJSLayer.SetActiveWidget(0);
            }
        }

        public override void OnEnable()
        {
            TeamWarPanel a = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
            if (a != null)
            {
                a.SetActivedPanel(this);
            }

            if (mOnFocus)
            {
                mOnFocus = false; 
                OnFocus();
            }
            
        }

        public override void OnFocus()
        {
            if (dragPanel == null)
            {
                // Both references are fetched once and kept; the scroll bar is found by the fixed
                // path of the MyLeaguePanel node.
                dragPanel = gameObject.GetComponent<UIDraggablePanel>();
            }

            if (scrollBar == null)
            {
                GameObject go = GameObject.Find("UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/MyLeaguePanel");
                if (null != go)
                {
                    scrollBar = (UIScrollBar)go.transform.FindChild("Scroll Bar").GetComponent<UIScrollBar>();
                }
            }

            JSLayer layer = AddLayer();

            AddButton("ButtonObject/ShangDian", layer);
            AddButton("MyLeague/MyLeaguePanel/ReceiveAwardsPanel/LingQuJiangLiBtn", layer);
            AddButton("MyLeague/MyLeaguePanel/WoDePaiHangBtn", layer);

            setType(0);
            // Resetting the flag and timer schedules SetValue again, because OnLostFocus removed
            // the previous list.
            setValue = false;
            time = 0;
            base.OnFocus();
            // The list is scrolled back to the top after the base focus handling runs.
            scrollBar.scrollValue = 0;
        }
        public override void OnDisable()
        {
            OnLostFocus();
            base.OnDisable();
        }
        public override void OnLostFocus()
        {
            RemoveAllWidget();
            base.OnLostFocus();
        }
        public override void OnButton(Button button)
        {
            base.OnButton(button);
        }

        /// <summary>
        /// Returns null and adds nothing when the object under RealPanel is missing or inactive.
        /// The hover sprite is the collider size plus 20, centered at (0, 0, -1).
        /// </summary>
        private JSButton AddButton(string name, JSLayer layer)
        {
            JSButton button = null;
            string byName = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/" + name;
            GameObject go = GameObject.Find(byName);
            if (go != null && go.activeInHierarchy)
            {
                button = new JSButton(go); 
                BoxCollider bc = go.gameObject.GetComponent<BoxCollider>();
                if (null != bc)
                {
                    button.InitHoverSprite("BTN_Hover1", new Vector3(bc.size.x + 20, bc.size.y + 20, 1), new Vector3(0, 0, -1));
                }
                layer.AddWidget(button);
            }
            return button;
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                if (GetCurrentLayerIndex() == 1)
                {
                    // Vertical wins over horizontal when both pass 0.6, and the scroll bar follows
                    // each vertical step.
                    if (vertical <= -0.6f)
                    {
                        activedJSLayer.MoveToNextWidget(-1);
                        SetScrollBar();
                    }
                    else if (vertical >= 0.6f)
                    {
                        activedJSLayer.MoveToNextWidget(1);
                        SetScrollBar();
                    }
                    else if (horizontal <= -0.6f)
                    {
                        // Saving the index before changing layers lets the layer 0 branch put the
                        // list back on this entry.
                        lastIndex = activedJSLayer.getCurrentWidgetIndex();
                        MoveToNextLayer(-1);
                    }
                    else if (horizontal >= 0.6f)
                    {
                        lastIndex = activedJSLayer.getCurrentWidgetIndex();
                        MoveToNextLayer(1);
                    }
                }
                else
                {
                    if (GetCurrentLayerIndex() == 0)
                    {
                        if (horizontal <= -0.6f || horizontal >= 0.6f)
                        {
                            base.OnAxis(axis, horizontal, vertical);

                            activedJSLayer.SetActiveWidget(lastIndex);
                            return;
                        }
                    }
                    base.OnAxis(axis, horizontal, vertical);
                }
            }
            else if (axis == Axis.LEFT_STICK)
            {
                // Left stick input re-enters this method as DPAD, so it gets the same list moves
                // and scroll updates.
                OnAxis(Axis.DPAD, horizontal, vertical);
            }

        }

        /// <summary>
        /// Casts the widget to JSButton and calls its OnOK.
        /// </summary>
        public void ButtonOnFocus(JSWidget widget)
        {
            JSButton button = widget as JSButton;
            button.OnOK();
        }

        public void SetScrollBar()
        {
            // fHight is the height of the draggable panel fetched in OnFocus.
            float fHight = dragPanel.GetDraggablePanelSize().y;
            int total = activedJSLayer.GetAllWidgetCount();
            int current = activedJSLayer.getCurrentWidgetIndex();
            // The cap only lowers the value, and the capped value is kept for later calls.
            if (mScrollBarIndex >= 5)
            {
                mScrollBarIndex = 5;
            }
            if (total <= mScrollBarIndex)
            {
                scrollBar.scrollValue = 0;
                return;
            }
            // For example, a height of 900 with 15 entries and a limit of 5 gives (900-400)/10 =
            // 50 per entry. If the total does not exceed the limit, the list stays at the top.
            float perMove = (fHight - 400) / (total - mScrollBarIndex);//这个参数是控制滚动位置的大小  
            // Continuing the example, entry 9 gives (9 - 4) × 50 = 250 and a scroll value of 250 /
            // 500 = 0.5; entry 4 gives 0, and entry 14 gives 1.
            float currentMove = (activedJSLayer.getCurrentWidgetIndex() - 4) * perMove;
            scrollBar.scrollValue = currentMove / (fHight - 400);//设置滚动条的大小位置
        }
    }
}
