/*
 * Adds joystick control to the invite panel. A two-item tab switches between the friend list and
 * the FightTeam list. SetYaoQing(index) rebuilds a single layer from that list's TankFriendItem
 * rows, followed by AskButton, and caches the list's drag panel and scroll bar. Items are treated
 * as a two-column grid with AskButton last: vertical input steps by two, horizontal input goes to
 * the base panel, and each D-pad move resyncs the vertical scroll bar.
 */
using System;
using UnityEngine;
using JoyStick;
using TankUnity;

namespace JoyStick.Function
{
    public class FriendYaoQingPanel : JSPanel
    {
        private JSTab tab;
        private UIDraggablePanel dragPanel;
        private UIScrollBar scroll;
        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
                return;
            }
            //加左右箭头标志
            JSUtil.AddSpriteToGM(this.gameObject, "LB_v", new Vector3(58, 56), new Vector3(-421, 275, -5));
            JSUtil.AddSpriteToGM(this.gameObject, "RB_v", new Vector3(58, 56), new Vector3(-421, 45, -5));
        }

        public override void OnFocus()
        {
            // First focus builds the tab; every later focus resets it to the first item.
            if (tab == null)
            {
                SetCancelButton(typeof(OnClickCloseFriend));
                tab = AddTab() as JSTab;
                JSButton jsb = new JSButton(gameObject.transform.FindChild("ButtonTable/Friend").gameObject);
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(100, 100), new Vector3(0, 0, -5));
                tab.addItem(jsb);
                jsb = new JSButton(gameObject.transform.FindChild("ButtonTable/FightTeam").gameObject);
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(100, 100), new Vector3(0, 0, -5));
                tab.addItem(jsb);
                tab.SetDefault(0);
            }
            else
            {
                tab.SetDefault(0);
            }
            base.OnFocus();
        }

        /// <summary>
        /// index 0 selects the friend list, and any other value selects the FightTeam list.
        /// RemoveAllWidget runs first, so the old list's widgets are gone before the new ones are
        /// added.
        /// </summary>
        public void SetYaoQing(int index)
        {
            RemoveAllWidget();
            JSLayer layer;
            JSButton jsb;
            if (index == 0)
            {
                dragPanel = gameObject.transform.FindChild("FriendPanel").gameObject.GetComponent<UIDraggablePanel>();
                scroll = gameObject.transform.FindChild("Scroll BarFRiend").gameObject.GetComponent<UIScrollBar>();
                Component[] components = dragPanel.gameObject.GetComponentsInChildren(typeof(TankFriendItem));
                // An empty list adds no layer, so AskButton is not reachable either.
                if (components.Length > 0)
                {
                    layer = AddLayer();
                    Array.Sort(components, new GameObjectNameSort());
                    foreach (Component c in components)
                    {
                        jsb = new JSButton(c.gameObject);
                        jsb.InitHoverSprite("BTN_Hover1", new Vector3(300, 100), new Vector3(0, 0, -5));
                        layer.AddWidget(jsb);
                    }

                    // AskButton goes last in the same layer, so OnAxis can detect it as the final
                    // index.
                    jsb = new JSButton(gameObject.transform.FindChild("AskButton").gameObject);
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(200, 100), new Vector3(0, 0, -5));
                    layer.AddWidget(jsb);
                }
            }
            else
            {
                dragPanel = gameObject.transform.FindChild("FightPanel").gameObject.GetComponent<UIDraggablePanel>();
                scroll = gameObject.transform.FindChild("Scroll BarFight").gameObject.GetComponent<UIScrollBar>();
                Component[] components = dragPanel.gameObject.GetComponentsInChildren(typeof(TankFriendItem));
                if (components.Length > 0)
                {
                    layer = AddLayer();
                    Array.Sort(components, new GameObjectNameSort());
                    foreach (Component c in components)
                    {
                        jsb = new JSButton(c.gameObject);
                        jsb.InitHoverSprite("BTN_Hover1", new Vector3(300, 100), new Vector3(0, 0, -5));
                        layer.AddWidget(jsb);
                    }

                    jsb = new JSButton(gameObject.transform.FindChild("AskButton").gameObject);
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(200, 100), new Vector3(0, 0, -5));
                    layer.AddWidget(jsb);
                }
            }
            base.OnFocus();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                // Only clear vertical pushes, with a magnitude of at least 0.6, are handled here;
                // smaller or horizontal input goes to the base panel.
                if (vertical >= 0.6f || vertical <= -0.6f)
                {
                    // From AskButton a positive push wraps to the first item and a negative one
                    // goes to index count - 2; with 8 items plus the button, that is index 7.
                    if (activedJSLayer.getCurrentWidgetIndex() == activedJSLayer.GetAllWidgetCount() - 1)
                    {
                        activedJSLayer.SetActiveWidget(vertical > 0 ? 0 : activedJSLayer.GetAllWidgetCount() - 2);
                    }
                    else
                    {
                        // Elsewhere a push moves two widgets, one grid row, in the direction of
                        // the push's sign.
                        activedJSLayer.MoveToNextWidget(vertical > 0 ? 2 : -2);
                    }
                }
                else
                {
                    base.OnAxis(axis, horizontal, vertical);
                }
                SetScrollBar();
            }
            else if (axis == Axis.Left)
            {
                // The left stick is routed through the D-pad path; other axes are ignored.
                OnAxis(Axis.DPAD, horizontal, vertical);
            }
        }

        public void SetScrollBar()
        {
            if (dragPanel == null || scroll == null)
                return;
            // For example, 9 widgets (8 items and the button) make 4 rows. Index 5 is row 2, which
            // gives y = 0. With fewer than 4 rows, or nothing to scroll, the bar stays at the top.
            int widgetNum = (activedJSLayer.GetAllWidgetCount() - 1) / 2;
            float dragPanleLenth = dragPanel.GetDraggablePanelSize().y;
            int index = activedJSLayer.getCurrentWidgetIndex() / 2;
            float total = dragPanleLenth - 420;
            if (widgetNum <= 3 || total <= 0)
            {
                scroll.scrollValue = 0;
                return;
            }
            // The last row, widgetNum - 1, gives y = total and a value of 1. With 13 widgets (6
            // rows) and height 720, total is 300 and the step 100, so index 8 (row 4) gives 200 /
            // 300, about 0.67.
            float avrLenth = total / (widgetNum - 3);

            float y = (index-2) * avrLenth;
            // Rows 0 and 1 would give a negative offset; clamping keeps the bar at the top.
            if (y < 0)
                y = 0;
            scroll.scrollValue = y / (total);
        }

    }
}
