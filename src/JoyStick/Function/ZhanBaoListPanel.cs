/*
 * Adds joystick control to a list of ZhanBaoGeRenInfo rows. OnFocus caches the list's drag panel
 * and scroll bar and maps cancel to the parent's CloseButton. SetValue then builds two parallel
 * layers, with rows in layer1 and their add-friend buttons in layer2, and GeRenXinXiButton closing
 * both. The AddButton array, indexed by each row's GetIndex, lets horizontal input jump from a row
 * to its button and back. OnDisable clears all widgets, so the layers last only while the panel is
 * enabled.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class ZhanBaoListPanel : JSPanel
    {
        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;
        /// <summary>
        /// AddButton[i] holds the add-friend widget of the row whose GetIndex is i, or null when
        /// that row has none.
        /// </summary>
        private JSWidget[] AddButton;

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
                return;
            }
        }

        public override void OnEnable()
        {
            base.OnEnable();
        }

        public override void OnFocus()
        {
            // dragPanel doubles as the first-focus flag and must be set before SetValue does
            // anything.
            if (dragPanel == null)
            {
                dragPanel = gameObject.transform.FindChild("ZhanBaoListPanel").gameObject.GetComponent<UIDraggablePanel>();
                scrollBar = gameObject.transform.FindChild("Scrol").gameObject.GetComponent<UIScrollBar>();
                JSButton jsb = new JSButton(gameObject.transform.parent.FindChild("CloseButton").gameObject);
                SetCancelWidget(jsb);
                setType(0);
            }
            base.OnFocus();
        }

        public void SetValue()
        {
            if (dragPanel == null)
                return;
            JSLayer layer1 = AddLayer();
            JSLayer layer2 = AddLayer();
            Component[] comps = dragPanel.GetComponentsInChildren(typeof(ZhanBaoGeRenInfo));
            AddButton = new JSWidget[(comps.Length)];
            // The sorted array is walked from its last element, so that element becomes widget 0
            // of layer1.
            Array.Sort(comps, new GameObjectYSort());
            for (int i = comps.Length - 1; i >= 0; i--)
            {
                JSButton jsb = new JSButton(comps[i].gameObject);
                Debug.Log(comps[i].gameObject.name);
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(790, 50), new Vector3(0, 0, -5));
                layer1.AddWidget(jsb);

                // Rows without an add-friend button add only to layer1, so the two layers can
                // differ in length; they are linked through AddButton, not by position.
                OnClickZhaoBaoItemAddFriend Addb = comps[i].gameObject.GetComponentInChildren<OnClickZhaoBaoItemAddFriend>();
                if (Addb != null)
                {
                    int index = comps[i].gameObject.GetComponent<ZhanBaoGeRenInfo>().GetIndex();
                    jsb = new JSButton(Addb.gameObject);
                    jsb.onClick = OnClickAddButton;
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(60, 60), new Vector3(0, 0, -5));
                    layer2.AddWidget(jsb);
                    AddButton[index] = jsb;
                }
            }

            JSButton js = new JSButton(gameObject.transform.FindChild("GeRenXinXiButton").gameObject);
            js.InitHoverSprite( "BTN_Hover1", new Vector3(160, 80), new Vector3(0, 0, -5));
            layer1.AddWidget(js);
            // The same GeRenXinXiButton instance ends both layers.
            layer2.AddWidget(js);

            // Focus starts on the first row of layer1.
            SetActivedJSLayer(0);
            activedJSLayer.SetActiveWidget(0);
        }

        public void OnClickAddButton(JSWidget js)
        {
            JSButton jsb = js as JSButton;
            // UICamera.selectedObject is set to the button first, then its
            // OnClickZhaoBaoItemAddFriend handler is called directly.
            UICamera.selectedObject = jsb.GameObject;
            jsb.GameObject.GetComponent<OnClickZhaoBaoItemAddFriend>().OnClickButton();
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
            base.OnDisable();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                int index = GetCurrentLayerIndex();
                JSButton currB = activedJSLayer.getCurrentWidget() as JSButton;
                if (horizontal >= 0.6f || horizontal <= -0.6f)
                {
                    if (index == 0)
                    {
                        // GeRenXinXiButton ignores horizontal input, as do rows whose AddButton
                        // entry is null.
                        if (currB.GameObject.name.Equals("GeRenXinXiButton"))
                            return;
                        ZhanBaoGeRenInfo info = currB.GameObject.gameObject.GetComponent<ZhanBaoGeRenInfo>();
                        if (AddButton[info.GetIndex()] == null)
                            return;
                        SetActivedJSLayer(1);
                        activedJSLayer.SetActivedWidget((AddButton[info.GetIndex()]));
                    }
                    else
                    {
                        if (currB.GameObject.name.Equals("GeRenXinXiButton"))
                            return;
                        // The add button's parent must carry ZhanBaoGeRenInfo. Its GetIndex is
                        // used as the widget index in layer1, which holds when every row's index
                        // matches its position there.
                        ZhanBaoGeRenInfo info = currB.GameObject.gameObject.transform.parent.gameObject.GetComponent<ZhanBaoGeRenInfo>();
                        SetActivedJSLayer(0);
                        activedJSLayer.SetActiveWidget(info.GetIndex());
                        SetScrollBar();
                    }
                }
                else
                {
                    base.OnAxis(axis, horizontal, vertical);
                    SetScrollBar();
                }
            }
            else if (axis == Axis.Left)
            {
                OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                if (dragPanel == null)
                    return;
                // Any other axis scrolls the drag panel directly by the vertical value, scaled by
                // a wheel factor of -0.25.
                dragPanel.scrollWheelFactor = -0.25f;
                dragPanel.Scroll(vertical);
            }
        }

        public void SetScrollBar()
        {
            if (dragPanel == null || scrollBar == null)
                return;
            JSButton js = activedJSLayer.getCurrentWidget() as JSButton;
            if (js.GameObject.name.Equals("GeRenXinXiButton"))
                return;
            // Up to six rows plus the button fit without scrolling, so the bar is left where it
            // is.
            if (activedJSLayer.GetAllWidgetCount() <= 7)
                return;
            float dragPanleLenth = dragPanel.GetDraggablePanelSize().y;
            int allwidgtsCount = activedJSLayer.GetAllWidgetCount() - 1;
            int index = activedJSLayer.getCurrentWidgetIndex();
            float total = dragPanleLenth - 300;
            // There are count - 1 rows, and the last row, index count - 2, gives y = total and a
            // value of 1. Ten rows with height 700 give a total of 400 and a step of 100, so index
            // 7 gives 200 / 400 = 0.5. Indexes below 5 clamp to 0.
            float avrLenth = total / (allwidgtsCount - 6);
            float y = (activedJSLayer.getCurrentWidgetIndex() - 5) * avrLenth;
            if (y < 0)
                y = 0;
            scrollBar.scrollValue = y / (total);
        }
    }
}
