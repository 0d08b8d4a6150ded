/*
 * Drives the depot screen. It registers as a UI update observer and turns messages of type 1002
 * into container refreshes and additions, a gift pack contents list, or a single prop detail
 * popup. Each message is applied only while the item container is active in the hierarchy. While
 * enabled, the screen installs its own detail and sell panels as the shared statics that item
 * buttons open, and it releases the detail panel when disabled. The gift list reuses existing
 * rows, creates missing ones from a prefab resource and hides the surplus.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnDepotDataUpdate : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Found in Start, so it stays null until Start runs.
        /// </summary>
        PackageContainer m_container;
        public static bool s_DepotItemNeddUpdate = false;

        public PackageSailPanel m_SailPanel;
        public GameObject m_ShopLibaoObject;
        public GameObject m_ShopLibaoPanelObject;

        public GameObject m_DetailPanl2;
        UITable m_DetailTable;
        public UILabel m_DetailName;
        public UISprite m_Icon;
        public UILabel m_Details;
        public UISprite m_IconBg;

        public GameObject m_CloseDetailPanel;
        public GameObject m_CloseTip;
        public GameObject m_CloseTip2;
        /// <summary>
        /// Scroll position and clip centre are restored each time the gift list opens, so every
        /// list opens at the same offset rather than where the previous one was left.
        /// </summary>
        Vector3 m_SubPanelInitPosition = new Vector3(-350, 201, -1);
        Vector4 m_SubPanelRect;
        float m_SubPanelRectY = -170;
        UIPanel m_SubPanel;

        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
            m_container = GetComponentInChildren<PackageContainer>();
            // Calls the depot item init here. OnEnable skips that call on the first enable,
            // because it runs before Start while m_container is still null.
            DepotMessage.UIDepotItemInit();
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -50);

            // The close tip button hides the prop detail, and the close detail and second tip
            // buttons both hide the gift list.
            UIEventListener mTip = UIEventListener.Get(m_CloseTip);
            mTip.onClick = OnClickCloseTip;
            UIEventListener mClose = UIEventListener.Get(m_CloseDetailPanel);
            mClose.onClick = OnClickCloseDetail;

            UIEventListener mClose2 = UIEventListener.Get(m_CloseTip2);
            mClose2.onClick = OnClickCloseDetail;

            m_SubPanel = m_ShopLibaoPanelObject.transform.GetComponent<UIPanel>();
        }


        void OnClickCloseTip(GameObject g)
        {
            m_DetailPanl2.SetActive(false);
        }

        void OnClickCloseDetail(GameObject g)
        {
            m_ShopLibaoObject.SetActive(false);
        }

        void ShowLiBaoDetail(PROTO_GIFTPACKAGESHOP.TSM_GETITEM_LIST mGifts)
        {
            m_ShopLibaoPanelObject.transform.localPosition = m_SubPanelInitPosition;
            m_SubPanelRect = m_SubPanel.clipRange;
            m_SubPanelRect.y = m_SubPanelRectY;
            m_SubPanel.clipRange = m_SubPanelRect;
            // Disables any SpringPanel left running from earlier scrolling, so it cannot move the
            // panel away from the reset position.
            if (m_ShopLibaoPanelObject.transform.GetComponent<SpringPanel>())
            {
                m_ShopLibaoPanelObject.transform.GetComponent<SpringPanel>().enabled = false;
            }
            m_ShopLibaoObject.SetActive(true);
            // The table lookup is cached on first use.
            if (!m_DetailTable)
                m_DetailTable = m_ShopLibaoPanelObject.GetComponent<UITable>();
            int count = mGifts.GetItemList.Count;
            for (int i = 0; i < count; i++)
            {
                GameObject thisItem = null;
                // Rows already under the table are reused by index, and only missing rows are
                // instantiated.
                if (m_DetailTable.transform.childCount > i)
                {
                    thisItem = m_DetailTable.transform.GetChild(i).gameObject;
                }
                else
                {
                    thisItem = ResourceManager.LoadResource<GameObject>("ui/TeamUI/ShopDetailItem");
                    thisItem = GameObject.Instantiate(thisItem) as GameObject;
                    thisItem.transform.parent = m_DetailTable.gameObject.transform;
                }

                thisItem.SetActive(true);
                thisItem.transform.localScale = Vector3.one;
                thisItem.transform.localPosition = new Vector3(0, 0, -5);
                // Equal-length names keep name order equal to index order: 1000002 sorts before
                // 1000010, while a plain 2 would sort after 10.
                thisItem.gameObject.name = (1000000 + i) + string.Empty;
                // Asks the table to lay out its rows again after this change.
                m_DetailTable.repositionNow = true;
                ShopLibaoItem mItem = thisItem.GetComponent<ShopLibaoItem>();
                if (mItem)
                {
                    mItem.Init(mGifts.GetItemList[i]);
                }
            }
            GameObject lastChild = null;
            // Hides rows beyond the current gift count, so a list of 3 shown after a list of 5
            // hides rows 3 and 4.
            for (int i = count; i < m_DetailTable.transform.childCount; i++)
            {
                lastChild = m_DetailTable.transform.GetChild(i).gameObject;
                lastChild.gameObject.SetActive(false);
            }
        }

        public void ShowDetail(PropData data)
        {
            m_DetailPanl2.SetActive(true);
            m_DetailName.text = data.mName;
            m_Icon.spriteName = data.mIcon.ToString();
            m_Details.text = data.detail1;
            // The background sprite is chosen by quality, so quality 3 gives QBG2.
            m_IconBg.spriteName = "QBG" + (data.mQuality - 1u);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == 1002)
            {
                if (Msg.mCmd == 141)
                {
                    DepotItemData[] Items = (DepotItemData[])Msg.mObj;
                    // Commands 141 and 142 carry depot item arrays that replace or extend the
                    // container. In pad mode the pad panel is updated after either command, even
                    // when the container is inactive.
                    if (m_container.gameObject.activeInHierarchy)
                    {
                        m_container.Refresh(Items);
                    }
                    if (JoyStick.JSHub.sEnableJs)
                    {
                        GetComponent<JoyStick.Function.DepotPanel>().SetValue();
                    }
                }
                if (Msg.mCmd == 142)
                {
                    DepotItemData[] Items = (DepotItemData[])Msg.mObj;
                    if (m_container.gameObject.activeInHierarchy)
                    {
                        m_container.Add(Items);
                    }
                    if (JoyStick.JSHub.sEnableJs)
                    {
                        GetComponent<JoyStick.Function.DepotPanel>().SetValue();
                    }
                }
                if (Msg.mCmd == 148)
                {
                    // In pad mode the gift contents list is never shown.
                    if (JoyStick.JSHub.sEnableJs)
                    {
                        return;
                    }
                    if (m_container.gameObject.activeInHierarchy)
                    {
                        ShowLiBaoDetail((PROTO_GIFTPACKAGESHOP.TSM_GETITEM_LIST)Msg.mObj);
                    }
                }
                else if (Msg.mCmd == 149)
                {
                    if (m_container.gameObject.activeInHierarchy)
                    {
                        ShowDetail((PropData)Msg.mObj);
                    }
                }
            }
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            PoolManager.ReleaseSinglePool(PackItemType.DepotItem);
            // Marks depot items as needing an update once this screen is gone.
            s_DepotItemNeddUpdate = true;
        }

        void OnEnable()
        {
            // Claims the shared detail panel from the DetailPanel child and starts it hidden.
            PackageItemDetailpanel.s_curDetailPanel = transform.FindChild("DetailPanel").GetComponent<PackageItemDetailpanel>();
            PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            if (m_container)
            {
                DepotMessage.UIDepotItemInit();
            }
            // Item buttons that open the sell panel use this static, so this screen's own panel
            // replaces the one any earlier screen set.
            PackageSailPanel.s_SailPanel = m_SailPanel;
            m_SailPanel.gameObject.SetActive(false);
        }

        void OnDisable()
        {
            // Clears the shared reference only when it still points at this screen's own panel, so
            // a panel claimed since by another screen is kept.
            if (PackageItemDetailpanel.s_curDetailPanel != null && PackageItemDetailpanel.s_curDetailPanel.transform.parent == this.transform)
            {
                PackageItemDetailpanel.s_curDetailPanel = null;

            }
        }
    }
}
