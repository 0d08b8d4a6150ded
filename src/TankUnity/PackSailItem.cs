/*
 * Lets a depot slot open the sell panel with a tap, which a drag cancels. It also lets a plain
 * button open the sell panel for a given item after hiding the detail panel.
 */
using UnityEngine;


namespace TankUnity
{
    //点出售的物品
    public class PackSailItem : MonoBehaviour
    {
        public PackageItem m_pItem;
        /// <summary>
        /// Set by any drag between press and release, and a dragged press opens nothing.
        /// </summary>
        bool bIsDrag;

        void Start()
        {
            m_pItem = GetComponent<PackageItem>();
        }

        void OnPress(bool isPressed)
        {
            if (isPressed)
            {
                m_pItem.SetPressed(true);
                bIsDrag = false;
            }
            else
            {
                if(!bIsDrag)
                {
                    // A tap opens the sale with s_SailID 0 and treats the slot's data as depot
                    // item data.
                    PackageSailPanel.s_SailID = 0;
                    PackageSailPanel.s_SailPanel.gameObject.SetActive(true);
                    PackageSailPanel.s_SailPanel.Init((DepotItemData)m_pItem.GetData());
                }
                else
                {
                    bIsDrag = false;
                }
                m_pItem.SetPressed(false);
            }
        }

        //拖拽取消出售
        void OnDrag(Vector2 delta)
        {
            bIsDrag = true;
        }
    }


    public class PackSailItem2 : MonoBehaviour
    {
        public ItemData m_pData;

        /// <summary>
        /// NGUI's OnClick takes no parameters, so this method declares none to match the
        /// click event.
        /// </summary>
        void OnClick()
        {
            if (PackageItemDetailpanel.s_curDetailPanel != null)
            {
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            }
            // Follows the same sell path as a tap on a depot slot, with s_SailID 0.
            PackageSailPanel.s_SailID = 0;
            PackageSailPanel.s_SailPanel.gameObject.SetActive(true);
            PackageSailPanel.s_SailPanel.Init((DepotItemData)m_pData);
        }
    }
}
