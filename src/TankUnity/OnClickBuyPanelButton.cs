/*
 * Acts as a shop button whose behaviour depends on type. Type 0 buys the BuyItem of its parent at
 * once and stores it in BuyPanelController.mBuyItem. Type 1 confirms the stored item and then
 * sends a CloseBuyPanel message, and type 2 only sends CloseBuyPanel. OnClickTV runs the same
 * logic for calls that come from outside the click event.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 购物面板的按钮
    /// </summary>
    public class OnClickBuyPanelButton : MonoBehaviour
    {
        public BuyItem mItem;
        public int type = 0;

        void Start()
        {
            if (type == 0)
            {
                // Only type 0 reads its item from the parent, and only once in Start; other types
                // leave mItem as it was assigned.
                mItem = transform.parent.GetComponent<BuyItem>();
            }
        }

        public void OnClickTV()
        {
            OnClick();
        }

        void OnClick()
        {
            MessageObject msg = null;
            switch (type)
            {
                case 0:
                    // Stored in the shared static so a later confirm button (type 1) buys the same
                    // item.
                    BuyPanelController.mBuyItem = mItem;
                    BuyPanelController.mBuyItem.SendBuy();
                    break;
                case 1:
                    // Does nothing when no item is pending.
                    if (BuyPanelController.mBuyItem != null)
                    {
                        BuyPanelController.mBuyItem.SendBuy();
                        msg = new MessageObject(MessageType.UI_Depot, ShopMsgType.CloseBuyPanel, null);
                        GameManager.SendMessage(SendType.Send_Game, msg);
                    }
                    break;
                case 2:
                    msg = new MessageObject(MessageType.UI_Depot, ShopMsgType.CloseBuyPanel, null);
                    GameManager.SendMessage(SendType.Send_Game, msg);
                    break;
            }
                  
        }
    }
}
