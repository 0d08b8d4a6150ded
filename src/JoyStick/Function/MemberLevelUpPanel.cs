/*
 * Adds joystick control to a screen with three layers: a three-column member grid (layer 0), four
 * buttons (layer 1) and the LevelUpdate button (layer 2). OnFocus builds layers 1 and 2 once and
 * leaves layer 0 empty; SetLevelUpMember later fills it and moves focus to layer 2. On layer 0 the
 * player presses A to step into the grid and B to leave it. forceInMember tracks whether the
 * selection is inside, and lastForce keeps the grid index across exits until OnDisable clears it.
 * The SpriteTV object is shown only while layer 0 is the current layer.
 */
namespace JoyStick.Function {
    using System;
    using System.Runtime.CompilerServices;
    using TankUnity;
    using UnityEngine;

    public class MemberLevelUpPanel : JSPanel {
        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;
        private GameObject tvSprite;
        /// <summary>
        /// True while the selection is inside the member grid rather than resting on layer 0 as a
        /// whole.
        /// </summary>
        private bool forceInMember;
        /// <summary>
        /// Grid index restored on the next A press that enters the grid. It is reset to 0 on
        /// disable.
        /// </summary>
        private int lastForce;

        public MemberLevelUpPanel() {}

        #region INIT
        void Awake() {
            if (!JSHub.sEnableJs) {
                Destroy(this);
                return;
            }
        }
        #endregion

        public override void OnDisable() {
            this.lastForce = 0;
            base.OnDisable();
        }

        public override void OnEnable() {
            base.OnEnable();
        }

        public override void OnFocus() {
            // A null dragPanel serves as the first-focus test. The first AddLayer result is
            // replaced at once, which leaves layer 0 as an empty slot for the member grid.
            if (this.dragPanel == null) {
                this.dragPanel = base.gameObject.transform.FindChild("UpdateMemberList").gameObject.GetComponent<UIDraggablePanel>();
                this.scrollBar = base.gameObject.transform.FindChild("BarMupanel/Scroll Bar2").gameObject.GetComponent<UIScrollBar>();
                this.tvSprite = base.gameObject.transform.FindChild("SpriteTV").gameObject;
                this.SetCancelButton(typeof(TankUnity.OnCloseRotateControl));
                JSLayer layer = this.AddLayer();
                layer = this.AddLayer();
                JSButton widget = new JSButton(base.gameObject.transform.FindChild("CKBai").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(50f, 50f, 0f), new Vector3(0f, 0f, -1f));
                layer.AddWidget(widget);
                widget = new JSButton(base.gameObject.transform.FindChild("CKLv").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(50f, 50f, 0f), new Vector3(0f, 0f, -1f));
                layer.AddWidget(widget);
                widget = new JSButton(base.gameObject.transform.FindChild("CKLan").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(50f, 50f, 0f), new Vector3(0f, 0f, -1f));
                layer.AddWidget(widget);
                widget = new JSButton(base.gameObject.transform.FindChild("CKZi").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(50f, 50f, 0f), new Vector3(0f, 0f, -1f));
                layer.AddWidget(widget);
                layer = this.AddLayer();
                widget = new JSButton(base.gameObject.transform.FindChild("LevelUpdate").gameObject);
                widget.InitHoverSprite("BTN_Hover1", new Vector3(160f, 70f, 0f), new Vector3(0f, 0f, -1f));
                layer.AddWidget(widget);
                this.setType(1);
            }
            // The sprite is hidden on every focus. OnAxis shows it again once layer 0 becomes
            // current.
            if (this.tvSprite != null) {
                this.tvSprite.gameObject.SetActive(false);
            }
            base.OnFocus();
        }

        /// <summary>
        /// Does nothing until OnFocus has found the drag panel. If no TankUpdateMember children
        /// exist, layer 0 keeps its old widgets. In every other case the method ends on the first
        /// widget of layer 2.
        /// </summary>
        public void SetLevelUpMember() {
            if(this.dragPanel == null) {
                return;
            }
            Component[] componentsInChildren = this.dragPanel.GetComponentsInChildren<TankUnity.TankUpdateMember>();
            if(componentsInChildren.Length > 0) {
                JSLayer layer = this.GetLayerByIndex(0);
                layer.RemoveAllWidget();
                // Sorting by name fixes the grid order that the three-column steps in OnAxis rely
                // on.
                Array.Sort(componentsInChildren, new GameObjectNameSort());
                for (int i = 0; i < componentsInChildren.Length; i++) {
                    JSButton widget = new JSButton(componentsInChildren[i].gameObject);
                    widget.InitHoverSprite("BTN_Hover1", new Vector3(80f, 80f, 0f), new Vector3(0f, 0f, -5f));
                    layer.AddWidget(widget);
                }
            }
            base.gameObject.transform.FindChild("Back").gameObject.SetActive(false);
            this.SetActivedJSLayer(2);
            this.activedJSLayer.SetActiveWidget(0);
        }

