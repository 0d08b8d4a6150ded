/*
 * Drives joystick navigation for a member list (layer 0) and the buttons of the selected member's
 * detail view (layer 1). SetMemebers hands over the list table and raises setVlue. Update then
 * waits until the table is no longer repositioning, and MemberInit rebuilds layer 0 and selects
 * the top entry. Pressing A on the list stores the index in lastForce and moves to layer 1, which
 * SetSencondPanel fills from the detail buttons that are visible; B on layer 1 returns to the
 * stored entry. The first flag makes SetSencondPanel skip its first call after the panel loses
 * focus or is disabled.
 */
namespace JoyStick.Function {
    using System;
    using TankUnity;
    using UnityEngine;

    public class MembersUIPanel : JSPanel {
        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;
        private UITable table;
        /// <summary>
        /// Set by SetMemebers and cleared by MemberInit. While it is true, Update checks the table
        /// every frame.
        /// </summary>
        public bool setVlue = false;
        /// <summary>
        /// False after focus loss or disable, so the next SetSencondPanel call only sets this flag
        /// and builds nothing.
        /// </summary>
        private bool first;
        /// <summary>
        /// Index of the list entry chosen with A. It is restored when B returns to layer 0.
        /// </summary>
        private int lastForce;

        public MembersUIPanel() {}

        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        public override void OnEnable() {
            base.OnEnable();
        }

        public override void OnFocus() {
            if (this.dragPanel == null) {
                this.dragPanel = base.gameObject.transform.FindChild("Center/MemberList").gameObject.GetComponent<UIDraggablePanel>();
                this.scrollBar = base.gameObject.transform.FindChild("Center/Scroll Bar").gameObject.GetComponent<UIScrollBar>();
                this.SetCancelButton(typeof(TankUnity.OnCloseRotateControl));
            }
            base.OnFocus();
        }

        private void Update() {
            // Building only after repositionNow clears means the Y-based sort in MemberInit sees
            // the rows after the pending reposition.
            if (this.table != null && !this.table.repositionNow && this.setVlue) {
                this.MemberInit();
            }
        }

        public void MemberInit() {
            this.setVlue = false;
            // Layer 0 is reused if it exists, so the detail layer keeps index 1.
            JSLayer layer = this.GetLayerByIndex(0);
            if (layer == null) {
                layer = this.AddLayer();
            }
            else {
                layer.RemoveAllWidget();
            }
            // The "0/BG" entry is always the first widget, ahead of the sorted members.
            JSButtonPressed widget = new JSButtonPressed(this.dragPanel.gameObject.transform.FindChild("0/BG").gameObject);
            widget.InitHoverSprite("BTN_Hover1", new Vector3(363f, 103f, 0f), new Vector3(181f, -52f, -3f));
            layer.AddWidget(widget);
            Component[] componentsInChildren = this.dragPanel.GetComponentsInChildren<TankUnity.TankMember>();
            if (componentsInChildren.Length > 0) {
                Array.Sort(componentsInChildren, new GameObjectYSort());
                // Members are added from the end of the GameObjectYSort order back to its start.
                for(int i = (componentsInChildren.Length - 1); i >= 0; i--) {
                    widget = new JSButtonPressed(componentsInChildren[i].gameObject);
                    widget.InitHoverSprite("BTN_Hover1", new Vector3(363f, 103f, 0f), new Vector3(181f, -52f, -5f));
                    layer.AddWidget(widget);
                }
            }
            base.OnFocus();
            this.activedJSLayer.SetActiveWidget(0);
            this.SetScrollBar();
        }

        /// <summary>
        /// Does the same lookups as OnFocus, so MemberInit can run even if this method is called
        /// before the first focus.
        /// </summary>
        public void SetMemebers(UITable table) {
            if (this.dragPanel == null) {
                this.dragPanel = base.gameObject.transform.FindChild("Center/MemberList").gameObject.GetComponent<UIDraggablePanel>();
                this.scrollBar = base.gameObject.transform.FindChild("Center/Scroll Bar").gameObject.GetComponent<UIScrollBar>();
                this.SetCancelButton(typeof(TankUnity.OnCloseRotateControl));
            }
            this.table = table;
            this.setVlue = true;
        }

        public override void OnDisable() {
            this.first = false;
            this.RemoveAllWidget();
            base.OnDisable();
        }

        public override void OnLostFocus() {
            this.first = false;
            base.OnLostFocus();
            this.activedJSLayer = null;
        }

