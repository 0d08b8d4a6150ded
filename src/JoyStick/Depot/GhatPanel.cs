/*
 * Drives a chat screen with a gamepad. OnFocus builds a first layer holding the text input and the
 * send button, and resets a timer. Update uses that timer to call SetValue once, after more than
 * 0.2 seconds, which adds a second layer of chat entries found under the message panel. OnAxis
 * moves up and down inside the entry layer, remembers the entry position when leaving it sideways,
 * and restores that position when coming back from the input layer. When another panel has been
 * handed in through SetActivedPanel, axis input goes to that panel, and button input goes there
 * too while BController is true. Losing focus or being disabled removes every widget, so each
 * OnFocus rebuilds the layers.
 */
using UnityEngine;
using System;
using JoyStick.Function;

/// <summary>
/// GhatPanel.cs
/// 聊天界面
/// </summary>

namespace JoyStick.Depot
{
    public class GhatPanel : JSPanel
    {
        /// <summary>
        /// Set in Awake to this object's GhatPanel component, but only if no instance has been
        /// stored yet; later instances leave it unchanged.
        /// </summary>
        public static GhatPanel mGhatPanel;
        /// <summary>
        /// While not null, this panel receives all axis input; it is set only through
        /// SetActivedPanel.
        /// </summary>
        private JSPanel currentPanel;
        private JSTab jsTable;
        /// <summary>
        /// When true, OnButton sends every button to currentPanel instead of the base handling.
        /// </summary>
        public bool BController = false;
        /// <summary>
        /// Hover size and center come from the most recent entry measured in SetValue; an entry
        /// whose labels match neither case reuses the previous entry's values.
        /// </summary>
        public Vector3 BTN_HoverSize = Vector3.zero;
        public Vector3 BTN_HoverCenter = Vector3.zero;
        private JSSlider sliderCurrent = null;

        /// <summary>
        /// setValue and time together schedule SetValue: OnFocus clears both, Update adds frame
        /// time until the total passes 0.2 seconds, then runs SetValue once and sets setValue.
        /// </summary>
        private bool setValue = false;
        private float time;
        private int mScrollBarIndex;
        private int mActiveWidgetIndex;
        /// <summary>
        /// Entry index restored when moving back into the entry layer; SetValue sets it to the last
        /// entry added, and OnAxis overwrites it with the current index when the entry layer is
        /// left sideways.
        /// </summary>
        private int lastIndex;

        public GhatPanel()
        {

        }

        void Awake()
        {
            // When joystick support is off the component removes itself, and the static instance
            // is never set.
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }

            if (null == mGhatPanel)
            {
                mGhatPanel = gameObject.GetComponent<GhatPanel>();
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
            // The layer is added before any check, so a missing message panel or an empty entry
            // list still leaves an empty layer in place.
            JSLayer layer = AddLayer();
            GameObject msgSenderGo = GameObject.Find("UI Root (2D)/Camera/ChatPanel/CenterAnchor/all/Center/Chat/MsgContentPanel/Base");
            if (null != msgSenderGo)
            {
                Component[] OnClickChatName = msgSenderGo.gameObject.GetComponentsInChildren<TankUnity.OnClickChatName>();
                if (OnClickChatName.Length <= 0)
                {
                    return;
                }
                // Entries are ordered with GameObjectNameSort before the newest 14 are taken from
                // the end of the array.
                System.Array.Sort(OnClickChatName, new GameObjectNameSort());
                mScrollBarIndex = OnClickChatName.Length;
                mActiveWidgetIndex = OnClickChatName.Length;
                int forIndex = 0;
                // Only the last 14 entries get buttons. With 20 entries forIndex is 6, the loop
                // covers indices 6 to 19, and lastIndex becomes 20 - 6 - 1 = 13, the last button
                // in the layer. With 10 entries forIndex stays 0 and lastIndex is 9.
                if (OnClickChatName.Length > 14)
                {
                    forIndex = OnClickChatName.Length - 14;
                }
                lastIndex = OnClickChatName.Length - forIndex - 1;
                for (int i = forIndex; i < OnClickChatName.Length; i++)
                {
                    JSButton itemButton = new JSButton(OnClickChatName[i].gameObject);
                    // Each new button is put in its unfocused state before it is added to the
                    // layer.
                    itemButton.OnLostFocus();
                    GameObject goItemButton = itemButton.GameObject;
                    if (null != goItemButton)
                    {
                        BoxCollider bc = goItemButton.gameObject.GetComponent<BoxCollider>();
                        UILabel uiMsgName = (UILabel)goItemButton.gameObject.transform.parent.gameObject.transform.FindChild("MsgName").GetComponent<UILabel>();
                        // A name label at most 1 wide is treated as empty, so the hover box is
                        // sized from the Msg label and offset 9 from the left; otherwise it is
                        // sized from MsgName and offset 72.
                        if ((null != uiMsgName) && (uiMsgName.relativeSize.x <= 1))
                        {
                            uiMsgName = (UILabel)goItemButton.gameObject.transform.parent.gameObject.transform.FindChild("Msg").GetComponent<UILabel>();
                            Vector2 vMsg = uiMsgName.GetSize();
                            // For a Msg width of 10 the size is (180, 18, 1) and the center is (9
                            // + 90, 9, 0) = (99, 9, 0).
                            BTN_HoverSize = new Vector3((vMsg.x) * 18, 18, 1);
                            BTN_HoverCenter = new Vector3(9 + (BTN_HoverSize.x) / 2, BTN_HoverSize.y / 2, 0);
                        }
                        else if ((null != bc) && (null != uiMsgName))
                        {
                            // For a name width of 5 the size is (90, 18, 1) and the center is (72
                            // + 45, 9, 0) = (117, 9, 0).
                            BTN_HoverSize = new Vector3((uiMsgName.relativeSize.x) * 18, 18, 1);
                            BTN_HoverCenter = new Vector3(72 + (BTN_HoverSize.x / 2), BTN_HoverSize.y / 2, 0);
                        }
                        // The hover sprite is 40 larger than the measured box in both directions
                        // and sits at z -1; the (90, 18, 1) size above becomes (130, 58, 1).
                        itemButton.InitHoverSprite("BTN_Hover1", new Vector3(BTN_HoverSize.x + 40, BTN_HoverSize.y + 40, 1), new Vector3(BTN_HoverCenter.x, BTN_HoverCenter.y, -1));
                    }
                    layer.AddWidget(itemButton);
                }
            }
        }

