/*
 * Turns the depot's item list into a two-column grid for the joystick. SetValue rebuilds a single
 * layer from the PackageItem children, sorted by name, and restores the index held in force.
 * OnClickIcon records that index when an item's detail opens, and OnDisable resets it to 0. OnAxis
 * maps D-pad and right-stick input onto the two columns with vertical wrapping, then calls
 * SetScrollBar to match the bar to the selected row; any other axis scrolls the drag panel
 * directly. OnFocus must run first, because it looks up the table, drag panel and scroll bar that
 * these methods read.
 */
namespace JoyStick.Function {
    using System;
    using System.Runtime.CompilerServices;
    using TankUnity;
    using UnityEngine;

    public class DepotPanel : JSPanel {
        private bool isInit;
        private UITable table;
        private UIScrollBar scrollBar;
        private UIDraggablePanel dragPanel;
        /// <summary>
        /// Index of the widget to reselect after SetValue rebuilds the list. It is 0 after the
        /// panel is disabled.
        /// </summary>
        private int force;


        public DepotPanel() {}

        public override void OnDisable() {
            // Clearing force means that after the panel reopens, the next SetValue starts on the
            // first item.
            this.force = 0;
            base.OnDisable();
        }

        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        /// <summary>
        /// Discards all existing widgets, then builds one layer with one button per item. Sorting
        /// by name fixes the widget order, and the two-column navigation in OnAxis depends on that
        /// order.
        /// </summary>
        public void SetValue() {
            this.RemoveAllWidget();
            JSLayer layer = this.AddLayer();
            Component[] componentsInChildren = base.gameObject.GetComponentsInChildren<TankUnity.PackageItem>();
            Array.Sort(componentsInChildren, new GameObjectNameSort());
            foreach (Component component in componentsInChildren) {
                JSButton widget = new JSButton(component.gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(416f, 106f, 0f), new Vector3(200f, 0f, -1f));
                widget.onClick = new JSButton.OnClick(this.OnClickIcon);
                layer.AddWidget(widget);
            }
            base.OnFocus();
            // Keeps an out-of-range index from being applied. With force 5 and only 4 items, 6 <=
            // 4 fails, so the selection made by base.OnFocus stays.
            if ((this.force + 1) <= this.activedJSLayer.GetAllWidgetCount()) {
                this.activedJSLayer.SetActiveWidget(this.force);
            }
        }

        public void OnClickIcon(JSWidget js) {
            JSButton button = js as JSButton;
            button.GameObject.gameObject.GetComponentInChildren<TankUnity.PackDragableItem>().OpenDetail();
            // The index is read after the detail opens, so the next SetValue can return to this
            // same item.
            this.force = this.activedJSLayer.getCurrentWidgetIndex();
        }

        public override void OnFocus() {
            if (!this.isInit) {
                this.table = this.gameObject.transform.FindChild("Center2/DepotContainer").gameObject.GetComponent<UITable>();
                this.dragPanel = this.table.gameObject.GetComponent<UIDraggablePanel>();
                this.scrollBar = this.gameObject.transform.FindChild("Center2/Scroll Bar").gameObject.GetComponent<UIScrollBar>();
                this.SetCancelWidget(new JSButton(GameObject.Find("UI Root (2D)/Camera/DepotPanel/Center2/Close")));
                this.isInit = true;
            }
            base.OnFocus();
        }

        public override void OnLostFocus() {
            base.OnLostFocus();
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical) {
            if (axis == Axis.DPAD) {
                if(this.activedJSLayer == null) {
                    return;
                }
                if(horizontal >= 0.6f) {
                    this.activedJSLayer.MoveToNextWidget(1);
                }
                else if(horizontal <= -0.6f) {
                    this.activedJSLayer.MoveToNextWidget(-1);
                }
                else if(vertical <= -0.6f) {
                    // Moving up from the top row (index 0 or 1) wraps to the last row and keeps
                    // the column. With 7 items, index 0 goes to 6 and index 1 goes to 5. With 6
                    // items, index 0 goes to 4 and index 1 goes to 5.
                    int count = this.activedJSLayer.GetAllWidgetCount();
                    int current = this.activedJSLayer.getCurrentWidgetIndex();
                    if(current - 2 < 0) {
                        if(current % 2 == 0) {
                            if(count % 2 == 0) {
                                this.activedJSLayer.SetActiveWidget(count - 2);
                            }
                            else {
                                this.activedJSLayer.SetActiveWidget(count - 1);
                            }
                        }
                        else {
                            if(count % 2 == 0) {
                                this.activedJSLayer.SetActiveWidget(count - 1);
                            }
                            else {
                                this.activedJSLayer.SetActiveWidget(count - 2);
                            }
                        }
                    }
                    else {
                        this.activedJSLayer.MoveToNextWidget(-2);
                    }
                }
                else if(vertical >= 0.6f) {
                    int count = this.activedJSLayer.GetAllWidgetCount();
                    int current = this.activedJSLayer.getCurrentWidgetIndex();
                    // Moving down wraps once current + 2 exceeds the count: to index 1 for an even
                    // count, or to the last item for an odd count. For example, with 6 items index
                    // 5 goes to 1; with 7 items index 6 stays at 6.
                    if((int)(current + 2) > count) {
                        if(count % 2 == 0) {
                            this.activedJSLayer.SetActiveWidget(1);
                        }
                        else {
                            this.activedJSLayer.SetActiveWidget(count - 1);
                        }
                    }
                    else {
                        this.activedJSLayer.MoveToNextWidget(2);
                    }
                }
                // Runs after every D-pad input, even when no branch above moved the selection.
                this.SetScrollBar();
            }
            else if(axis == Axis.RIGHT_STICK) {
                // Right-stick input reuses the D-pad handling by calling this method again with
                // the axis replaced.
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else {
                if(this.dragPanel == null) {
                    return;
                }
                // The factor -0.25 is set again on every call, just before scrolling by the
                // vertical value.
                this.dragPanel.scrollWheelFactor = -0.25f;
                this.dragPanel.Scroll(vertical);
            }
        }

        /// <summary>
        /// Items fill rows of two, so the row count rounds up (9 items give 5 rows), and with 4
        /// rows or fewer the bar is left alone. Example: panel height 1050 and 10 items give totalY
        /// 600 and single 600. Index 8 (row 4) gives (4 - 3) * 600 = 600, so scrollValue is 1.
        /// Index 6 (row 3) gives 0.
        /// </summary>
        public void SetScrollBar() {
            float y = this.dragPanel.GetDraggablePanelSize().y;
            int rowCount = (this.activedJSLayer.GetAllWidgetCount() + 1) / 2;
            int currentRow = this.activedJSLayer.getCurrentWidgetIndex() / 2;
            if (rowCount <= 4) {
                return;
            }
            float totalY = y - 450;
            float single = totalY / (float)(rowCount - 4);
            float value = (float)(this.activedJSLayer.getCurrentWidgetIndex() / 2 - 3) * single;
            if (value < 0) {
                value = 0;
            }
            this.scrollBar.scrollValue = value / totalY;
        }
    }
}