        /// <summary>
        /// Rebuilds layer 1 from LevelUp, always present, plus UnWear and wear only when they are
        /// active in the hierarchy. Each button starts unfocused, and the selection is then set to
        /// lastForce.
        /// </summary>
        public void SetSencondPanel() {
            if (!this.first) {
                this.first = true;
                return;
            }
            if(this.GetAllLayerCount() == 0) {
                this.AddLayer();
            }
            this.SetActivedJSLayer(1);
            this.activedJSLayer.RemoveAllWidget();
            JSButton widget = new JSButton(base.gameObject.transform.FindChild("Center/MemberDetail/LevelUp").gameObject);
            widget.InitHoverSprite("BTN_Hover1", new Vector3(130f, 60f, 0f), new Vector3(70f, 50f, -3f));
            widget.OnLostFocus();
            this.activedJSLayer.AddWidget(widget);
            GameObject obj2 = base.gameObject.transform.FindChild("Center/MemberDetail/UnWear").gameObject;
            if (obj2.activeInHierarchy) {
                widget = new JSButton(obj2.gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(130f, 60f, 0f), new Vector3(70f, 50f, -5f));
                widget.OnLostFocus();
                this.activedJSLayer.AddWidget(widget);
            }
            obj2 = base.gameObject.transform.FindChild("Center/MemberDetail/wear").gameObject;
            if (obj2.activeInHierarchy) {
                widget = new JSButton(obj2.gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(130f, 60f, 0f), new Vector3(70f, 50f, -5f));
                widget.OnLostFocus();
                this.activedJSLayer.AddWidget(widget);
            }
            this.activedJSLayer.SetActiveWidget(this.lastForce);
        }

        /// <summary>
        /// On the list, only A and B are handled. The detail layer is added on the first A, and
        /// base.OnButton runs while layer 0 is still active. On layer 1, B goes back to the stored
        /// list entry.
        /// </summary>
        public override void OnButton(Button button) {
            int currentIndex = this.GetCurrentLayerIndex();
            if (currentIndex == 0) {
                if (button == Button.A) {
                    if(this.GetAllLayerCount() == 1) {
                        this.AddLayer();
                    }
                    this.lastForce = this.activedJSLayer.getCurrentWidgetIndex();
                    base.OnButton(button);
                    this.SetActivedJSLayer(1);
                    base.OnFocus();
                }
                else if(button == Button.B) {
                    base.OnButton(button);
                }
            }
            else {
                if (button == Button.B) {
                    this.SetActivedJSLayer(0);
                    this.activedJSLayer.SetActiveWidget(this.lastForce);
                }
                else {
                    base.OnButton(button);
                }
            }
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical) {
            if (axis == Axis.DPAD) {
                int currentIndex = this.GetCurrentLayerIndex();
                if (currentIndex == 0) {
                    // Only vertical moves on the list change the row, so only those update the
                    // scroll bar.
                    if (vertical >= 0.6f || vertical <= -0.6f) {
                        base.OnAxis(axis, horizontal, vertical);
                        this.SetScrollBar();
                    }
                    else {
                        base.OnAxis(axis, horizontal, vertical);
                    }
                }
                else {
                    base.OnAxis(axis, horizontal, vertical);
                }
            }
            else if(axis == Axis.RIGHT_STICK) {
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else {
                if (this.dragPanel == null) {
                    return;
                }
                // Any axis other than the D-pad or right stick scrolls the list, with the factor
                // set again on every call.
                this.dragPanel.scrollWheelFactor = -0.5f;
                this.dragPanel.Scroll(vertical);
            }
        }

        /// <summary>
        /// One item per row, and with 3 items or fewer the bar is left alone. Example: panel height
        /// 630 and 6 items give height 300 and roww 100. Index 4 gives 200 / 300, about 0.67, and
        /// index 5 gives 1. Indexes 0 to 2 are clamped to 0.
        /// </summary>
        public void SetScrollBar() {
            if (this.dragPanel == null || this.scrollBar == null) {
                return;
            }
            int allItemCount = this.activedJSLayer.GetAllWidgetCount();
            if (allItemCount <= 3) {
                return;
            }
            float y = this.dragPanel.GetDraggablePanelSize().y;
            int currentForce = this.activedJSLayer.getCurrentWidgetIndex();
            float height = y - 330;
            float roww = height / (allItemCount - 3);
            float val = (currentForce - 2) * roww;
            if (val < 0) {
                val = 0;
            }
            this.scrollBar.scrollValue = val / height;
        }
    }
}
