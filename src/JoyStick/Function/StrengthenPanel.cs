/*
 * Joystick control for the strengthen screen. OnFocus builds a tab of tank buttons and a layer
 * with the GradeUp and Strength_All buttons; the first Update then adds the item grid as the next
 * layer and makes it active. The code relies on this order, so the middle buttons are layer 0 and
 * the grid is layer 1. Landing on a grid item clicks it, pressing it moves to layer 0, and B there
 * returns to it. SetPanel rebuilds layer 0 from the buttons currently shown.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    public class StrengthenPanel : JSPanel
    {
        private bool isInit;

        /// <summary>
        /// Created once in OnFocus, and also serves as that method's once-only guard.
        /// </summary>
        private JSTab jsTab;

        private UIDraggablePanel dragPanel;
        private UIScrollBar scroll;

        /// <summary>
        /// The grid item pressed last; B on layer 0 puts the cursor back on it.
        /// </summary>
        private JSWidget lastJsWidget;

	    public StrengthenPanel () {

        }

        private void Awake()
        {

            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }

            JSUtil.AddSpriteToGM(gameObject, "LB_v", new Vector3(58, 56, 0), new Vector3(-421, 260, -5));
            JSUtil.AddSpriteToGM(gameObject, "RB_v", new Vector3(58, 56, 0), new Vector3(-421, -52, -5));
	
        }
	
	    // Update is called once per frame
	    void Update ()
        {
            // The grid is built on the first frame; SetValue sets isInit, so it runs once. It must
            // follow OnFocus, whose layer takes index 0.
            if (!isInit)
            {
                SetValue();
            }
	    }

        public void SetScrollBar()
        {
            float movePanelSize = dragPanel.GetDraggablePanelSize().y;
            
            int size = activedJSLayer.GetAllWidgetCount();
            
            int currentIndex = activedJSLayer.getCurrentWidgetIndex();

            // The scroll value is 0 at index 3.5 and reaches 1 at the last index. Example: a panel
            // height of 900, 10 widgets and index 6 give 900-450=450, then 450/5.5≈81.8, then
            // (6-3.5)*81.8≈204.5, and 204.5/450≈0.45. At index 9 the result is exactly 1; indexes
            // below 3.5 give negative values.
            float scrollBarMoveSize = movePanelSize - 450;

            float offset = scrollBarMoveSize / (size - 4.5f);

            float nowSize = (activedJSLayer.getCurrentWidgetIndex() - 3.5f) * offset;
            scroll.scrollValue = nowSize / scrollBarMoveSize;
        }

        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                // On the grid layer, the scroll bar is recomputed after every DPAD move so that it
                // follows the selected item.
                if (GetCurrentLayerIndex() == 1)
                {
                    base.OnAxis(axis, horizontal, vertical);
                    SetScrollBar();
                }else{
                    base.OnAxis(axis, horizontal, vertical);
                }
            }
            else if (axis == Axis.S1)
            {
                // S1 is handled exactly like DPAD by sending it through again as DPAD.
                OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                // Any other axis scrolls the grid directly, and only while the grid layer is
                // active.
                if (dragPanel == null || GetCurrentLayerIndex() != 1)
                {
                    return;
                }
                dragPanel.scrollWheelFactor = -0.25f;
                dragPanel.Scroll(vertical);
            }
            
        }

        public override void OnButton(Button button)
        {
            // B on the middle buttons does not reach the base class; it jumps back to the grid and
            // reselects the item that was pressed last.
            if (GetCurrentLayerIndex() == 0 && button == Button.B)
            {
                SetActivedJSLayer(1);
                activedJSLayer.SetActivedWidget(lastJsWidget);
            }else{
                base.OnButton(button);
            }
        }

        public void SetValue()
        {
            GameObject go = gameObject.transform.FindChild("CenterAnchor/Left/Part/Panel/Items").gameObject;
            JSLayer layer = AddLayer();
            if (go != null)
            {
                Component[] components = go.gameObject.GetComponentsInChildren<OnSelectGridBtn>();
                System.Array.Sort(components, new GameObjectNameSort());
                foreach (Component t in components)
                {
                    JSButton b = new JSButton(t.gameObject);
                    // Pressing an item stores it and moves to layer 0. Landing on an item runs its
                    // OnSelectGridBtn click, so moving the cursor selects an item just as a click
                    // would.
                    b.onClick +=new JSButton.OnClick(ChangeLayer);
                    b.onFocus += new JSWidget.Focus(OnItemForce);
                    b.InitHoverSprite("BTN_Hover1", new Vector3(270f, 100f, 0), new Vector3(140, 0, -5f));
                    layer.AddWidget(b);
                }
            }
            // Index 1 is this grid layer because OnFocus added exactly one layer before it.
            SetActivedJSLayer(1);
            activedJSLayer.OnFocus();
            isInit = true;
        }

        public void ChangeLayer(JSWidget js)
        {
            lastJsWidget = js;
            SetActivedJSLayer(0);
        }

        public void OnItemForce(JSWidget js)
        {
            // Assumes every grid widget is a JSButton whose object carries OnSelectGridBtn, which
            // is how SetValue builds them.
            JSButton jsb = js as JSButton;

            jsb.GameObject.GetComponent<OnSelectGridBtn>().OnClick();
        }

        public override void OnFocus()
        {
            if (jsTab == null)
            {
                dragPanel = gameObject.transform.FindChild("CenterAnchor/Left/Part/Panel").gameObject.GetComponent<UIDraggablePanel>();
                scroll = gameObject.transform.FindChild("CenterAnchor/Left/Scroll_bar/Scroll Bar").gameObject.GetComponent<UIScrollBar>();

                jsTab = (AddTab()) as JSTab;
            
                            
                GameObject go = gameObject.transform.FindChild("CenterAnchor/Left").gameObject;
                if(go != null)
                {
                    // Tank buttons are sorted with GameObjectNameSort, and the first one is
                    // selected.
                    Component[] components = go.gameObject.GetComponentsInChildren<OnSelectTankBtn>();
                    System.Array.Sort(components, new GameObjectNameSort());
                    foreach (Component t in components)
                    {
                        JSButton b = new JSButton(t.gameObject);
                        b.InitHoverSprite("BTN_Hover1",new Vector3(115f, 100f, 0), new Vector3(5, 0, -5f));  
                        jsTab.addItem(b);
                    }
                    jsTab.SetDefault(0);
                    
                }
                SetCancelButton(typeof(OnCloseRotateControl));
                

                // This layer becomes layer 0 and starts with GradeUp followed by Strength_All.
                JSLayer layer = AddLayer();

                JSButton test = new JSButton(gameObject.transform.FindChild("CenterAnchor/Middle/GradeUp").gameObject);
                test.InitHoverSprite("BTN_Hover1", new Vector3(200f, 70f, 0), new Vector3(0, 0, -1f));
                layer.AddWidget(test); 

                test = new JSButton(gameObject.transform.FindChild("CenterAnchor/Middle/Strength_All").gameObject);
                test.InitHoverSprite("BTN_Hover1", new Vector3(200f, 70f, 0), new Vector3(0, 0, -1f));
                layer.AddWidget(test);
            }
            base.OnFocus();
        }

        public void SetPanel()
        {
            // Rebuilds layer 0 from the middle buttons active now, in the order Strength_All,
            // GradeUp, SpeedUp_Rmb, SpeedUp_Money, and keeps the selected index. Example: with the
            // cursor on index 1 of layer 0, index 1 is selected again after the rebuild, whichever
            // button now sits there.
            JSLayer layer = GetLayerByIndex(0);
            int currentIndex = layer.getCurrentWidgetIndex();
            layer.RemoveAllWidget();
            GameObject go = gameObject.transform.FindChild("CenterAnchor/Middle/Strength_All").gameObject;
            JSButton test;
            if (go != null && go.activeInHierarchy)
            {
                test = new JSButton(go);
                test.InitHoverSprite("BTN_Hover1", new Vector3(200f, 70f, 0), new Vector3(0, 0, -1f));
                layer.AddWidget(test);
            }
            go = gameObject.transform.FindChild("CenterAnchor/Middle/GradeUp").gameObject;
            if (go != null && go.activeInHierarchy)
            {
                test = new JSButton(go);
                test.InitHoverSprite("BTN_Hover1", new Vector3(200f, 70f, 0), new Vector3(0, 0, -1f));
                layer.AddWidget(test);
            }

            go = gameObject.transform.FindChild("CenterAnchor/Middle/SpeedUp_Rmb").gameObject;
            if (go != null && go.activeInHierarchy)
            {
                test = new JSButton(go);
                test.InitHoverSprite("BTN_Hover1", new Vector3(150f, 70f, 0), new Vector3(0, 0, -1f));
                layer.AddWidget(test);
            }
            go = gameObject.transform.FindChild("CenterAnchor/Middle/SpeedUp_Money").gameObject;
            if (go != null && go.activeInHierarchy)
            {
                test = new JSButton(go);
                test.InitHoverSprite("BTN_Hover1", new Vector3(150f, 70f, 0), new Vector3(0, 0, -1f));
                layer.AddWidget(test);
            }

            if(GetCurrentLayerIndex() == 0)
            {
                activedJSLayer.SetActiveWidget(currentIndex);
            }
        }
    }
}
