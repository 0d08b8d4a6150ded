/*
 * Drives gamepad selection in the server list. On each focus, ServerList rebuilds a layer from the
 * list's server buttons and keeps them in a JSStrengthList, so d-pad or slider input steps the
 * selected cell, moves the scroll bar to match and marks the cell active. OnFocus needs
 * serversList, which only OnEnable creates, together with the scroll bar and draggable panel it
 * finds by absolute scene path. ServerItem is a comparer that orders components by their height on
 * screen.
 */
using UnityEngine;
using System.Collections;
using JoyStick;
using TankUnity;

namespace JoyStick.Login {
    class ServerItem : IComparer {
        public ServerItem() { }
        #region IComparer 成员

        /// <summary>
        /// Sorts higher world y first. For example, x at y 1.0 and y at 0.5 give (0.5 - 1.0) * 100
        /// = -50, so x comes first. The int cast truncates, so heights closer than 0.01 compare
        /// equal.
        /// </summary>
        public int Compare(object x, object y) {
            Component fir = (Component)x;
            Component sec = (Component)y;

            return (int)((sec.transform.position.y - fir.transform.position.y) * 100);
        }

        #endregion
    }

    public class ServerList : JSPanel {
        UIDraggablePanel draggablePanel;
        bool isScroollBar;
        UIScrollBar scrollBar;

        public JSStrengthList serversList;

        public ServerList() {
        }

        void Awake() {
            if (!JSHub.sEnableJs) {
                GameObject.Destroy(this);
                return;
            }
        }

        public override void OnEnable() {
            GameObject tmp = GameObject.Find("UI Root (2D)/Camera/Anchor-Center/Panel/LogoUI/ServerListUI/ScrollBar");
            // Without a scroll bar at that path, setScrollBarValue does nothing.
            if (tmp == null) {
                isScroollBar = false;
            }
            else {
                isScroollBar = true;
                scrollBar = tmp.GetComponentInChildren<UIScrollBar>();
            }

            tmp = GameObject.Find("UI Root (2D)/Camera/Anchor-Center/Panel/LogoUI/ServerListUI/ServerListPanel");
            draggablePanel = tmp.GetComponent<UIDraggablePanel>();
            serversList = new JSStrengthList(this);
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical) { 
            if (axis == Axis.DPAD) {
                // Positive input is checked first. Values between -0.8 and 0.8 move nothing but
                // still refresh the scroll bar and the active widget.
                if (horizontal >= 0.8f || vertical >= 0.8f) {
                    serversList.nextCell(1);
                }
                else if (horizontal <= -0.8f || vertical <= -0.8f) {
                    serversList.nextCell(-1);
                }
                setScrollBarValue();
                GetCurrentLayer().SetActivedWidget(serversList.getCurrentCell());
            }
            else if (axis == Axis.SLIDER) {
                // Slider input is handled exactly like the d-pad.
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
        }

        public void setScrollBarValue() {
            if (isScroollBar == false) {
                return;
            }

            // The panel size cancels out, leaving (index - 6) / (cells - 7). For example, 17 cells
            // at index 11 give 5 / 10 = 0.5.
            int count = serversList.getCellNum() - 7;
            float size = draggablePanel.GetDraggablePanelSize().y - 500;
            float _widthValue = size / count;
            float _scrollValue = (serversList.getCurrentIndex() - 6) * _widthValue;
            scrollBar.scrollValue = _scrollValue / (draggablePanel.GetDraggablePanelSize().y - 500);
        }

        public override void OnDisable() {
            if (serversList != null) {
                serversList.SetCurrCellLostFocus();
                serversList.InitList();
            }

            RemoveAllWidget();
        }

        public override void OnFocus() {
            this.SetCancelButton(typeof(OnClickServerList));

            UIGrid grid = this.GetComponentInChildren<UIGrid>();
            OnClickServerList[] btns = grid.gameObject.GetComponentsInChildren<OnClickServerList>();

            JSLayer layer = AddLayer();

            // Each button goes both into the layer and into serversList, so the list cells and the
            // layer widgets are the same objects.
            serversList.clearList();
            foreach (OnClickServerList btn in btns) {
                JSButton jsbtn = new JSButton(btn.gameObject);
                jsbtn.InitHoverSprite("BTN_Hover1", new Vector3(400F, 75F, 0F), new Vector3(0F, -18F, -5));
                layer.AddWidget(jsbtn);
                serversList.addCell(jsbtn);
            }

            // Reapplies the kept index to the freshly added cells so the previous selection
            // survives a refocus.
            serversList.SetCurrentIndex(serversList.getCurrentIndex());

            layer.SetActivedWidget(serversList.GetCellByIndex(serversList.getCurrentIndex()));
            setScrollBarValue();
            base.OnFocus();
        }

        public override void OnLostFocus() {
            serversList.SetCurrCellLostFocus();
            RemoveAllWidget();
            base.OnLostFocus();
        }

        void OnClick(JSButton button) {
            this.Pop();
        }

        public void EnableObject(bool b) {
            if (b) {
                this.Push();
            }
            else {
                this.Pop();
            }
        }
    }
}