        /// <summary>
        /// Layers 1 and 2 pass every button to the base panel. On layer 0 outside the grid, A
        /// enters the grid at lastForce. Inside the grid, B stores the index and unfocuses the
        /// layer. Any other button goes to the base panel.
        /// </summary>
        public override void OnButton(Button button) {
            int currentIndex = this.GetCurrentLayerIndex();
            if (currentIndex == 2 || currentIndex == 1) {
                base.OnButton(button);
            }
            else if (this.forceInMember) {
                if (button == Button.B) {
                    this.forceInMember = false;
                    this.lastForce = this.activedJSLayer.getCurrentWidgetIndex();
                    this.activedJSLayer.OnLostFocus();
                }
                else {
                    base.OnButton(button);
                }
            }
            else {
                if (button == Button.A) {
                    this.forceInMember = true;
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
                if (currentIndex == 2 || currentIndex == 1) {
                    base.OnAxis(axis, horizontal, vertical);
                    // If the base move has landed on layer 0, the layer is unfocused at once, so
                    // the grid shows no selection until A is pressed.
                    if (this.GetCurrentLayerIndex() == 0) {
                        this.activedJSLayer.OnLostFocus();
                    }
                }
                else if (this.forceInMember) {
                    int currentItem = this.activedJSLayer.getCurrentWidgetIndex();
                    int allItem = this.activedJSLayer.GetAllWidgetCount();
                    if (horizontal >= 0.6f || horizontal <= -0.6f) {
                        base.OnAxis(axis, horizontal, vertical);
                    }
                    else if(vertical >= 0.6f) {
                        // The grid has three columns. Moving down wraps to 0 when current + 3
                        // exceeds the count: with 8 items, index 6 gives 9 > 8 and goes to 0,
                        // while index 4 moves to 7. Moving up from the top row jumps to the last
                        // item, so with 8 items index 1 goes to 7.
                        if (((int)currentItem + 3) > allItem) {
                            this.activedJSLayer.SetActiveWidget(0);
                        }
                        else {
                            this.activedJSLayer.MoveToNextWidget(3);
                        }
                    }
                    else if (vertical <= -0.6f) {
                        if ((currentItem - 3) < 0) {
                            this.activedJSLayer.SetActiveWidget(allItem - 1);
                        }
                        else {
                            this.activedJSLayer.MoveToNextWidget(-3);
                        }
                    }
                    this.SetScrollBar();
                }
                else {
                    base.OnAxis(axis, horizontal, vertical);
                }
                // After each D-pad step, the visibility of tvSprite is made to follow whether
                // layer 0 is current.
                if (this.GetCurrentLayerIndex() == 0 && !this.tvSprite.activeInHierarchy) {
                    this.tvSprite.gameObject.SetActive(true);
                }
                else if (this.GetCurrentLayerIndex() != 0 && this.tvSprite.activeInHierarchy) {
                    this.tvSprite.gameObject.SetActive(false);
                }
            }
            else if(axis == Axis.RIGHT_STICK) {
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else {
                // Wheel-style scrolling of the list happens only while the selection is inside the
                // grid.
                if (this.forceInMember) {
                    if (this.dragPanel == null) {
                        return;
                    }
                    this.dragPanel.scrollWheelFactor = -0.5f;
                    this.dragPanel.Scroll(vertical);
                }
            }
        }

        /// <summary>
        /// Three items per row, and with 9 items or fewer (three rows) the bar is left alone.
        /// Example: panel height 662 and 12 items give height 300, 4 rows and roww 300 / 1.2 = 250.
        /// Index 9 (row 3) gives 1.2 * 250 = 300, so scrollValue is 1. Row 2 gives 50 / 300, about
        /// 0.17. Rows 0 and 1 are clamped to 0.
        /// </summary>
        public void SetScrollBar() {
            if(this.dragPanel == null || this.scrollBar == null) {
                return;
            }
            int allItemCount = this.activedJSLayer.GetAllWidgetCount();
            if(allItemCount <= 9) {
                return;
            }
            float y = this.dragPanel.GetDraggablePanelSize().y;
            float height = y - 362;
            // The row count rounds up, so 10 items give 4 rows.
            int rowCount = allItemCount % 3 == 0 ? allItemCount / 3 : allItemCount / 3 + 1;
            int currentForce = this.activedJSLayer.getCurrentWidgetIndex();
            int currentRow = currentForce / 3;
            float roww = height / (rowCount - 2.8f);
            float val = (currentRow - 1.8f) * roww;
            if (val < 0) {
                val = 0;
            }
            this.scrollBar.scrollValue = val / height;
        }
    }
}
