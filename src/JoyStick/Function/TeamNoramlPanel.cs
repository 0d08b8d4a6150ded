/*
 * Joystick control for the team page of the social screen, with four layers: 0 holds the menu
 * button, 1 the chat text field, 2 the chat button and 3 the member list. The first enable finds
 * the list's drag panel and scroll bar and builds layers 0 to 2. Every enable makes this the
 * social panel's active page and sets its tab to index 1. Each focus rebuilds layer 3 from the
 * current members, and DPAD or S1 moves between layers by hand, with lastForce keeping the list
 * position.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class TeamNoramlPanel : JSPanel
    {
        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;

        /// <summary>
        /// The list index restored when navigation returns to layer 3 from layer 1 or 2.
        /// </summary>
        private int lastForce;

        public TeamNoramlPanel()
        {
        }


        private void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnDisable()
        {
            // Reset so that a reopened page does not return to a list position from an earlier
            // member list.
            lastForce = 0;
            base.OnDisable();
        }


        public override void OnEnable()
        {
            SocialPanel panel = FindObjectOfType(typeof(SocialPanel)) as SocialPanel;

            if (panel != null)
            {
                panel.SetActivedPanel(this);
                panel.SetTabIndex(1);
            }

            if (dragPanel == null)
            {
                dragPanel = gameObject.transform.FindChild("MemberPanel").gameObject.GetComponent<UIDraggablePanel>();
                scrollBar = gameObject.transform.FindChild("Scroll Bar1").gameObject.GetComponent<UIScrollBar>();
                // The cancel widget is the social screen's own close button, found by an absolute
                // scene path rather than among this page's children.
                JSButton b = new JSButton(GameObject.Find("UI Root (2D)/Camera/SocialPanel/CenterAnchor/All/CloseButton").gameObject);
                SetCancelWidget(b);

                JSLayer layer = AddLayer();
                b = new JSButton(gameObject.transform.FindChild("MenuButton").gameObject);
                b.InitHoverSprite("BTN_Hover1", new Vector3(124, 84, 0), new Vector3(354, 204, -1f));
                layer.AddWidget(b);
                layer = AddLayer();
                JSTextField jstext = new JSTextField(gameObject.GetComponentInChildren<UIInput>().gameObject);
                jstext.InitHoverSprite("BTN_Hover1", new Vector3(380f, 70, 0), new Vector3(144, 10, -1f));
                layer.AddWidget(jstext);
                layer = AddLayer();
                layer.AddButton(typeof(OnClickChatButton)).InitHoverSprite("BTN_Hover1", new Vector3(150, 70, 0), new Vector3(352, 206, -1f));

            }

        }

        public override void OnFocus()
        {
            if (dragPanel == null)
            {
                return;
            }

            // Focus also takes the social panel's input back for this page if another page held
            // it.
            SocialPanel panel = FindObjectOfType(typeof(SocialPanel)) as SocialPanel;

            if (panel.GetActivedPanel() != this)
            {
                panel.SetActivedPanel(this);
            }

            Component[] components = dragPanel.gameObject.GetComponentsInChildren<SocialFriendItem>();
            Array.Sort(components, new GameObjectNameSort());

            // The member list layer of an earlier focus is replaced, so index 3 is always the
            // list as it is now.
            RemoveLayerByIndex(3);
            // AddLayer lands at index 3 only because OnEnable has already added layers 0 to 2.
            JSLayer layer = AddLayer();

            foreach (Component t in components)
            {
                JSButton b = new JSButton(t.gameObject);
                b.InitHoverSprite("BTN_Hover1",new Vector3(300, 100, 0), new Vector3(0, 0, -5f));
                layer.AddWidget(b);
            }

            // base.OnFocus is not called here; the list layer is activated directly with its first
            // member selected.
            SetActivedJSLayer(3);
            activedJSLayer.SetActiveWidget(0);
            SetScrollBar();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                int currentLayer = GetCurrentLayerIndex();
                // Horizontal input is checked first, so a diagonal past 0.6 counts only as
                // horizontal. Right cycles 3 to 1 to 2 to 3 and left cycles 3 to 2 to 1 to 3;
                // layer 0 ignores both. Leaving the list saves its index, and entering it restores
                // that index.
                if (horizontal >= 0.6f)
                {
                    if (currentLayer == 3)
                    {
                        lastForce = activedJSLayer.getCurrentWidgetIndex();
                        SetActivedJSLayer(1);
                    }
                    else if (currentLayer == 1)
                    {
                        SetActivedJSLayer(2);
                    }
                    else if (currentLayer == 2)
                    {
                        SetActivedJSLayer(3);
                        activedJSLayer.SetActiveWidget(lastForce);
                    }
                }
                else if (horizontal <= -0.6f)
                {
                    if (currentLayer == 3)
                    {
                        lastForce = activedJSLayer.getCurrentWidgetIndex();
                        SetActivedJSLayer(2);
                    }
                    else if (currentLayer == 1)
                    {
                        SetActivedJSLayer(3);
                        activedJSLayer.SetActiveWidget(lastForce);
                    }
                    else if (currentLayer == 2)
                    {
                        SetActivedJSLayer(1);
                    }
                }
                else if (vertical >= 0.6f)
                {
                    if (currentLayer == 3)
                    {
                        activedJSLayer.MoveToNextWidget(1);
                        SetScrollBar();
                    }
                    else if (currentLayer == 1 || currentLayer == 2)
                    {
                        SetActivedJSLayer(0);
                    }
                    else if (currentLayer == 0)
                    {
                        SetActivedJSLayer(1);
                    }
                }
                else if (vertical <= -0.6f)
                {
                    if (currentLayer == 3)
                    {
                        activedJSLayer.MoveToNextWidget(-1);
                        SetScrollBar();
                    }
                    else if (currentLayer == 1 || currentLayer == 2)
                    {
                        SetActivedJSLayer(0);
                    }
                    else if (currentLayer == 0)
                    {
                        SetActivedJSLayer(1);
                    }
                }

            }
            else if (axis == Axis.S1)
            {
                OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                if (dragPanel == null)
                {
                    return;
                }
                dragPanel.scrollWheelFactor = -0.25f;
                dragPanel.Scroll(vertical);
            }


        }

        public void SetScrollBar()
        {
            int size = activedJSLayer.GetAllWidgetCount(); 

            // Lists of 3 or fewer members leave the scroll bar alone. For longer lists the value
            // is 0 at index 2.2 and 1 at the last index. Example: a height of 720, 8 members and
            // index 5 give 720-320=400, then 400/4.8≈83.3, then 2.8*83.3≈233.3, and
            // 233.3/400≈0.58.
            if (size <= 3)
            {
                return;
            }

            if (dragPanel == null || scrollBar == null)
            {
                return;
            }

            float movePanelSize = dragPanel.GetDraggablePanelSize().y;

            int currentIndex = activedJSLayer.getCurrentWidgetIndex();

            float scrollBarMoveSize = movePanelSize - 320;

            float offset = scrollBarMoveSize / (size - 3.2f);

            float nowSize = (activedJSLayer.getCurrentWidgetIndex() - 2.2f) * offset;

            scrollBar.scrollValue = nowSize / scrollBarMoveSize;
        }
    }
}
