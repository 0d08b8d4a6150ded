/*
 * Drives the package screen, which holds several item containers told apart by their ItemType,
 * such as package, shop and use. On Start it records the drag layer and the detail panel in shared
 * statics, calls the DepotMessage init methods for package, shop and use items, mirrors the
 * auto-buy setting into its checkbox and calls DepotMessage.AutoBuy. OnEnable claims the shared
 * detail, buy and sell panels each time the screen shows. Messages of type 1002 are routed by
 * command to the matching container and applied only while that container is active.
 */
using UnityEngine;
using JoyStick;

namespace TankUnity
{
    public class OnPackageDataUpdate : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Filled in Start. Until then UpdateUI ignores messages, and OnEnable skips the data init
        /// calls because Start makes them itself.
        /// </summary>
        PackageContainer[] m_containers;
        /// <summary>
        /// Parent under which PackDragableItem builds the dragged icon.
        /// </summary>
        public static Transform s_DragPanl;
        public static bool s_PackageItemNeddUpdate = false;
        public static bool s_UseItemNeedUpdate = false;
        public static bool s_ShopItemNeedUpdate = false;
        public static bool s_HasGetPackData = false;
        // 战斗中可带的消耗品格子数（与自动购买的 4 个设置项对应）
        public const int MAX_USE_ITEM_COUNT = 4;

        public PackageSailPanel m_SailPanel;
        public UICheckbox m_AutoBuyCheckBox;

        public static int s_AddPCount = 0;
        public static bool s_addPackgeItem = false;
        public static bool s_addUseItem = false;
        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
            if (m_containers == null)
            {
                m_containers = GetComponentsInChildren<PackageContainer>();
            }

            // The drag layer must be set here before any drag, since drag icons are parented to
            // it.
            s_DragPanl = transform.FindChild("DragPanel");
            PackageItemDetailpanel.s_curDetailPanel = transform.FindChild("DetailPanel").GetComponent<PackageItemDetailpanel>();
            PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);
            DepotMessage.UIPackageDataInit();
            DepotMessage.UIShopItemInit();
            DepotMessage.UIUseItemInit();
            
            // The checkbox is optional, and when present it shows the stored auto-buy choice.
            if (m_AutoBuyCheckBox)
            {
                m_AutoBuyCheckBox.isChecked = PackageBuyPanel.s_autoBuy;
            }
            
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -50);
            DepotMessage.AutoBuy();
        }

        void OnEnable()
        {
            PackageItemDetailpanel.s_curDetailPanel = transform.FindChild("DetailPanel").GetComponent<PackageItemDetailpanel>();
            PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(false);

            // Claims the buy panel from the BuyPanel child and starts it hidden, since drops from
            // the shop container open it.
            PackageBuyPanel.s_BuyPanel = transform.FindChild("BuyPanel").GetComponent<PackageBuyPanel>();
            PackageBuyPanel.s_BuyPanel.gameObject.SetActive(false);
            if (m_containers != null)
            {
                DepotMessage.UIPackageDataInit();
                DepotMessage.UIShopItemInit();
                DepotMessage.UIUseItemInit();
            }
            PackageSailPanel.s_SailPanel = m_SailPanel;
            m_SailPanel.gameObject.SetActive(false);
        }

        public PackageContainer GetContainer(ItemType type)
        {
            // Returns the first container whose m_Type matches, or null when none does. UpdateUI
            // calls members on the result directly, so every type it routes to must have a
            // container under this screen.
            for (int i = 0; i < m_containers.Length; i++)
            {
                if (m_containers[i].m_Type == type)
                {
                    return m_containers[i];
                }
            }
            return null;
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (m_containers == null)
            {
                return;
            }
            if(Msg.mType == 1002)
            {
                // Commands 136 and 137 replace the package and shop contents. Command 139 appends
                // package items and, in pad mode, refreshes the pad panel even when the container
                // is hidden. Commands 138 and 140 both append to the use container.
                if (Msg.mCmd == 136)
                {
                    PackageItemData[] Items = (PackageItemData[])Msg.mObj;
                    PackageContainer temp = GetContainer(ItemType.Package);
                    if (temp.gameObject.activeInHierarchy)
                    {
                        temp.Refresh(Items);
                    }
                }
                else if (Msg.mCmd == 139)
                {
                    PackageItemData[] Items = (PackageItemData[])Msg.mObj;
                    PackageContainer temp = GetContainer(ItemType.Package);
                    if (temp.gameObject.activeInHierarchy)
                    {
                        temp.Add(Items);
                    }
                    if (JoyStick.JSHub.sEnableJs)
                    {
                        this.gameObject.GetComponent<JoyStick.Function.PackagePanel>().SetRefresh();
                    }
                }
                else if (Msg.mCmd == 137)
                {
                    ShopItemData[] Items = (ShopItemData[])Msg.mObj;
                    PackageContainer temp = GetContainer(ItemType.Shop);

                    if (temp.gameObject.activeInHierarchy)
                    {
                        temp.Refresh(Items);
                    }
                }
                else if (Msg.mCmd == 138)
                {
                    ItemData[] Items = (ItemData[])Msg.mObj;
                    PackageContainer temp = GetContainer(ItemType.Use);
                    if (temp.gameObject.activeInHierarchy)
                    {
                        temp.Add(Items);
                    }
                }
                else if (Msg.mCmd == 140)
                {
                    ItemData[] Items = (ItemData[])Msg.mObj;
                    PackageContainer temp = GetContainer(ItemType.Use);
                    if (temp.gameObject.activeInHierarchy)
                    {
                        temp.Add(Items);
                    }
                }
            }
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            PoolManager.ReleaseSinglePool(PackItemType.PackageItem);
            PoolManager.ReleaseSinglePool(PackItemType.UseItem);
            // Marks package, shop and use items as needing an update once this screen is gone, and
            // the two item pools are released along with it.
            s_PackageItemNeddUpdate = true;
            s_ShopItemNeedUpdate = true;
            s_UseItemNeedUpdate = true;
        }

        void OnDisable()
        {
            // Clears the shared detail reference only if it is still this screen's own child.
            if (PackageItemDetailpanel.s_curDetailPanel != null && PackageItemDetailpanel.s_curDetailPanel.transform.parent == this.transform)
            {
                PackageItemDetailpanel.s_curDetailPanel = null;

            }
        }
    }
}
