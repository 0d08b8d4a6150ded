/*
 * Runs a shop panel with two currency labels and two grids of BuyItem entries: a coin grid under
 * mItemPanel1 built from the static mData packs, and a recharge grid under mItemPanel built from
 * the static mDataRmb business list. Awake registers the panel for UI updates, and OnEnable
 * requests the business list through DepotMessage.SendGetBuyItem and fills whatever data is
 * already cached. UpdateUI answers UI_Depot messages by refreshing the labels, showing or hiding
 * the confirm panel, or rebuilding the recharge grid when a Businesslist_Mine reply arrives. The
 * static sBuyPanelOpen gates those updates and is cleared by
 * BuyPanelTotalController.CloseBuyPanel, while mBuyItem holds the pending purchase that
 * OnClickBuyPanelButton reads. Update watches the player's Silver each frame and plays a particle
 * effect when it rises.
 */
using JoyStick;
using PROTO_BUSINESS;
using UnityEngine;
using System.Collections.Generic;
using PROTO_ROOM_SHOP;

namespace TankUnity
{
    public class BuyPanelController : MonoBehaviour,IUIUpdate
    {
        private UILabel mGoldValue;
        private UILabel mRmbValue;
        public Transform mItemPanel;//充值界面TransForm
        public Transform mItemPanel1;//金币界面表格
        /// <summary>
        /// Prefab for one grid entry, loaded once and shared by both grids and by every instance of
        /// this class because it is static.
        /// </summary>
        static Object ItemObject;
        Transform mPanel;
        /// <summary>
        /// Coin pack data; InitItem returns early while this is null, so the coin grid stays empty
        /// until something assigns it.
        /// </summary>
        public static TSM_ROOM_SHOP_CURRENCYPACK mData;
        /// <summary>
        /// Business list cached across panel openings, so a later OnEnable can build from it
        /// without waiting for a new reply.
        /// </summary>
        public static TSM_BUSINESS mDataRmb;
        /// <summary>
        /// sCounts and sMoreGets are indexed by item id minus 5001 in GetName and GetMore.
        /// </summary>
        public static uint[] sIDs;
        public static uint[] sCounts;
        public static uint[] sMoreGets;
        public ParticleSystem mParticleSystem;
        /// <summary>
        /// Selects the grid path: while null, OnEnable builds once with InitRmbItem; once set,
        /// every Businesslist_Mine reply rebuilds through InitRmbItemNew.
        /// </summary>
        public static List<TItemInfo> mInitItemNew;
        private List<BuyItem> mNormalList;//金币界面购买项表格
        private List<BuyItem> mRmbList;//充值界面购买项表格
        /// <summary>
        /// Set in OnEnable and cleared only by BuyPanelTotalController.CloseBuyPanel; OnDisable
        /// leaves it unchanged.
        /// </summary>
        public static bool sBuyPanelOpen = false;         
        /// <summary>
        /// Pending purchase, set by the CanBuy message or by a type 0 OnClickBuyPanelButton, and
        /// read by the confirm button.
        /// </summary>
        public static BuyItem mBuyItem;
        UITable mRmbTable;

        void Start()
        {
          
        }

