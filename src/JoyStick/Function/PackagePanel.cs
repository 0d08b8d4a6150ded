/*
 * Handles the gamepad for the package screen. It uses a shop list, layer 0; a package list, layer
 * 1; and a tab of carried slots. OnFocus caches the containers, scroll bars and the cancel button
 * on first focus. The first Update builds the layers, because the slots are laid out only after
 * that focus. Moves are sent through DepotMessage by SetUseGoods. The static BuyToPackage flag,
 * raised by SailPanel, sets refresh so that the next Update rebuilds the package layer and
 * reselects the last bought widget. D-pad moves keep the matching scroll bar in step with the
 * selection.
 */
using UnityEngine;
using System;
using TankUnity;

namespace JoyStick.Function
{
    public class PackagePanel : JSPanel
    {
        /// <summary>
        /// Static, so another panel can ask this one to rebuild. OnFocus consumes it and clears it.
        /// </summary>
        public static bool BuyToPackage = false;
        private UITable left;
        private UITable right;
        private bool isInit=false;
        private JSTab jsTab;
        private UIDraggablePanel shopDrag;
        private UIDraggablePanel useDrag;
        private UIScrollBar shopScroll;
        private UIScrollBar useScroll;
        private JSWidget lastWidget;
        /// <summary>
        /// Index of the package widget that was selected when a move was sent, or -1 for none.
        /// SetLeftLayer reselects it once after the list is rebuilt.
        /// </summary>
        private int backforce =-1;
        /// <summary>
        /// Set in OnFocus and handled in the next Update, so the rebuild happens after the screen
        /// has updated its items.
        /// </summary>
        private bool refresh = false;
        private void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
            // Adds the two bumper hint sprites once, when the component wakes.
            JSUtil.AddSpriteToGM(this.gameObject, "RB_s", new Vector3(58, 97, 0), new Vector3(381, -198, 0));
            JSUtil.AddSpriteToGM(this.gameObject, "LB_s", new Vector3(58, 97, 0), new Vector3(-165, -198, 0));
        }
        void Update()
        {
            if (!isInit)
            {
                SetValue();
                isInit = true;
            }
            if (refresh)
            {
                SetLeftLayer();
                // After a rebuild, the shop layer is activated and the widget last bought is
                // reselected there.
                SetActivedJSLayer(0);
                if (lastWidget != null)
                {
                    activedJSLayer.SetActivedWidget(lastWidget);
                }
                refresh = false;
            }
        }
        public void SetRefresh()
        {
            SetLeftLayer();
        }
        private void SetValue()
        {
            // Order matters: the shop layer must exist at index 0 before the package layer is
            // inserted at index 1. The package layer is then made active.
            SetRightLayer();
            SetLeftLayer();
            SetUseTab();
            SetActivedJSLayer(1);
        }
        /// <summary>
        /// The carried slots join the tab on the first Update: the screen's Start lays them out,
        /// after the panel's first focus.
        /// </summary>
        private void SetUseTab()
        {
            GameObject go = this.gameObject.transform.FindChild("Center/UseContainer").gameObject;
            if (go != null)
            {
                Component[] array = go.gameObject.GetComponentsInChildren(typeof(TankUnity.PackageItem));
                // Slots are sorted by name so that the tab index matches the slot number sent with
                // move messages.
                Array.Sort(array, new GameObjectNameSort());

                foreach (Component c in array)
                {
                    JSButton js = new JSButton(c.gameObject);
                    js.InitHoverSprite("BTN_Hover1", new Vector3(100, 100, 0), new Vector3(0, 40, -1));
                    jsTab.addItem(js);
                }
                jsTab.SetDefault(0);

            }
        }
        public void OnClickBuy(JSWidget js)
        {
            lastWidget = js;

        }
        private void SetLeftLayer()
        {
            if (left == null)
            {
                left = this.gameObject.transform.FindChild("Center/PackageContainer").gameObject.GetComponent<UITable>();
            }
            // With an empty package, only the package layer is removed, and only if both layers
            // exist. activedJSLayer is cleared so that base focus can pick another layer.
            int count = left.gameObject.GetComponentsInChildren<TankUnity.PackageItem>().Length;
            if (count==0)
            {
                if (GetAllLayerCount() == 2)
                {

                    RemoveLayerByIndex(1);
                    activedJSLayer = null;
                }
                base.OnFocus();
                return;
            }
            // The old package layer is replaced in place at index 1, keeping the shop layer at
            // index 0.
            RemoveLayerByIndex(1);
            JSLayer c = AddLayerInsert(1);
            Component[] b = left.gameObject.GetComponentsInChildren(typeof(TankUnity.PackageItem));
            Array.Sort(b, new GameObjectNameSort());

            foreach (Component g in b)
            {
                JSButton j = new JSButton(g.gameObject);
                j.InitHoverSprite("BTN_Hover1", new Vector3(370,106, 0), new Vector3(175, -50, -1));
                c.AddWidget(j);
            }
            // After a move, base focus is restored and the widget index that was selected before
            // the move is reselected.
            if (backforce != -1)
            {
                base.OnFocus();
                activedJSLayer.SetActiveWidget(backforce);
                backforce = -1;
            }
		}
        private void SetRightLayer()
        {
            if (right == null)
            {
                right = this.gameObject.transform.FindChild("Center/ShopContainer").gameObject.GetComponent<UITable>();
            }
            // An empty shop leaves any existing shop layer untouched.
            if (right.children.Count == 0)
            {
                return;
            }
			RemoveLayerByIndex(0);
			JSLayer a = AddLayerInsert(0);
			Component[] b = right.children.ToArray();
			Array.Sort(b, new GameObjectNameSort());

            foreach (Component g in b)
			{
				JSButton j = new JSButton(g.gameObject);
                j.InitHoverSprite("BTN_Hover1", new Vector3(370, 106, 0), new Vector3(0, -50, -1));
				// Clicking a shop item records it so it can be reselected after a refresh.
				j.onClick += OnClickBuy;
				a.AddWidget(j);
            }
        }

