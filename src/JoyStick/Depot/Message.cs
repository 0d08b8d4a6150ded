/*
 * Drives gamepad navigation for a message list and for the award panel that one message can open.
 * OnFocus first finds the list's scroll container and scroll bar, and SetPanel depends on them.
 * SetPanel then fills layer 0 with a delete-all button and the message items, sorted by name. When
 * SetSecondPanel is called, the OpenSecond flag sends all focus, button and axis input to a
 * separate secondLayer holding the award items and a status button. Pressing B clears the flag and
 * asks the clicked message to close its panel. After each move, SetScrollBar works out the scroll
 * bar value from the selected index.
 */
using System;
using UnityEngine;
using JoyStick.Function;

namespace JoyStick.Depot
{
    public class Message:JSPanel
    {
        /// <summary>
        /// Scroll container of the message list. It is looked up on the first OnFocus, and
        /// SetSecondPanel also searches it for award items.
        /// </summary>
        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;
        /// <summary>
        /// Scroll container and bar of the award panel. They are supplied by SetSecondPanel and
        /// used only for horizontal scrolling in SetScrollBar.
        /// </summary>
        private UIDraggablePanel dragPanel2;
        private UIScrollBar scrollBar2;
        /// <summary>
        /// Message button last clicked, recorded by OnClickMessage. SetPanel uses it to restore the
        /// selection, and B uses it to close that message's award panel.
        /// </summary>
        private JSWidget lastItem;
        private JSLayer secondLayer;
        /// <summary>
        /// True from SetSecondPanel until B is pressed. While set, focus, buttons, axes and
        /// scrolling all act on secondLayer instead of the base layers.
        /// </summary>
        private bool OpenSecond = false;
        /// <summary>
        /// Award widget last clicked, recorded by OnClickGoods. It is reselected when focus returns
        /// while the award panel is open.
        /// </summary>
        private JSWidget lastGoods;
        public Message()
        {

        }

        private void Awake()
        {
            // With gamepad support off, the component removes itself, so this panel never takes
            // input.
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }          
        }

