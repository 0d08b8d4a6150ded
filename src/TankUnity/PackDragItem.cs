/*
 * A single shared drag icon, held in s_curDragItem, follows the pointer every frame and decides
 * what the drop means when the drag ends. Action looks at the collider last hit under the pointer,
 * which may be a container or an item slot. It combines that with the source item's type and its
 * starting container to open the sell panel, open the buy panel or send a move request. Every path
 * ends by hiding the icon and clearing its starter, so the next drag sets the icon up again.
 */
using UnityEngine;

namespace TankUnity
{
    //拖动时生成一个小Item。    最后在此处理拖动最后的结果
    public class PackDragItem : MonoBehaviour
    {
        public static PackDragItem s_curDragItem;

        public PackDragableItem m_DragStarter;
        public PackageContainer m_lastContainer;//初始调用他的容器
        public PackageContainer m_curContainer;
        public PackageItem m_PackageItem;        //拖动起始物体
        public UISprite m_Icon;
        public UISprite m_IconBg;
        void Update()
        {
            FixPos();
        }

        //把ITEM放到鼠标位置
        public void FixPos()
        {
            // Adds half the local scale to the touch position in screen units before converting,
            // so with the 1.2 scale set on creation a touch at (100, 200) maps from (100.6,
            // 200.6). The current world z is passed as the depth.
            Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(UICamera.lastTouchPosition.x + transform.localScale.x / 2, UICamera.lastTouchPosition.y + transform.localScale.y / 2, gameObject.transform.position.z));
            transform.position = pos;
            // Local z is then forced to -2, whatever depth the conversion gave.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -2);
        }

        public void Destory()
        {
            // Hides the shared instance and clears its starter, so PackDragableItem treats the
            // next drag as new, even one from the same slot.
            s_curDragItem.gameObject.SetActive(false);
            m_DragStarter = null;
        }

        //放下了，处理放下后的事情
        public void Action()
        {
            AudioCommon.PlayToolsDrag();
            Collider t = UICamera.lastHit.collider;
            PackageContainer tempContainer = (t != null) ? (t.gameObject.GetComponent<PackageContainer>()) : (null);
            PackDragReleaseItem tempItem = (t != null) ? (t.gameObject.GetComponent<PackDragReleaseItem>()) : (null);
            // Use items are resolved here and then return. A drop on the shop container or a shop
            // slot opens the sell panel with s_SailID 1, and any other drop sends a move-back
            // request.
            if (m_PackageItem.m_type == ItemType.Use)
            {
                if (tempContainer != null && tempContainer.m_Type == ItemType.Shop)
                {
                    PackageSailPanel.s_SailPanel.gameObject.SetActive(true);
                    PackageSailPanel.s_SailID = 1;
                    PackageSailPanel.s_SailPanel.Init(m_PackageItem.GetData());
                    this.Destory();
                }
                else if(tempItem != null && tempItem.m_pItem.m_type == ItemType.Shop)
                {
                    PackageSailPanel.s_SailPanel.gameObject.SetActive(true);
                    PackageSailPanel.s_SailID = 1;
                    PackageSailPanel.s_SailPanel.Init(m_PackageItem.GetData());
                    this.Destory();
                }
                else
                {
                    DepotMessage.SendMoveBackMsg(m_PackageItem.GetData());
                    this.Destory();
                }
                return;
            }

            //hit到Item
            if (tempItem != null)
            {
                if (m_lastContainer.m_Type == ItemType.Package)
                {
                    PackageItem thisItem = tempItem.m_pItem;
                    //原来是一个使用物体
                    if (thisItem.m_type == ItemType.Use)
                    {
                        // Quantity to move onto a use slot is the carry limit, less what the slot
                        // holds if it holds the same resource, capped by the stack size. With a
                        // limit of 10, 3 already in the slot and 20 in the stack, 7 move; with 5
                        // in the stack, 5 move.
                        uint moveCount = (uint)m_PackageItem.GetData().maxCarryCount;
                        if (thisItem.GetData().resID == m_PackageItem.GetData().resID)
                        {
                            moveCount -= thisItem.GetData().nCount;
                        }
                        if (moveCount > m_PackageItem.GetData().nCount)
                        {
                            moveCount = m_PackageItem.GetData().nCount;
                        }
                        DepotMessage.SendMoveMsg(m_PackageItem.GetData().itemID, thisItem.GetData().position, moveCount);
                    }
                    //变卖
                    else if (thisItem.m_type == ItemType.Shop)
                    {
                        // A package item dropped on a shop slot opens the sell panel with s_SailID
                        // 0.
                        PackageSailPanel.s_SailID = 0;
                        PackageSailPanel.s_SailPanel.gameObject.SetActive(true);
                        PackageSailPanel.s_SailPanel.Init(m_PackageItem.GetData());
                    }
                }
                else if (m_lastContainer.m_Type == ItemType.Shop)
                {
                    PackageItem thisItem = tempItem.m_pItem;
                    // A shop item dropped on any slot opens the buy panel aimed at that slot's
                    // type and position.
                    PackageBuyPanel.s_BuyPanel.gameObject.SetActive(true);
                    PackageBuyPanel.s_BuyPanel.Init((ShopItemData)m_PackageItem.GetData());
                    PackageBuyPanel.s_BuyPanel.m_BuyType = thisItem.m_type;
                    PackageBuyPanel.s_BuyPanel.m_BuyPos = thisItem.GetData().position;
                }
            }
            //hit到其他
            else if (tempContainer != null)
            {
                // Container drops handle only two pairs: shop to package, which is a buy into the
                // package, and package to shop, which is a sale. Other pairs just end the drag.
                if (tempContainer.m_Type == ItemType.Package && m_lastContainer.m_Type == ItemType.Shop)
                {
                    PackageBuyPanel.s_BuyPanel.gameObject.SetActive(true);
                    PackageBuyPanel.s_BuyPanel.Init((ShopItemData)m_PackageItem.GetData());
                    PackageBuyPanel.s_BuyPanel.m_BuyType = ItemType.Package;
                }
                else if (tempContainer.m_Type == ItemType.Shop && m_lastContainer.m_Type == ItemType.Package)
                {
                    PackageSailPanel.s_SailID = 0;
                    PackageSailPanel.s_SailPanel.gameObject.SetActive(true);
                    PackageSailPanel.s_SailPanel.Init(m_PackageItem.GetData());
                }
            }

            this.Destory();
        }
    }
}