        public override void OnFocus()
        {
            // Open PanelJoyStick
            if (!isInit)
            {
                GameObject go = this.gameObject.transform.FindChild("Center/PackageContainer").gameObject;
                left = go.gameObject.GetComponent<UITable>();
                useDrag = go.GetComponent<UIDraggablePanel>();
                useScroll = go.transform.parent.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
                go = this.gameObject.transform.FindChild("TopRight/ShopContainer").gameObject;

                right = go.gameObject.GetComponent<UITable>();
                shopDrag = go.GetComponent<UIDraggablePanel>();
                shopScroll= go.transform.parent.FindChild("Scroll Bar2").gameObject.GetComponent<UIScrollBar>();
                
                // The close button is found by its absolute scene path, not under this object.
                this.SetCancelWidget(new JSButton(GameObject.Find("UI Root (2D)/Camera/PackagePanel/Center/Close")));
                this.jsTab = AddTab() as JSTab;
                int defaultValue = -1;
                this.setType(0);
            }
            if (BuyToPackage)
            {
                refresh = true;
                BuyToPackage = false;
            }
            base.OnFocus();
        }

        public override void OnLostFocus()
        {
            base.OnLostFocus();
        }
        public override void OnAxis(Axis axis, float horizontal, float vertical)
        {
            if (axis == Axis.DPAD)
            {
                base.OnAxis(axis, horizontal, vertical);
                SetScrollBar();
            }
            else if(axis==Axis.HORIZONTAL)
            {
                this.OnAxis(Axis.DPAD, horizontal, vertical);
            }
            else
            {
                // sroll the page
                JSButton js = (JSButton) activedJSLayer.GetWidgetByIndex(0);
                if (js.GameObject.transform.parent.name.Equals("ShopContainer"))
                {
                    if (shopDrag == null)
                    {
                        return;
                    }
                    shopDrag.scrollWheelFactor = -0.25f;
                    shopDrag.Scroll(vertical);
                }
                else
                {
                    if (useDrag == null)
                    {
                        return;
                    }
                    useDrag.scrollWheelFactor = -0.25f;
                    useDrag.Scroll(vertical);
                }
            }
           
        }
        public void SetUseGoods(PackageItem item)
        {
            // Works out the count to move into the selected carried slot. Example with
            // maxCarryCount 5: an empty slot with 7 in stock sends 5. A slot already holding 3 of
            // the same item, with 10 in stock, sends 5 - 3 = 2. A slot holding a different item
            // sends that item back instead.
            uint maxc = (uint)item.GetData().maxCarryCount;
            JSButton js = jsTab.getCurrItem();
            PackageItem pi = js.GameObject.GetComponent<PackageItem>();
            ItemData data = item.GetData();
            
            if (pi.GetData().nCount == 0)
            {
                // The position is saved so the package list can reselect it after the move
                // rebuilds the list.
                backforce = activedJSLayer.getCurrentWidgetIndex();
                DepotMessage.SendMoveMsg(data.itemID, (uint)jsTab.getCurrItemIndex(), (uint)(data.nCount >= data.maxCarryCount ? (uint)data.maxCarryCount : data.nCount));
            }
            else
            {
                if (pi.GetData().resID == data.resID)
                {
					maxc -= (uint)pi.GetData().nCount;
                    if (maxc > data.nCount)
                    {
                        maxc = data.nCount;
                    }                    
                    DepotMessage.SendMoveMsg(data.itemID, (uint)jsTab.getCurrItemIndex(), maxc);
                }
                else
                {
                    backforce = activedJSLayer.getCurrentWidgetIndex();
                    DepotMessage.SendMoveBackMsg(pi.GetData());
                }
            }
        }
        public void SetScrollBar()
        {
            // The list is chosen from the name of the first widget's parent, as in OnAxis. Lists
            // of three or fewer items are not scrolled.
            JSButton js = (JSButton)activedJSLayer.GetWidgetByIndex(0);
            if (js.GameObject.transform.parent.name.Equals("ShopContainer"))
            {
                float offsetHeight = shopDrag.GetDraggablePanelSize().y;
                int allCount = activedJSLayer.GetAllWidgetCount();
                int currCount = activedJSLayer.getCurrentWidgetIndex();

                if (allCount <=3)
                {
                    return;
                }
                // 322 is subtracted from the content height to leave the scrollable range, with
                // one step per item past the third. Example: 8 items and a height of 822 give 500
                // / 5 = 100 per step. Index 4 gives (4 - 2) * 100 = 200, so scrollValue is 0.4.
                float totalHeight = offsetHeight - 322;
                float scrollOffset = totalHeight / (allCount - 3); ;
                float offset = (activedJSLayer.getCurrentWidgetIndex() - 2) * scrollOffset;
                shopScroll.scrollValue = offset / totalHeight;
            }
            else
            {
                float offsetHeight = useDrag.GetDraggablePanelSize().y;
                int allCount = activedJSLayer.GetAllWidgetCount();
                int currCount = activedJSLayer.getCurrentWidgetIndex();

                if (allCount <= 3)
                {
                    return;
                }
                float totalHeight = offsetHeight - 322;
                float scrollOffset = totalHeight / (allCount - 3); ;
                float offset = (activedJSLayer.getCurrentWidgetIndex() - 2) * scrollOffset;
                useScroll.scrollValue = offset / totalHeight;
            }
        }

    }

}