        void Awake()
        {
            mRmbList = new List<BuyItem>();
            mNormalList = new List<BuyItem>();
            GameManager.RegisterUIUpdateObserver(this);
            mGoldValue = transform.FindChild("Center/GoldValue").GetComponent<UILabel>();
            mRmbValue = transform.FindChild("Center/RmbValue").GetComponent<UILabel>();
            mPanel = transform.FindChild("Panel");
            // The confirm panel starts hidden and opens only on a CanBuy message.
            mPanel.gameObject.SetActive(false);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        /// <summary>
        /// Silver baseline for ShowEffect, taken on each OnEnable so gains made while the panel was
        /// closed play no effect.
        /// </summary>
        uint cur_Sivel;
        void OnEnable()
        {
            if (TankNetDataHolder.sPlayer != null)
            {
                cur_Sivel = TankNetDataHolder.sPlayer.Silver;
            }
            // Without mInitItemNew, the request is sent only if no business list is cached yet;
            // with it, a fresh list is requested on every opening.
            if (mInitItemNew == null)
            {
                if (mDataRmb == null)
                {
                    DepotMessage.SendGetBuyItem(null);
                }                 
            }
            else
            {
                DepotMessage.SendGetBuyItem(null);
            }            
            sBuyPanelOpen = true;            
            SetGold();
            SetRmb();
            // InitItem and InitRmbItem return at once if their grid already holds items, so
            // reopening the panel reuses the entries.
            InitItem();
            if (mInitItemNew == null)
            {
                // With mInitItemNew set, the recharge grid is not built here but when the
                // Businesslist_Mine reply reaches UpdateUI.
                InitRmbItem();
            }            
        }

        private void SetGold()
        {
            if (mGoldValue == null)
            {
                mGoldValue = transform.FindChild("Center/GoldValue").GetComponent<UILabel>();
            }            
            // The label under GoldValue shows the player's Silver, while SetRmb shows
            // TankNetDataHolder.sGold.
            mGoldValue.text = TankNetDataHolder.sPlayer.Silver + string.Empty ;
        }

        private void SetRmb()
        {
            if (mRmbValue == null)
            {
                mRmbValue = transform.FindChild("Center/RmbValue").GetComponent<UILabel>();
            }            
            mRmbValue.text = TankNetDataHolder.sGold + string.Empty ;
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Messages of any other type are ignored.
            if (Msg.mType == MessageType.UI_Depot)
            {
                if (Msg.mCmd == ShopMsgType.GoldUpdate)
                {
                    if (sBuyPanelOpen)
                        SetGold();
                }
                else if (Msg.mCmd == ShopMsgType.RmbUpdate)
                {
                    if (sBuyPanelOpen)
                        SetRmb();
                }
                else if (Msg.mCmd == ShopMsgType.CanBuy)
                {
                    // 弹出是否购买的提示
                    if (sBuyPanelOpen)
                    {
                        mPanel.gameObject.SetActive(true);
                        // The message object must be a BuyItem; its GetBuyDes text goes into the
                        // first UILabel found under mPanel.
                        mBuyItem = (BuyItem)Msg.mObj;
                        mPanel.GetComponentInChildren<UILabel>().text = mBuyItem.GetBuyDes();
                    }                    
                }
                else if (Msg.mCmd == ShopMsgType.CanNotBuy)
                {
                    //关闭购物面板
                    if (sBuyPanelOpen)
                    {
                        mPanel.gameObject.SetActive(false);
                        mBuyItem = null;
                    }                    
                }
                else if (Msg.mCmd == ShopMsgType.Businesslist_Mine)
                {
                    // The list is cached even while the panel is closed, so the next OnEnable can
                    // use it.
                    mDataRmb = (TSM_BUSINESS)Msg.mObj;                     
                    if (sBuyPanelOpen)
                    {
                        if (mInitItemNew == null)
                        {                            
                            InitRmbItem();
                        }
                        else
                        {
                            InitRmbItemNew();
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Rebuilds the recharge grid from scratch on each call, unlike InitRmbItem, which builds
        /// only once.
        /// </summary>
        private void InitRmbItemNew()
        {
            if (GlobalNetDataHolder.IsRoomOldVersion())
            {
                return;
            }

            if (mDataRmb == null)
            {
                return;
            }

            int count = mDataRmb.vecitem.Count;

            if (ItemObject == null)
                ItemObject = ResourceManager.LoadResource<Object>("ui/BuyPanel_ui/BuyPanleNewItem");
            if (null == mRmbTable)
            {
                // The UITable is looked up once and kept for later rebuilds.
                mRmbTable = mItemPanel.GetComponent<UITable>();
            }
            #region 移除上一次table中的数据
            for (int i = 0; i < mRmbList.Count; i++)
            {
                // Object.Destroy takes effect only at the end of the frame, so each old entry is
                // detached first to keep it out of the table while it repositions.
                mRmbList[i].gameObject.transform.parent = null;
                Object.Destroy(mRmbList[i].gameObject);
                mRmbList[i] = null;
            }
            mRmbList.Clear();
            // The table's own child list is emptied too, or it would still hold transforms of the
            // destroyed entries.
            mRmbTable.children.Clear();
            #endregion
            // One column per list entry puts all items on a single row; entries skipped below
            // leave that count higher than the number of children.
            mRmbTable.columns = count;
            for (int i = 0; i < count; i++)
            {
                BsItemInfo item = mDataRmb.vecitem[i];
                TItemInfo iteminfo = GetItemInfo(item.cumtor);
                // Entries whose cumtor matches no TItemInfo get no widget.
                if (iteminfo == null) continue;
                GameObject go = Object.Instantiate(ItemObject) as GameObject;
                go.name = "Item" + iteminfo.sortvalue;
                go.transform.parent = mItemPanel;
                go.transform.localScale = Vector3.one;
                var pos = go.transform.localPosition;
                pos.z = -1.0f;
                go.transform.localPosition = pos;                
                mRmbTable.children.Add(go.transform);
                BuyItem buyitem = go.GetComponent<BuyItem>();
                buyitem.InitQudao(item, iteminfo);
                mRmbList.Add(buyitem);
                // Asks the table to lay out its children again; setting it on each pass has the
                // same effect as setting it once.
                mRmbTable.repositionNow = true;
            }

            // When sEnableJs is set, a JoyStick.Depot.BuyGold component must sit on this same
            // GameObject, or GetComponent returns null.
            if (JSHub.sEnableJs)
            {
                this.gameObject.GetComponent<JoyStick.Depot.BuyGold>().SetRMBValue();
            }
        }

        private void InitRmbItem()
        {
            if (GlobalNetDataHolder.IsRoomOldVersion())
            {
                return;
            }

            if (mDataRmb == null)
            {
                return;
            }
            
            // Once entries exist, later calls return here, so a newer mDataRmb does not rebuild
            // this grid.
            if (mRmbList.Count > 0)
            {
                return;
            }            
            
            int count = mDataRmb.vecitem.Count;

            if (ItemObject == null)
                ItemObject = ResourceManager.LoadResource<Object>("ui/BuyPanel_ui/BuyPanleNewItem");
            UITable uiTable = mItemPanel.GetComponent<UITable>();            
            uiTable.columns = count;

            for (int i = 0; i < count; i++)
            {
                BsItemInfo item = mDataRmb.vecitem[i];
                GameObject go = Object.Instantiate(ItemObject) as GameObject;
                go.name = "Item" + i;
                go.transform.parent = mItemPanel;
                go.transform.localScale = Vector3.one;
                var pos = go.transform.localPosition;
                pos.z = -1.0f;
                go.transform.localPosition = pos;
                uiTable.children.Add(go.transform);
                BuyItem buyitem = go.GetComponent<BuyItem>();
                // Label text and bonus come from the static sCounts and sMoreGets arrays, looked
                // up by the entry's cumtor id.
                buyitem.InitQudao(item, GetName(item.cumtor), GetMore(item.cumtor));
                mRmbList.Add(buyitem);
                uiTable.repositionNow = true;
            }            
        }

        /// <summary>
        /// Linear search by numeric id, returning the first match or null; uint.Parse throws
        /// FormatException when id is not a number.
        /// </summary>
        private TItemInfo GetItemInfo(string id)
        {
            if (mInitItemNew == null)
            {
                return null;
            }
            for (int i = 0; i < mInitItemNew.Count; i++)
            {
                if (uint.Parse(id) == mInitItemNew[i].itemId)
                {
                    return mInitItemNew[i];
                }
            }
            return null;
        }

        private int GetMore(string id)
        {
            if (sMoreGets == null)
            {
                return 0;
            }
            // The id is offset by 5001: "5003" reads index 2, and with a 5-element array "5010"
            // gives 9, which is past the end, so 0 is returned.
            if (int.Parse(id) - 5001 >= sMoreGets.Length)
            {
                return 0;
            }
            return (int)sMoreGets[int.Parse(id) - 5001];
        }

        private string GetName(string id)
        {
            if (sCounts == null)
            {
                return "0";
            }
            if (int.Parse(id) - 5001 >= sCounts.Length)
            {
                return "0";
            }
            // Same offset as GetMore: id "5002" with sCounts[1] = 60 gives "60" followed by the
            // text returned from Str.L.
            return string.Format("{0}{1}", sCounts[int.Parse(id) - 5001], Str.L("钻石"));
        }

        private void InitItem()
        {            
            if (mData == null)
            {                
                return;
            }

            // Builds the coin grid only once; if entries exist they are kept as they are.
            if (mNormalList.Count > 0)
            {                
                return;
            }            

            int count = mData.packs.Count;

            if (ItemObject == null)
                ItemObject = ResourceManager.LoadResource<Object>("ui/BuyPanel_ui/BuyPanleNewItem");            
            UITable uiTable = mItemPanel1.GetComponent<UITable>();            
            uiTable.columns = count;

            for (int i = 0; i < count; i++)
            {
                TCurrencyPack pack = mData.packs[i];
                GameObject go = Object.Instantiate(ItemObject) as GameObject;                
                go.name = "Item" + i;
                go.transform.parent = mItemPanel1;
                go.transform.localScale = Vector3.one;
                var pos = go.transform.localPosition;
                pos.z = -1.0f;
                go.transform.localPosition = pos;                
                // Unlike the recharge grids, these widgets are not added to the table's children
                // list.
                BuyItem item = go.GetComponent<BuyItem>();
                item.Init(pack);
                mNormalList.Add(item);
            }
        
            if (JSHub.sEnableJs)
            {
                this.gameObject.GetComponent<JoyStick.Depot.BuyGold>().SetNormalValue(); 
            }
        }        
        
        private void ShowEffect()
        {
            //实现钱变多放粒子，钱变更少不放粒子
            if (cur_Sivel < TankNetDataHolder.sPlayer.Silver)
            {
                cur_Sivel = TankNetDataHolder.sPlayer.Silver;
                StartEffect();
            }
        }

        private void StopEffect()
        {
            // The Unity null check covers an unassigned particle field; an already inactive effect
            // is left alone.
            if (mParticleSystem && mParticleSystem.gameObject.activeSelf)
            {
                mParticleSystem.Stop();
                mParticleSystem.gameObject.SetActive(false);
            }
        }

        private void StartEffect()
        {

            mParticleSystem.gameObject.SetActive(true);
            // Rewinding to 0 makes every gain restart the effect from its start; Play(true) also
            // starts child systems.
            mParticleSystem.time = 0;
            mParticleSystem.Play(true);
        }

        private void OnDisable()
        {
            // Stopping here means a closed panel never shows a half-played effect when it opens
            // again.
            StopEffect();
        }

        void Update()
        {
            ShowEffect();
        }
    }
}
