/*
 * Adds joystick control to the team screen as four layers. Layer 0 holds the team members; layer 1
 * holds the first mode, ExitGame and the chat input; layer 2 holds the second mode, ChangeTank and
 * the same input; layer 3 holds the start buttons with Send. OnFocus builds them once and always
 * lands on layer 1. OnAxis turns horizontal input into moves between layers, with set targets per
 * layer and position, and leaves the rest to the base panel. OnClickStartPre and OnClickQuXiao
 * swap the first widget of layer 3 between the start-pre and cancel buttons.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class ZuDuiPanel : JSPanel
    {
        private UIDraggablePanel dragPanel;
        private UIScrollBar scroll;
        /// <summary>
        /// Member index used whenever horizontal input enters layer 0; OnDisable resets it to 0.
        /// </summary>
        private int lostForce;

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
                return;
            }
        }

        public override void OnDisable()
        {
            lostForce = 0;
            base.OnDisable();
        }

        public override void OnFocus()
        {
            // dragPanel doubles as the first-build flag, so the layers are built once per
            // component.
            if (dragPanel == null)
            {
                dragPanel = gameObject.transform.FindChild("SubPanel").gameObject.GetComponent<UIDraggablePanel>();
                scroll = gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();

                SetCancelButton(typeof(OnClickCloseTeam));
                JSLayer layer = AddLayer();
                Component[] components = dragPanel.gameObject.GetComponentsInChildren(typeof(TeamMember));
                Array.Sort(components, new GameObjectNameSort());
                JSButton jsb;
                foreach (Component c in components)
                {
                    jsb = new JSButton(c.gameObject);
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(192, 136), new Vector3(0, 2, -5));
                    // Clicking a member runs ExitTeamer, which only acts when that member's close
                    // control is shown.
                    jsb.onClick = ExitTeamer;
                    layer.AddWidget(jsb);
                }

                layer = AddLayer();
                AddButton("Team/ModePanel/ModeI1", layer).InitHoverSprite("BTN_Hover1", new Vector3(204, 136), new Vector3(0, -2, -5));
                AddButton("Team/ExitGame", layer).InitHoverSprite("BTN_Hover2", new Vector3(210, 94), new Vector3(0, -2, -5));
                JSTextField textField = new JSTextField(gameObject.transform.FindChild("Team/Input").gameObject);
                textField.InitHoverSprite("BTN_Hover1", new Vector3(530, 78), new Vector3(15, -234.9999f, -5));
                layer.AddWidget(textField);

                layer = AddLayer();
                AddButton("Team/ModePanel/ModeI2", layer).InitHoverSprite("BTN_Hover1", new Vector3(204, 136), new Vector3(0, -2, -5));
                AddButton("Team/ChangeTank", layer).InitHoverSprite("BTN_Hover2", new Vector3(210, 94), new Vector3(0, -2, -5));
                // The same text field instance is the last widget of both layer 1 and layer 2, so
                // OnAxis treats the final index of either layer alike.
                layer.AddWidget(textField);

                layer = AddLayer();
                // StartGame and StartPre are optional, so layer 3 may start with either, both or
                // neither before Send; AddButton returns null for an inactive one.
                jsb = AddButton("Team/StartGame", layer);
                if (jsb != null)
                {
                    jsb.InitHoverSprite("BTN_Hover2", new Vector3(210, 94), new Vector3(0, -2, -5));
                }
                jsb = AddButton("Team/StartPre", layer);
                if (jsb != null)
                {
                    jsb.InitHoverSprite("BTN_Hover2", new Vector3(210, 94), new Vector3(0, -2, -5));
                    jsb.onClick = OnClickStartPre;
                }
                AddButton("Team/Send", layer).InitHoverSprite("BTN_Hover1", new Vector3(156, 76), new Vector3(0, -2, -5));

                setType(0);
            }

            // Every focus, first or later, reactivates layer 1 and focuses it without calling the
            // base OnFocus.
            SetActivedJSLayer(1);
            activedJSLayer.OnFocus();
        }

        public void OnClickStartPre(JSWidget js)
        {
            GameObject go = gameObject.transform.FindChild("Team/CancelP").gameObject;
            if (go != null && CheckPreStart())
            {
                // StartPre is taken to be widget 0 of layer 3. It is replaced in place by a
                // CancelP button, which is inserted straight into the layer's widget list and
                // focused.
                JSLayer layer = GetLayerByIndex(GetAllLayerCount() - 1);
                layer.RemoveWidgetByIndex(0);
                JSButton jsb = new JSButton(go);
                jsb.InitHoverSprite("BTN_Hover2", new Vector3(210, 94), new Vector3(0, -2, -5));
                jsb.onClick = OnClickQuXiao;
                layer.GetAllWidget().Insert(0, jsb);
                layer.SetActiveWidget(0);
            }
        }

        public void OnClickQuXiao(JSWidget js)
        {
            // Reverses OnClickStartPre: widget 0 of layer 3 is removed and, when StartPre is
            // found, a fresh StartPre button is put back at index 0 and focused.
            JSLayer layer = GetLayerByIndex(GetAllLayerCount() - 1);
            layer.RemoveWidgetByIndex(0);
            GameObject go = gameObject.transform.FindChild("Team/StartPre").gameObject;
            if (go != null)
            {
                JSButton jsb = new JSButton(go);
                jsb.InitHoverSprite("BTN_Hover2", new Vector3(210, 94), new Vector3(0, -2, -5));
                jsb.onClick = OnClickStartPre;
                layer.GetAllWidget().Insert(0, jsb);
                layer.SetActiveWidget(0);
            }
        }

        public bool CheckPreStart()
        {
            // Only a non-leader with a known leader tank is checked; a leader, or a member with no
            // leader tank, always passes.
            if (!TankUnity.TeamUIPanel.s_isTeamLeader && TankUnity.TeamUIPanel.s_LeaderTank != null)
            {
                if (TankUnity.TeamUIPanel.s_MyTank.m_TankLevel > TankUnity.TeamUIPanel.s_LeaderTank.m_TankLevel)
                {
                    return false;
                }

                // A member's tank level must equal the leader's or be one below it: with a leader
                // at 5, levels 4 and 5 pass while 3 and 6 fail.
                if (TankUnity.TeamUIPanel.s_MyTank.m_TankLevel < TankUnity.TeamUIPanel.s_LeaderTank.m_TankLevel - 1)
                {
                    return false;
                }
            }
            return true;
        }

        public void ExitTeamer(JSWidget js)
        {
            JSButton jsb = js as JSButton;
            GameObject go = jsb.GameObject.transform.FindChild("Normal/Close").gameObject;
            if (go.activeInHierarchy)
            {
                go.GetComponentInChildren<OnClickExitOrKick>().OnClickTeamer();
            }
        }

        /// <summary>
        /// Returns the added button, or null, adding nothing, when the child is inactive.
        /// </summary>
        public JSButton AddButton(string name, JSLayer layer)
        {
            GameObject go = gameObject.transform.FindChild(name).gameObject;
            if (go != null && go.activeInHierarchy)
            {
                JSButton jsb = new JSButton(go);
                layer.AddWidget(jsb);
                return jsb;
            }
            return null;
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                int layerind = GetCurrentLayerIndex();
                int currentWidgetIndex = activedJSLayer.getCurrentWidgetIndex();
                // In layer 0 all D-pad input goes to the base panel; vertical moves also resync
                // the scroll bar.
                if (layerind == 0)
                {
                    if (vertical >= 0.6f || vertical <= -0.6f)
                    {
                        base.OnAxis(axis, horizontal, vertical);
                        SetScrollBar();
                    }
                    else
                    {
                        base.OnAxis(axis, horizontal, vertical);
                    }
                }
                else if (layerind == 1 || layerind == 2)
                {
                    // From the shared text field, right goes to widget 1 of layer 3 and left goes
                    // back to layer 0 at lostForce.
                    if (currentWidgetIndex == activedJSLayer.GetAllWidgetCount() - 1)
                    {
                        if (horizontal >= 0.6f)
                        {
                            SetActivedJSLayer(3);
                            activedJSLayer.SetActiveWidget(1);
                        }
                        else if (horizontal <= -0.6f)
                        {
                            SetActivedJSLayer(0);
                            activedJSLayer.SetActiveWidget(lostForce);
                        }
                        else
                        {
                            base.OnAxis(axis, horizontal, vertical);
                        }
                    }
                    else
                    {
                        // From other widgets only layer 2 has a shortcut: right goes to widget 0
                        // of layer 3. Layer 1 leaves all such input to the base panel.
                        if (layerind == 2)
                        {
                            if (horizontal >= 0.6f)
                            {
                                SetActivedJSLayer(3);
                                activedJSLayer.SetActiveWidget(0);
                            }
                            else
                            {
                                base.OnAxis(axis, horizontal, vertical);
                            }
                        }
                        else
                        {
                            base.OnAxis(axis, horizontal, vertical);
                        }
                    }
                }
                else
                {
                    // Layer 3's last widget is Send. Left returns to index 2 of layer 1, which is
                    // the text field when both other buttons are present, and right wraps to layer
                    // 0.
                    if (currentWidgetIndex == activedJSLayer.GetAllWidgetCount() - 1)
                    {
                        if (horizontal <= -0.6f)
                        {
                            SetActivedJSLayer(1);
                            activedJSLayer.SetActiveWidget(2);
                        }
                        else if (horizontal >= 0.6f)
                        {
                            SetActivedJSLayer(0);
                            activedJSLayer.SetActiveWidget(lostForce);
                        }
                        else
                        {
                            base.OnAxis(axis, horizontal, vertical);
                        }
                    }
                    else
                    {
                        // From the start buttons, left goes to widget 1 of layer 2 and right wraps
                        // to layer 0.
                        if (horizontal <= -0.6f)
                        {
                            SetActivedJSLayer(2);
                            activedJSLayer.SetActiveWidget(1);
                        }
                        else if (horizontal >= 0.6f)
                        {
                            SetActivedJSLayer(0);
                            activedJSLayer.SetActiveWidget(lostForce);
                        }
                        else
                        {
                            base.OnAxis(axis, horizontal, vertical);
                        }
                    }
                }
            }
            else if (axis == Axis.Left)
            {
                OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                // Other axes scroll the member list directly by the vertical value.
                if (dragPanel == null)
                    return;
                dragPanel.scrollWheelFactor = -0.25f;
                dragPanel.Scroll(vertical);
            }
        }

        public void SetScrollBar()
        {
            if (dragPanel == null || scroll == null)
                return;
            // Uses the active layer's widget count, so the bar follows the position within the
            // member layer.
            int widgetNum = activedJSLayer.GetAllWidgetCount();
            float dragPanleLenth = dragPanel.GetDraggablePanelSize().y;
            int index = activedJSLayer.getCurrentWidgetIndex();
            float total = dragPanleLenth - 500;
            if (widgetNum <= 3 || total <= 0)
            {
                scroll.scrollValue = 0;
                return;
            }
            // The offsets 3.9 and 2.9 make the last index, widgetNum - 1, give y = total and a
            // value of 1. Six members and height 800 give a total of 300 and a step of about
            // 142.9, so index 3 gives about 0.048 and index 5 gives 1.
            float avrLenth = total / (widgetNum - 3.9f);

            float y = (index - 2.9f) * avrLenth;
            // Indexes 0 to 2 give negative offsets and clamp to the top.
            if (y < 0)
                y = 0;
            scroll.scrollValue = y / (total);
        }
    }
}
