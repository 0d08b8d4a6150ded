/*
 * A gamepad panel for a notice list. Enabling registers it with the scene's ActivityPanel and sets
 * a flag, and the next Update turns every ActivityNoticeItem child into a focusable button in name
 * order. Focusing a notice triggers its OK action at once. The left stick acts as the D-pad, while
 * any other axis scrolls the child draggable panel named noticePanel.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
    public class GongGaoPanel : JSPanel
    {
        private UIDraggablePanel dragPanel;
        private bool setValue;

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        void Update()
        {
            if (this.setValue)
            {
                this.CollectWidget();
                // The flag is cleared after building, so the layer is built once per enable.
                this.setValue = false;
            }
        }

        private void CollectWidget()
        {
            ActivityNoticeItem[] items = gameObject.GetComponentsInChildren<ActivityNoticeItem>();
            Array.Sort(items, new GameObjectNameSort());
            JSLayer layer = this.AddLayer();
            foreach (Component comp in items)
            {
                JSButton button = new JSButton(comp.gameObject);
                button.onFocus += this.ButtonOnFocus;
                button.InitHoverSprite("BTN_Hover1", new Vector3(180.0f, 70.0f, 0.0f), new Vector3(0, 0, -1.0f));
                layer.AddWidget(button);
            }
            UIDraggablePanel[] panels = this.gameObject.GetComponentsInChildren<UIDraggablePanel>();
            foreach (UIDraggablePanel panel in panels)
            {
                // Only the draggable panel named noticePanel is used. If none matches, dragPanel
                // keeps its previous value, which is null at first, and OnAxis then ignores scroll
                // input.
                if (panel.name == "noticePanel")
                {
                    this.dragPanel = panel;
                    break;
                }
            }
            base.OnFocus();
        }

        public override void OnEnable()
        {
	        JoyStick.Depot.ActivityPanel activityPage = GameObject.FindObjectOfType(typeof(Depot.ActivityPanel)) as JoyStick.Depot.ActivityPanel;
	        if (activityPage != null)
	        {
		        activityPage.SetActivedPanel(this);
	        }
            this.setValue = true;
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                base.OnAxis(axis, horizontal, vertical);
            }
            else if (axis == Axis.LEFT)
            {
                base.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                // Any axis other than DPAD and LEFT scrolls the list without moving focus.
                if (this.dragPanel == null)
                {
                    return;
                }
                // The factor is set before every Scroll call: the stick value has its sign
                // reversed and is scaled by a quarter.
                this.dragPanel.scrollWheelFactor = -0.25f;
                this.dragPanel.Scroll(vertical);
            }
        }


        public void ButtonOnFocus(JSWidget widget)
        {
            JSButton button = widget as JSButton;
            // The cast holds because only JSButtons subscribe to this handler.
            button.OnOK();
        }
    }
}