		public override void OnFocus()
		{
            // A null dragPanel doubles as the first-focus flag, so the scene lookups and the
            // cancel button are set up once.
            if (dragPanel == null)
            {
                dragPanel = gameObject.gameObject.transform.FindChild("Center/Content/ContentBasePanel").gameObject.GetComponent<UIDraggablePanel>();
                scrollBar = gameObject.gameObject.transform.FindChild("Center/Content/Scroll Bar2").gameObject.GetComponent<UIScrollBar>();
                SetCancelButton(typeof(TankUnity.OnClickNewMessageClose));
            }
            // While the award panel is open, regaining focus only reselects the last award item.
            // Base focus is skipped so the message list does not take input back.
            if (OpenSecond)
            {
                if (lastGoods != null && secondLayer != null)
                {
                    secondLayer.SetActiveWidget(lastGoods);
                }
            }                
            else
            {
                base.OnFocus();
            }
		}

        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }

        public override void OnButton(Button button)
        {
            if (!OpenSecond)
            {
                base.OnButton(button);
            }
            else if(button == Button.B)
            {
                // The flag is cleared before closing, so later input goes to the list again.
                // lastItem must already hold a message button, because its NewMessageItem does the
                // closing.
                OpenSecond = false;
                JSButton j = lastItem as JSButton;
                TankUnity.NewMessageItem _item = j.GameObject.GetComponent<TankUnity.NewMessageItem>();
                _item.CloseSecondPanel();
            }
            else
            {
                // Every other button goes to the award layer rather than the message list.
                secondLayer.OnButton(button);
            }
        }
        public void SetSecondPanel(UIDraggablePanel drag, UIScrollBar scroll)
        {
            OpenSecond = true;

            // The layer is created once and emptied on every call, so opening a second message
            // does not stack widgets from the first.
            if (secondLayer==null)
            {
                secondLayer = new JSLayer();
            }
            secondLayer.RemoveAllWidget();
            
            dragPanel2 = drag;
            scrollBar2 = scroll;
            // Award items are gathered from the message list container. drag only supplies the
            // scroll size and the parent in which the status button is found.
            Component[] panels = dragPanel.gameObject.GetComponentsInChildren(typeof(TankUnity.NewMessageAwardItem));
            Array.Sort(panels, new GameObjectNameSort());
            foreach (Component c in panels)
            {
                JSButton js = new JSButton(c.gameObject);
                js.InitHoverSprite("BTN_Hover1", new Vector3(100, 100, 0), new Vector3(44, -44, -5));
                secondLayer.AddWidget(js);
            }
            // The status button is added after the award items, so it is always the last widget.
            // SetScrollBar relies on this to skip scrolling when it is selected.
            JSButton jsClose = new JSButton(drag.gameObject.transform.parent.GetComponentInChildren(typeof(TankUnity.OnNewMessageStatusButtonClick)).gameObject);
            if(jsClose!=null)
            {
                jsClose.InitHoverSprite("BTN_Hover1", new Vector3(150, 65, 0), new Vector3(0, 0, -5));
                secondLayer.AddWidget(jsClose);
            }
            secondLayer.OnFocus();
        }
        public void OnClickGoods(JSWidget js)
        {
            lastGoods = js;
        }
		public void OnClickMessage(JSWidget js)
		{
            lastItem = js;
		}

        /// <summary>
        /// In list mode the D-pad is handled by base navigation. In award mode only horizontal
        /// pushes of at least 0.6 either way move the selection, one widget at a time, and vertical
        /// input is ignored.
        /// </summary>
        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                if (!OpenSecond)
                {
                    base.OnAxis(axis, horizontal, vertical);
                    SetScrollBar();
                }
                else
                {
                    if (horizontal >= 0.6f)
                    {
                        secondLayer.MoveToNextWidget(1);
                        SetScrollBar();
                    }
                    else if(horizontal <= -0.6f)
                    {
                        secondLayer.MoveToNextWidget(-1);
                        SetScrollBar();
                    }
                }
            }
            else if (axis == Axis.HORIZONTAL)
            {
                // The horizontal axis is rerouted through the D-pad path, so both inputs behave
                // the same.
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            
        }

		public void SetPanel()
		{
            Component[] panels =  dragPanel.gameObject.GetComponentsInChildren(typeof(TankUnity.NewMessageItem));
            Array.Sort(panels, new GameObjectNameSort());
            // Layer 0 is dropped on every call. With no messages it stays removed, leaving the
            // list with no navigable widgets.
            RemoveLayerByIndex(0);
            if (panels.Length > 0)
            {
                
                JSLayer layer = AddLayer();
                // The delete-all button goes in first, at widget index 0, so the first message
                // sits at index 1. That is why the default selection is 1 and SetScrollBar
                // subtracts one from the count.
                Transform delete = gameObject.gameObject.transform.FindChild("Center/Content/DeleteAllButton");
                if (delete != null)
                {
                    JSButton js = new JSButton(delete.gameObject);
                    js.InitHoverSprite("BTN_Hover1", new Vector3(150, 65, 0), new Vector3(0, 0, -5));
                    layer.AddWidget(js);
                }
                foreach (Component c in panels)
                {
                    JSButton js = new JSButton(c.gameObject);
                    js.InitHoverSprite("BTN_Hover1", new Vector3(820, 120, 0), new Vector3(400, -25, -5));
                    layer.AddWidget(js);
                    js.onClick += OnClickMessage;
                }
                
                // The new layer must be activated before a widget in it can be selected.
                base.OnFocus();
                if (lastItem != null)
                {
                    activedJSLayer.SetActivedWidget(lastItem);
                }
                else
                {
                    activedJSLayer.SetActiveWidget(1);
                }
            }

		}
        public void SetScrollBar()
        {            
            if (!OpenSecond)
            {
                // Only message items are counted, without the delete-all button. Five or fewer fit
                // without scrolling, so the bar is left as it is.
                int allCount = activedJSLayer.GetAllWidgetCount() - 1;
                if (allCount < 5)
                {
                    return;
                }
                float offsetHeight = dragPanel.GetDraggablePanelSize().y;
                int ii = activedJSLayer.getCurrentWidgetIndex() - 1;
                // 430 is subtracted from the content height to leave the scrollable range, and
                // each message past the fourth adds one step. Example: 10 messages (11 widgets)
                // and a height of 1030 give 600 / 6 = 100 per step. Selecting widget index 5 gives
                // (5 - 3) * 100 = 200, so scrollValue is 200 / 600, about 0.33.
                float totalHeight = offsetHeight - 430;
                float scrollOffset = totalHeight / (allCount - 4); ;
                float offset = (activedJSLayer.getCurrentWidgetIndex() - 3) * scrollOffset;
                scrollBar.scrollValue = offset / totalHeight;
            }
            else
            {

                if (secondLayer == null)
                {
                    return;
                }
                // Here the count includes the status button. The last widget, the status button,
                // leaves the scroll where it is, so stepping onto it does not move the award row.
                int allCount = secondLayer.GetAllWidgetCount();
                if (allCount < 5)
                {
                    return;
                }
                int ii = secondLayer.getCurrentWidgetIndex();
                if (ii == allCount - 1)
                {
                    return;
                }
                // Award items scroll horizontally, so the same formula is applied to the panel's
                // width.
                float offsetWidth = dragPanel2.GetDraggablePanelSize().x;
                float totalWidth = offsetWidth - 430;
                float scrollOffset = totalWidth / (allCount - 4); ;
                float offset = (secondLayer.getCurrentWidgetIndex() - 3) * scrollOffset;
                scrollBar2.scrollValue = offset / totalWidth;
            }
            
            
        }
    }
}
