/*
 * Gives the ranking list gamepad control in two layers, without any scroll bar handling. OnFocus
 * adds layer 0 with the ShangDian, LingQuJiangLiBtn and MyLeagueReturnBtn buttons and resets a
 * timer. Update then calls SetValue once, after more than 0.2 seconds, to add layer 1 with one
 * button per OnClickLeagueBtn under the UIGril node and to focus its first entry. OnEnable only
 * registers with TeamWarPanel and does not call OnFocus, and OnDisable removes every widget.
 */
using UnityEngine;

namespace JoyStick.Depot.League
{
    //我的排名脚本

    public class MyRanking : JSPanel
    {
        JSSlider sliderCurrent = null;
        /// <summary>
        /// Set in Awake to the first instance that runs with joystick support on.
        /// </summary>
        public static MyRanking mMyRanking;
        /// <summary>
        /// setValue and time schedule SetValue: OnFocus clears both, Update accumulates frame time,
        /// and SetValue runs once the total passes 0.2 seconds.
        /// </summary>
        private bool setValue = false;
        private float time;
        private int mScrollBarIndex;
        /// <summary>
        /// Entry index restored when returning to layer 1; it stays 0 until OnAxis leaves the list
        /// sideways.
        /// </summary>
        private int lastIndex;

        public MyRanking()
        {

        }

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }

            if (null == mMyRanking)
            {
                mMyRanking = gameObject.GetComponent<MyRanking>();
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
            // The layer is added before the checks, so a missing UIGril node or an empty list
            // still leaves an empty layer.
            JSLayer layer = AddLayer();
            GameObject rankingGo = GameObject.Find("UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/MyLeaguePanel/MyRankingPanel/UIGril");
            if (null != rankingGo)
            {
                Component[] OnClickLeagueBtn = rankingGo.gameObject.GetComponentsInChildren<TankUnity.OnClickLeagueBtn>();
                if (OnClickLeagueBtn.Length <= 0)
                {
                    return;
                }
                mScrollBarIndex = OnClickLeagueBtn.Length;
                // On Android the entries keep the search order; elsewhere they are reversed, so
                // the last one found becomes widget 0.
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
                // Layer 1 is activated with its first widget, so the list holds focus once it is
                // filled.
                SetActivedJSLayer(1);
                activedJSLayer.SetActiveWidget(0);
            }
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

        public override void OnFocus()
        {
            JSLayer layer = AddLayer();
            AddButton("ButtonObject/ShangDian", layer);
            AddButton("MyLeague/MyLeaguePanel/ReceiveAwardsPanel/LingQuJiangLiBtn", layer);
            // Buttons are added in this order, and any missing or inactive one is skipped while
            // the rest keep their order.
            AddButton("MyLeague/MyLeaguePanel/MyLeagueReturnBtn", layer);
            setType(0);
            setValue = false;
            time = 0;
            base.OnFocus();
        }

        /// <summary>
        /// Keeps the widget only when it is a JSSlider; for any other widget it clears
        /// sliderCurrent.
        /// </summary>
        public void Focus(JSWidget widget)
        {
            if (widget is JSSlider)
            {
                sliderCurrent = widget as JSSlider;
            }
            else
            {
                sliderCurrent = null;
            }
        }

        public override void OnButton(Button button)
        {
            base.OnButton(button);
        }

        public override void OnLostFocus()
        {
            RemoveAllWidget();
            base.OnLostFocus();
        }

        /// <summary>
        /// Enabling only registers with TeamWarPanel; focus comes from elsewhere.
        /// </summary>
        public override void OnEnable()
        {
            TeamWarPanel a = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
            if (a != null)
            {
                a.SetActivedPanel(this);
            }
        }

        public override void OnDisable()
        {
            // Disabling clears all widgets through OnLostFocus before the base disable runs.
            OnLostFocus();
            base.OnDisable();
        }

        /// <summary>
        /// Casts the widget to JSButton and calls its OnOK.
        /// </summary>
        public void ButtonOnFocus(JSWidget widget)
        {
            JSButton button = widget as JSButton;
            button.OnOK();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                if (GetCurrentLayerIndex() == 1)
                {
                    // Vertical wins over horizontal when both pass 0.6; a push between -0.6 and
                    // 0.6 on both axes does nothing.
                    if (vertical <= -0.6f)
                    {
                        activedJSLayer.MoveToNextWidget(-1);
                    }
                    else if (vertical >= 0.6f)
                    {
                        activedJSLayer.MoveToNextWidget(1);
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
                        // Leaving layer 0 sideways lets the base code change layers, then puts the
                        // list back on the entry saved in lastIndex; before any sideways exit from
                        // the list, that entry is 0.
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
                // Left stick input re-enters this method as DPAD, so it gets the same layer
                // handling as the pad.
                OnAxis(Axis.DPAD, horizontal, vertical);
            }

        }
    }
}
