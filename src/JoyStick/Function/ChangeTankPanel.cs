/*
 * Drives the tank-change screen from a joystick when JSHub.sEnableJs is set. On first focus it
 * builds a tab from the ButtonTable entries. SetChangeTank then rebuilds the body as one layer per
 * tank ID range plus a final action layer, and SetButton swaps out just that final layer. Every
 * axis move goes to the base panel first and then resyncs the horizontal scroll bar to the focused
 * widget. dragPanel and scroll must be cached by OnFocus before SetScrollerBar or SetChangeTank
 * does anything.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class ChangeTankPanel : JSPanel
    {
        private JSTab tab;
        private UIDraggablePanel dragPanel;
        private UIScrollBar scroll;
        void Awake()
        {
            // Without joystick support the component removes itself, so no arrows or navigation
            // are added.
            if (!JSHub.sEnableJs)
            {
                DestroyObject(this);
                return;
            }
            //加左右箭头标志
            JSUtil.AddSpriteToGM(this.gameObject, "LB_h", new Vector3(93, 67), new Vector3(-160, 228));
            JSUtil.AddSpriteToGM(this.gameObject, "RB_h", new Vector3(93, 67), new Vector3(340, 228));
        }

        public override void OnFocus()
        {
            // tab doubles as the first-focus flag; later focuses skip the build and go straight to
            // the base.
            if (tab == null)
            {
                SetCancelButton(typeof(OnClickChangeTank));
                tab = AddTab() as JSTab;
                Component[] components = gameObject.transform.FindChild("ButtonTable").gameObject.GetComponentsInChildren(typeof(OnActiveTankTable));
                Array.Sort(components, new GameObjectNameSort());
                foreach (Component c in components)
                {
                    JSButton jsb = new JSButton(c.gameObject);
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(230, 60), new Vector3(1, 0, -5));
                    tab.addItem(jsb);
                }
                tab.SetDefault(0);

                // Cached here because SetScrollerBar and SetChangeTank return early while either
                // is still null.
                dragPanel = gameObject.transform.FindChild("TankPanel").gameObject.GetComponent<UIDraggablePanel>();
                scroll = gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
            }
            base.OnFocus();
        }
       
        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            base.OnAxis(axis, horizontal, vertical);
            SetScrollerBar();
        }

        public void SetScrollerBar()
        {
            if (dragPanel == null || scroll == null)
                return;

            int AllWidgetCount = activedJSLayer.GetAllWidgetCount();
            // Three widgets fit without scrolling, so the bar rests at the start.
            if (AllWidgetCount<=3)
            {
                scroll.scrollValue = 0;
                return;
            }
            int surplusNum = AllWidgetCount - 3;
            float dragPanleLenth = dragPanel.GetDraggablePanelSize().x - 630 ;
            
            // The ratio reduces to (index - 2) / (count - 3), so the panel width cancels out. With
            // 7 widgets and width 1030, the length is 400 and the step 100; index 4 gives y 200
            // and 0.5, and the last index 6 gives 1.
            float avrLenth = dragPanleLenth / surplusNum;

            float y = (activedJSLayer.getCurrentWidgetIndex()-2) * avrLenth ;
            scroll.scrollValue = y / dragPanleLenth;
        }

        public void SetChangeTank()
        {
            if (dragPanel == null)
                return;
            Component[] comps = dragPanel.GetComponentsInChildren(typeof(TankSelectItem));
            Array.Sort(comps, new GameObjectNameSort());
            RemoveAllWidget(); JSButton jsb;
            if (comps.Length > 0)
            {
                JSLayer layer = AddLayer();
                // Names must parse as integers. A new layer opens each time a name reaches the
                // threshold, which then rises by 10000: names 10001, 10002, 20001, 30005 give
                // layers {10001, 10002}, {20001}, {30005}. This only groups by range when the
                // sorted order is ascending by number.
                int tankTypeID = 20000;
                foreach (Component c in comps)
                {
                    if (int.Parse(c.gameObject.name) >= tankTypeID)
                    {
                        layer = AddLayer();
                        tankTypeID += 10000;
                    }
                    jsb = new JSButton(c.gameObject);
                    jsb.InitHoverSprite("BTN_Hover1", new Vector3(164, 96), new Vector3(76, -40, -5));
                    layer.AddWidget(jsb);
                }
            }

            // The action layer is always appended last, even when neither button is active,
            // because SetButton removes the last layer to replace it.
            JSLayer layer2 = AddLayer();
            GameObject go = gameObject.transform.FindChild("UseTank").gameObject;
            if (go.activeInHierarchy)
            {
                jsb = new JSButton(go);
                jsb.InitHoverSprite("BTN_Hover2", new Vector3(260, 96), new Vector3(0, 0, -5));
                layer2.AddWidget(jsb);
            }
            go = gameObject.transform.FindChild("Repaier").gameObject;
            if (go.activeInHierarchy)
            {
                jsb = new JSButton(go);
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(200, 96), new Vector3(0, 0, -5));
                layer2.AddWidget(jsb);
            }
            setType(1);
            base.OnFocus();
        }

        public void SetButton()
        {
            // Assumes the last layer is the action layer from SetChangeTank; the rebuild gives
            // both buttons the same smaller hover frame.
            RemoveLayerByIndex(GetAllLayerCount() - 1);
            JSLayer layer2 = AddLayer();
            GameObject go = gameObject.transform.FindChild("UseTank").gameObject;
            JSButton jsb;
            if (go.activeInHierarchy)
            {
                jsb = new JSButton(go);
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(120, 90), new Vector3(0, 0, -5));
                layer2.AddWidget(jsb);
            }
            go = gameObject.transform.FindChild("Repaier").gameObject;
            if (go.activeInHierarchy)
            {
                jsb = new JSButton(go);
                jsb.InitHoverSprite("BTN_Hover1", new Vector3(120, 90), new Vector3(0, 0, -5));
                layer2.AddWidget(jsb);
            }
        }
    }
}