        /// <summary>
        /// Finds a button by a path relative to the chat panel's all node and adds it only if the
        /// object exists and is active in the hierarchy. The hover sprite is the collider size plus
        /// 20, placed at the collider center. Null is returned when nothing is added.
        /// </summary>
        private JSButton AddButton(string name, JSLayer layer)
        {
            JSButton button = null;
            string byName = "UI Root (2D)/Camera/ChatPanel/CenterAnchor/all/" + name;
            GameObject go = GameObject.Find(byName);
            if (go != null && go.activeInHierarchy)
            {
                button = new JSButton(go);
                BoxCollider bc = go.gameObject.GetComponent<BoxCollider>();
                if (null != bc)
                {
                    button.InitHoverSprite("BTN_Hover1", new Vector3(bc.size.x + 20, bc.size.y + 20, 1), new Vector3(bc.center.x, bc.center.y, -1));
                }
                layer.AddWidget(button);
            }
            return button;
        }

        public override void OnFocus()
        {
            // The cancel button is mapped to the close-chat handler type.
            SetCancelButton(typeof(TankUnity.OnClickCloseChatUI));
            JSLayer layer = AddLayer();

            // The layer built here holds the input field first, then the send button if that
            // button is active.
            JSTextField textField = new JSTextField(gameObject.transform.FindChild("all/Bottom/Input").gameObject);
            textField.InitHoverSprite("BTN_Hover1", new Vector3(620, 60, 0), new Vector3(220, 10, -1));
            layer.AddWidget(textField);

            AddButton("Bottom/SendButton", layer);

            setType(0);

            // Clearing the flag and timer makes Update add the entry layer again 0.2 seconds after
            // each focus, because OnLostFocus removed the previous one.
            setValue = false;
            time = 0;

            base.OnFocus();
        }

        /// <summary>
        /// Keeps the widget when it is a JSSlider and clears the reference for any other widget,
        /// including null.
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

        public override void OnLostFocus()
        {
            RemoveAllWidget();
            base.OnLostFocus();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            // Input is forwarded whole while another panel is active, so none of the layer
            // handling below runs.
            if (currentPanel!=null)
	        {
                currentPanel.OnAxis(axis, horizontal, vertical);
	        }
            else if (axis == Axis.DPAD)
            {
                if (GetCurrentLayerIndex() == 1)
                {
                    // Vertical is checked before horizontal, so a diagonal past 0.6 on both axes
                    // only moves within the list; a push between -0.6 and 0.6 on both axes does
                    // nothing here.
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
                        // Saving the index before changing layers is what lets the layer 0 branch
                        // restore this entry later.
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

                            // Coming back from the input layer lands on the remembered entry
                            // position, which starts at the last entry added.
                            activedJSLayer.SetActiveWidget(lastIndex);
                            return;
                        }
                    }
                    base.OnAxis(axis, horizontal, vertical);
                }
            }
            else if (axis == Axis.LEFT_STICK)
            {
                 // The left stick goes straight to base handling as a DPAD, so it skips the
                 // entry-layer rules above and never updates lastIndex.
                 base.OnAxis(Axis.DPAD, horizontal, vertical);
            }

        }

        public override void OnButton(Button button)
        {
           
            // With BController set, buttons go to currentPanel, which SetActivedPanel has to have
            // set first.
            if (!BController)
            {
                base.OnButton(button);
            }
            else
            {
                currentPanel.OnButton(button);
            }
        }

        public void SetActivedPanel(JSPanel panel)
        {
            currentPanel = panel;
        }

        public override void OnDisable()
        {
            // Disabling clears the widgets the same way losing focus does, before the base disable
            // runs.
            OnLostFocus();
            base.OnDisable();
        }
    }
}
