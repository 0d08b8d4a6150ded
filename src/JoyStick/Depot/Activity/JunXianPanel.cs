/*
 * A gamepad panel for a reward list laid out two widgets per row. On the first Update after enable
 * it wraps the OnClickActivityGetJunXianAward object inside each ActivityJunXianItem in a hover
 * button and adds it to one layer. The D-pad and left stick move focus by one widget horizontally
 * and by two vertically, wrapping between the first and last rows while keeping the column. After
 * each such move, SetScrollBar makes the scroll bar follow the focused row. The right stick
 * scrolls the draggable panel directly. Widgets are removed on disable and rebuilt on the next
 * enable.
 */
using System;
using UnityEngine;
using TankUnity;

namespace JoyStick.Depot.Activity
{
    public class JunXianPanel : JSPanel
    {

        private UIDraggablePanel dragPanel;
        private UIScrollBar scrollBar;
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
                this.SetValue();
                // The flag is cleared after building, so the layer is built once per enable.
                this.setValue = false;
            }
        }


        public void SetValue()
        {
            dragPanel = this.gameObject.GetComponentInChildren<UIDraggablePanel>();
            scrollBar = this.gameObject.GetComponentInChildren<UIScrollBar>();
            JSLayer layer = this.AddLayer();
            ActivityJunXianItem[] items = gameObject.GetComponentsInChildren<ActivityJunXianItem>();
            // items[0] throws if there are no ActivityJunXianItem children. If the first item's
            // name has no 0 in it, the array is treated as reversed and flipped in place: with 5
            // items, pairs 0/4 and 1/3 are swapped and index 2 stays.
            if (!items[0].gameObject.name.Contains("0"))
            {
                for (int i = 0; i < items.Length / 2; i++) //反转items数组，使其按名称顺序排列
                {
                    ActivityJunXianItem temp = items[items.Length - 1 - i];
                    items[items.Length - 1 - i] = items[i];
                    items[i] = temp;
                }
            }
            JSButton button = null;
            foreach (Component comp in items)
            {
                Debug.Log(comp.gameObject.name);
                // Focus lands on the award-button child rather than on the row item. An item
                // without an OnClickActivityGetJunXianAward child throws here.
                button = new JSButton(comp.GetComponentInChildren<OnClickActivityGetJunXianAward>().gameObject);
                button.InitHoverSprite("BTN_Hover1", new Vector3(400.0f, 116.0f, 0.0f), new Vector3(-190.0f / 2.0f, -4.0f, -1.0f));
                layer.AddWidget(button);
            }
            this.OnFocus();

        }

        public override void OnEnable()
        {
            JoyStick.Depot.ActivityPanel activityPage = GameObject.FindObjectOfType(typeof(Depot.ActivityPanel)) as JoyStick.Depot.ActivityPanel;
            if (activityPage != null)
            {
                activityPage.SetActivedPanel(this);
            }
            setValue = true;
        }


        public override void OnDisable()
        {
            RemoveAllWidget();
        }

        //滑动条根据widget位置更改
        public void SetScrollBar()
        {
            // Maps the focused row to the scroll bar. 240 is the visible height and the first two
            // rows need no scroll, so with height 480 and 6 rows, row 3 gives (3-1)*60/240 = 0.5.
            // Fewer than three rows keeps the scroll bar at the top.
            float height = dragPanel.GetDraggablePanelSize().y;
            // With two widgets per row, the widget count divided by 2 gives the row count; integer
            // division truncates, so 5 widgets count as 2 rows.
            int totalLayer = activedJSLayer.GetAllWidgetCount() / 2;
            if (totalLayer <= 2)
            {
                scrollBar.scrollValue = 0f;
                return;
            }
            int curLayer = activedJSLayer.getCurrentWidgetIndex() / 2;
            float deltaheight = height - 240f;
            float ratio = deltaheight / (totalLayer - 2);
            float validValue = (activedJSLayer.getCurrentWidgetIndex() / 2 - 1) * ratio;
            scrollBar.scrollValue = validValue / deltaheight;
        }


        public override void OnButton(Button button)
        {
            base.OnButton(button);
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                //horizontal横向 vertical纵向
                if (horizontal >= 0.6f)
                {
                    // Horizontal input steps one widget forward or back in index order.
                    activedJSLayer.MoveToNextWidget(1);
                }
                else if (horizontal <= -0.6f)
                {
                    activedJSLayer.MoveToNextWidget(-1);
                }
                else if (vertical <= -0.6f)//向上移动一排
                {
                    // Vertical input of -0.6 or less moves up one row, which is two widgets back.
                    // From the first row it wraps to the same column in the last row. With 6
                    // widgets, index 0 goes to 4 and index 1 goes to 5. With 5 widgets, index 0
                    // goes to 4; index 1 goes to 3, because the last row has no second cell.
                    int total = activedJSLayer.GetAllWidgetCount();
                    int curIndex = activedJSLayer.getCurrentWidgetIndex();
                    if ((curIndex - 2) < 0) //不存在向上一排则跳到最后
                    {
                        if (curIndex % 2 == 0)
                        {
                            if (total % 2 == 0) activedJSLayer.SetActiveWidget(total - 2); // 此行为偶数个 则索取最后一行的第一个
                            else activedJSLayer.SetActiveWidget(total - 1);// 此行为奇数个 则索取最后一行的第一个
                        }
                        else
                        {
                            if (total % 2 == 0) activedJSLayer.SetActiveWidget(total - 1); // 此行为偶数个 则索取最后一行的第二个
                            else activedJSLayer.SetActiveWidget(total - 2);// 此行为奇数个 则索取倒数第二行的第二个
                        }

                    }
                    else activedJSLayer.MoveToNextWidget(-2);
                }
                else if (vertical >= 0.6f)
                {
                    int total = activedJSLayer.GetAllWidgetCount();
                    int curIndex = activedJSLayer.getCurrentWidgetIndex();
                    // A wrap happens when index curIndex+2 does not exist, and the new column is
                    // chosen by parity. With 5 widgets, index 2 moves down to 4, but index 3 wraps
                    // to 1.
                    if ((curIndex + 3) > total)
                    {
                        if (curIndex % 2 == 0)
                        {
                            activedJSLayer.SetActiveWidget(0);
                        }
                        else
                        {
                            activedJSLayer.SetActiveWidget(1);
                        }
                    }
                    else
                        activedJSLayer.MoveToNextWidget(2);
                }
                // This runs after every D-pad event, and also after left-stick events through the
                // call below, even when no threshold was crossed.
                this.SetScrollBar();
            }
            else if (axis == Axis.LEFT)
            {
                // The left stick reuses the D-pad handling, including the scroll bar update.
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else if (axis == Axis.RIGHT)
            {
                if (this.dragPanel == null)
                {
                    return;
                }
                // The right stick scrolls without moving focus. The next D-pad move sets the
                // scroll bar from the focused row again.
                this.dragPanel.scrollWheelFactor = -0.5f;
                this.dragPanel.Scroll(vertical);
            }
        }

    }
}
