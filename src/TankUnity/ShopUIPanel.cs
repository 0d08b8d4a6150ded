/*
 * Builds the gift-package shop screen. ShopUIPanel keeps the shop data received from the server in
 * static fields. When a message sets a flag, the next Update rebuilds a UITable of ShopMember rows
 * from a prefab, one per listed package. Each row reads its package through m_GiftIndex from
 * either the older list (s_ShopInfo) or the newer one (s_ShopInfoNew), and once page definitions
 * exist, Init lists only the packages of the chosen tab. Clicking a row opens either a text detail
 * panel or a panel of the items it contains. The buy buttons send a purchase message whose reply
 * updates one row's count, and the static s_ShopUIPanel lets rows and the static message handler
 * reach the live panel.
 */
namespace TankUnity
{
    using JoyStick;
    using JoyStick.Function;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// One row of the shop list, created from the ShopItem prefab by ShopUIPanel. m_GiftIndex
    /// points into the shop list the row was built from; at its default of -1, Init, InitNew,
    /// Refresh and RefreshNew return without doing anything.
    /// </summary>
    public class ShopMember : MonoBehaviour
    {
        /// <summary>
        /// Description shown by ShowDetail, copied from the package in Init or InitNew; ShowDetail
        /// turns the literal backslash-n pairs in it into line breaks.
        /// </summary>
        public string m_Des = string.Empty;
        [NonSerialized]
        public UISprite m_BG;
        /// <summary>
        /// Set only by Refresh and RefreshNew, and read by ShowDetail to decide whether the buy
        /// button is shown.
        /// </summary>
        [NonSerialized]
        public bool m_CanBuy = true;
        [NonSerialized]
        public int m_GiftIndex = -1;
        public UISprite m_Icon;
        public UISprite m_IconBg;
        public UILabel m_ItemName;
        public UILabel m_BuyCount;
        public UISprite m_MoneyType;
        public UILabel m_Money;
        public UISprite m_Status;
        /// <summary>
        /// Package this row shows, stored by Init (older list) or InitNew (newer list); the newer
        /// one is what a click passes to ShowLibaoDetail.
        /// </summary>
        public PROTO_GIFTPACKAGESHOP.GIFTPACKAGE curPackage;
        public PROTO_GIFTPACKAGESHOP.GIFTPACKAGE_NEW curPackageNew;

        /// <summary>
        /// Runs when the row is clicked. With no older shop info, the row opens the item panel for
        /// its new-format package. Otherwise the row becomes the selected row first, because
        /// ShowDetail reads everything from s_curShopMember.
        /// </summary>
        private void OnClick()
        {
            if (ShopUIPanel.s_ShopInfo == null)
            {
                ShopUIPanel.s_ShopUIPanel.ShowLibaoDetail(this.curPackageNew);
            }
            else
            {
                ShopUIPanel.s_curShopMember = this;
                ShopUIPanel.s_ShopUIPanel.ShowDetail();
            }
        }

        /// <summary>
        /// Maps the package's refresh cycle 0 to 3 to a localized period word through Str.L. Any
        /// other value yields an empty string, so the limit text simply lacks the period.
        /// </summary>
        public string GetDateString(uint DFlag)
        {
            if (DFlag == 0)
            {
                return Str.L("每小时");
            }
            if (DFlag == 1)
            {
                return Str.L("天");
            }
            if (DFlag == 2)
            {
                return Str.L("周");
            }
            if (DFlag == 3)
            {
                return Str.L("月");
            }
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the purchase-limit text from the newer list, with the count as
        /// BuyedTime/BuyTime between localized words. For example, BuyedTime 2 and BuyTime 5 give
        /// "2/5" and m_CanBuy true since 2 &lt; 5, while 5/5 makes it false.
        /// </summary>
        public void RefreshNew()
        {
            if (this.m_GiftIndex == -1)
            {
                return;
            }

            string rs = ShopUIPanel.s_ShopInfoNew.GiftPackageList[this.m_GiftIndex].BuyedTime + "/" + ShopUIPanel.s_ShopInfoNew.GiftPackageList[this.m_GiftIndex].BuyTime;

            this.m_BuyCount.text = Str.L("每") + GetDateString(ShopUIPanel.s_ShopInfoNew.GiftPackageList[this.m_GiftIndex].RefreshCycle) + Str.L("限购") + rs + Str.L("份");
            if (ShopUIPanel.s_ShopInfoNew.GiftPackageList[this.m_GiftIndex].BuyedTime < ShopUIPanel.s_ShopInfoNew.GiftPackageList[this.m_GiftIndex].BuyTime)
            {
                this.m_CanBuy = true;
            }
            else
            {
                this.m_CanBuy = false;
            }
        }

        /// <summary>
        /// Same as RefreshNew but reads s_ShopInfo. OnReceiveNetMessage calls it on the matching
        /// row after a purchase count changes.
        /// </summary>
        public void Refresh()
        {
            if (this.m_GiftIndex == -1)
            {
                return;
            }

            string rs = ShopUIPanel.s_ShopInfo.GiftPackageList[this.m_GiftIndex].BuyedTime + "/" + ShopUIPanel.s_ShopInfo.GiftPackageList[this.m_GiftIndex].BuyTime;

            this.m_BuyCount.text = Str.L("每") + GetDateString(ShopUIPanel.s_ShopInfo.GiftPackageList[this.m_GiftIndex].RefreshCycle) + Str.L("限购") + rs + Str.L("份");
            if (ShopUIPanel.s_ShopInfo.GiftPackageList[this.m_GiftIndex].BuyedTime < ShopUIPanel.s_ShopInfo.GiftPackageList[this.m_GiftIndex].BuyTime)
            {
                this.m_CanBuy = true;
            }
            else
            {
                this.m_CanBuy = false;
            }
        }

        /// <summary>
        /// Fills the row from s_ShopInfoNew at m_GiftIndex, then calls RefreshNew for the count and
        /// buy state; the list must already hold that index.
        /// </summary>
        public void InitNew()
        {
            if (this.m_GiftIndex == -1)
            {
                return;
            }
            this.curPackageNew = ShopUIPanel.s_ShopInfoNew.GiftPackageList[this.m_GiftIndex];
            this.m_Icon.spriteName = this.curPackageNew.Icon + string.Empty;
            this.m_ItemName.text = this.curPackageNew.giftpackageName;
            this.m_Money.text = this.curPackageNew.giftpackagePrice + string.Empty;

            // Currency types 1, 2 and 3 each pick their own sprite; any other value leaves the
            // prefab's sprite unchanged.
            if (this.curPackageNew.CurrencyType == 1)
            {
                this.m_MoneyType.spriteName = "Money";
            }
            else if (this.curPackageNew.CurrencyType == 2)
            {
                this.m_MoneyType.spriteName = "Gold";
            }
            else if (this.curPackageNew.CurrencyType == 3)
            {
                this.m_MoneyType.spriteName = "GX";
            }
            this.m_Des = this.curPackageNew.giftpackageDescription;
            // SalesStatus 0 hides the badge and 1 to 4 each show their own badge sprite; other
            // values leave the badge as the prefab has it.
            switch (this.curPackageNew.SalesStatus)
            {
                case 0:
                    this.m_Status.gameObject.SetActive(false);
                    break;

                case 1:
                    this.m_Status.spriteName = "TankXin";
                    this.m_Status.gameObject.SetActive(true);
                    break;

                case 2:
                    this.m_Status.spriteName = "TankHuoBao";
                    this.m_Status.gameObject.SetActive(true);
                    break;

                case 3:
                    this.m_Status.spriteName = "TankZhe";
                    this.m_Status.gameObject.SetActive(true);
                    break;

                case 4:
                    this.m_Status.spriteName = "TankTuiJian";
                    this.m_Status.gameObject.SetActive(true);
                    break;
            }
            this.RefreshNew();
        }

        /// <summary>
        /// Older-format counterpart of InitNew. It also returns early when there is no older shop
        /// info.
        /// </summary>
        public void Init()
        {
            if (ShopUIPanel.s_ShopInfo == null)
            {
                return;
            }
            if (this.m_GiftIndex == -1)
            {
                return;
            }
            this.curPackage = ShopUIPanel.s_ShopInfo.GiftPackageList[this.m_GiftIndex];
            this.m_Icon.spriteName = this.curPackage.Icon + string.Empty;
            this.m_ItemName.text = this.curPackage.giftpackageName;
            this.m_Money.text = this.curPackage.giftpackagePrice + string.Empty;
            // The sprite name is "Money" followed by the currency type minus one, e.g.
            // CurrencyType 2 gives "Money1".
            this.m_MoneyType.spriteName = "Money" + (this.curPackage.CurrencyType - 1);
            this.m_Des = this.curPackage.giftpackageDescription;
            this.Refresh();
        }
    }

    /// <summary>
    /// Controller of the shop screen. The first instance's Awake registers it in s_ShopUIPanel, and
    /// OnDestroy clears that reference.
    /// </summary>
    public class ShopUIPanel : MonoBehaviour
    {
        public GameObject m_ShopObject;
        public GameObject m_ShopPanelObject;
        public GameObject m_CloseObject;
        public GameObject m_DetailPanel;
        public GameObject m_CloseDetailPanel;
        public GameObject m_BuyButton;
        public GameObject m_ShopLibaoObject;
        public GameObject m_ShopLibaoPanelObject;
        public GameObject m_ShopLibaoClose;
        public GameObject m_DetailBuyButton;
        public UILabel mGoldLabel;
        public UILabel mRmbLabel;
        public UILabel mGXLabel;

		public UILabel m_DetailName;
        public UILabel m_Details;
        public UISprite m_Icon;
        public UISprite m_IconBg;
        public static ShopUIPanel s_ShopUIPanel = null;
        public static ShopMember s_curShopMember;
        /// <summary>
        /// Shop data in the older format, set by command 1. While it is null, rows open the item
        /// panel instead of the text detail.
        /// </summary>
        public static PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_INFO s_ShopInfo;
        /// <summary>
        /// Newer-format shop data, set by command 3; paged rows and GetShopInfoIndex index into it.
        /// </summary>
        public static PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_INFO_NEW s_ShopInfoNew;
        /// <summary>
        /// Tab layout set by command 5. Once it is set, Init lists packages page by page instead of
        /// the whole older list.
        /// </summary>
        public static List<PROTO_GIFTPACKAGESHOP.SHOPPAGE> s_Page;
        private UITable m_TableUI;
        private UITable m_DetailTable;
        private ShopMember[] members;
        /// <summary>
        /// Opaque white shows a tab's Highlight sprite and the fully transparent white below hides
        /// it.
        /// </summary>
        private Color m_Normal = new Color(1f, 1f, 1f, 1f);
        private Color m_AlphfColor = new Color(1f, 1f, 1f, 0f);
        /// <summary>
        /// Sizes ShowLibaoDetail uses to centre one or two item cells in a 660 by 330 area, plus
        /// the fixed padding for three or more.
        /// </summary>
        private const float SouTableOffX = 15f;
        private const float SouTableOffY = 5f;
        private const float ItemBGX = 190f;
        private const float ItemBGY = 139f;
        private const float Width = 660f;
        private const float Height = 330f;
        /// <summary>
        /// Set by the static OnReceiveNetMessage and consumed by Update on the panel, so the UI
        /// work happens in the frame loop.
        /// </summary>
        private static bool mNeedRefresh = false;
        private static bool mNeedRefreshMoney = false;
        public ParticleSystem mParticleSystem;
        /// <summary>
        /// Tab last passed to Init, which Update rebuilds when new data arrives; Awake starts it at
        /// 1.
        /// </summary>
        public int mCurIndex;

        public Transform HuodongButtonObj;
        public Transform ZuanShiButtonObj;
        public Transform JinBiButtonObj;
        public Transform HeJinButtonObj;

        private Vector3 m_SubPanelPosition;
        /// <summary>
        /// Vertical position that InitSubPanel restores to the scroll panel, along with the clip
        /// centre below.
        /// </summary>
        private float m_SubPanelY = 72.45f;

        private Vector4 m_clipRange;
        private float m_UIPanelCenterY = -172f;

        private PROTO_GIFTPACKAGESHOP.GIFTPACKAGE mGiftPackage;
        /// <summary>
        /// Package last opened in ShowLibaoDetail; OnClickBuyNew buys it.
        /// </summary>
        private PROTO_GIFTPACKAGESHOP.GIFTPACKAGE_NEW mGiftPackageNew;

        public UISprite mSellOverSprite;

        /// <summary>
        /// Opens the shop with no row selected and the detail panel hidden, then goes to the first
        /// tab through InitButton.
        /// </summary>
        public void Show()
        {
            ShopUIPanel.s_curShopMember = null;

            this.m_ShopObject.SetActive(true);
            this.m_DetailPanel.gameObject.SetActive(false);
            if (null == this.m_TableUI)
            {
                this.m_TableUI = this.m_ShopPanelObject.GetComponent<UITable>();
            }
            this.InitButton();
        }

        /// <summary>
        /// Fires the first tab button's OnActiveShopTable click, highlights tab 1 and resets the
        /// list position.
        /// </summary>
        public void InitButton()
        {
            this.HuodongButtonObj.GetComponent<OnActiveShopTable>().OnClick();
            SetCurButtonHightLight(1);

            this.InitSubPanel();
        }

        /// <summary>
        /// Makes all four highlights transparent, then makes the chosen one opaque. Types 1 to 4
        /// match the four buttons, and any other value leaves all of them hidden.
        /// </summary>
        public void SetCurButtonHightLight(int mType)
        {
            this.HuodongButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_AlphfColor;
            this.ZuanShiButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_AlphfColor;
            this.JinBiButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_AlphfColor;
            this.HeJinButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_AlphfColor;

            if (mType == 1) this.HuodongButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_Normal;
            else if (mType == 2) this.ZuanShiButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_Normal;
            else if (mType == 3) this.JinBiButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_Normal;
            else if (mType == 4) this.HeJinButtonObj.FindChild("Highlight").GetComponent<UISlicedSprite>().color = this.m_Normal;
        }

        /// <summary>
        /// Puts the scroll panel back at y 72.45 with its clip centre at -172. It also disables any
        /// SpringPanel so that a running spring animation stops moving the panel.
        /// </summary>
        public void InitSubPanel()
        {
            this.m_SubPanelPosition = this.m_ShopPanelObject.transform.localPosition;
            this.m_SubPanelPosition.y = m_SubPanelY;
            this.m_ShopPanelObject.transform.localPosition = this.m_SubPanelPosition;

            this.m_clipRange = this.m_ShopPanelObject.GetComponent<UIPanel>().clipRange;
            this.m_clipRange.y = m_UIPanelCenterY;
            this.m_ShopPanelObject.GetComponent<UIPanel>().clipRange = this.m_clipRange;

            if (this.m_ShopPanelObject.GetComponent<SpringPanel>())
            {
                this.m_ShopPanelObject.GetComponent<SpringPanel>().enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the newer shop data, one row per package in list order. It
        /// then updates the money labels and, when JSHub.sEnableJs is set, the TeGongpanel.
        /// </summary>
        private void RefreshNew()
        {
            // Old rows are detached before Destroy because Destroy only takes effect at the end of
            // the frame; detaching keeps them out of the GetComponentsInChildren call after the
            // new rows are made.
            this.members = this.m_ShopPanelObject.GetComponentsInChildren<ShopMember>();
            if ((this.members != null) && (this.members.Length > 0))
            {
                for (int j = 0; j < this.members.Length; j++)
                {
                    this.members[j].gameObject.transform.parent = null;
                    UnityEngine.Object.Destroy(this.members[j].gameObject);
                    this.members[j] = null;
                }
                this.members = null;
                // The table's own child list is cleared so that its next reposition does not refer
                // to the destroyed rows.
                this.m_TableUI.children.Clear();
            }
            if (s_ShopInfoNew != null)
            {
                // The sold-out sprite shows only when the list is empty, or when there is no data
                // at all (the else branch).
                this.mSellOverSprite.gameObject.SetActive(s_ShopInfoNew.GiftPackageList.Count <= 0);
                for (int i = 0; i < s_ShopInfoNew.GiftPackageList.Count; i++)
                {
                    ShopMember member = ResourceManager.LoadResource<ShopMember>("ui/TeamUI/ShopItem");
                    member = UnityEngine.Object.Instantiate(member) as ShopMember;
                    member.transform.parent = this.m_TableUI.gameObject.transform;
                    member.transform.localScale = Vector3.one;
                    member.transform.localPosition = new Vector3(0f, 0f, -5f);
                    // Names are 1000000 plus the index, so all of them have the same number of
                    // digits and compare as text in index order, e.g. 1000009 before 1000010.
                    member.gameObject.name = (1000000 + i) + string.Empty;
                    member.m_GiftIndex = i;
                    this.m_TableUI.repositionNow = true;
                    member.InitNew();
                }
            }
            else
            {
                this.mSellOverSprite.gameObject.SetActive(true);
            }
            this.members = this.m_ShopPanelObject.GetComponentsInChildren<ShopMember>();
            this.SetMoney();

            if(JSHub.sEnableJs)
            {
                gameObject.GetComponentInChildren<TeGongpanel>().SetValue();
            }
        }

        /// <summary>
        /// Older-format twin of RefreshNew, used by Init when no pages exist; its rows index
        /// s_ShopInfo and are filled by ShopMember.Init.
        /// </summary>
        private void Refresh()
        {
            this.members = this.m_ShopPanelObject.GetComponentsInChildren<ShopMember>();
            if ((this.members != null) && (this.members.Length > 0))
            {
                for (int j = 0; j < this.members.Length; j++)
                {
                    this.members[j].gameObject.transform.parent = null;
                    UnityEngine.Object.Destroy(this.members[j].gameObject);
                    this.members[j] = null;
                }
                this.members = null;
                this.m_TableUI.children.Clear();
            }
            if (s_ShopInfo != null)
            {
                this.mSellOverSprite.gameObject.SetActive(s_ShopInfo.GiftPackageList.Count <= 0);
                for (int i = 0; i < s_ShopInfo.GiftPackageList.Count; i++)
                {
                    ShopMember member = ResourceManager.LoadResource<ShopMember>("ui/TeamUI/ShopItem");
                    member = UnityEngine.Object.Instantiate(member) as ShopMember;
                    member.transform.parent = this.m_TableUI.gameObject.transform;
                    member.transform.localScale = Vector3.one;
                    member.transform.localPosition = new Vector3(0f, 0f, -5f);
                    member.gameObject.name = (1000000 + i) + string.Empty;
                    member.m_GiftIndex = i;
                    this.m_TableUI.repositionNow = true;
                    member.Init();
                }
            }
            else
            {
                this.mSellOverSprite.gameObject.SetActive(true);
            }
            this.members = this.m_ShopPanelObject.GetComponentsInChildren<ShopMember>();
            this.SetMoney();
        }

        /// <summary>
        /// Hides the shop and clears the selection. Unlike the close button, it does not reopen the
        /// main UI or stop the effect.
        /// </summary>
        public void Hiden()
        {
            s_curShopMember = null;
            this.m_ShopObject.SetActive(false);
        }

        /// <summary>
        /// Copies the currencies into the three labels; the silver and merit labels are only
        /// updated when a player record exists.
        /// </summary>
        private void SetMoney()
        {
            mRmbLabel.text = TankNetDataHolder.sGold + string.Empty;
            if (TankNetDataHolder.sPlayer != null)
            {
                mGoldLabel.text = TankNetDataHolder.sPlayer.Silver + string.Empty;
                mGXLabel.text = TankNetDataHolder.sPlayer.Meritorious + string.Empty;
            }
        }

        /// <summary>
        /// Needs s_curShopMember to be set, as ShopMember.OnClick does just before calling it. The
        /// buy button only shows while that row can still be bought.
        /// </summary>
        public void ShowDetail()
        {
            this.m_DetailPanel.SetActive(true);
            this.m_DetailName.text = s_curShopMember.m_ItemName.text;
            this.m_Icon.spriteName = s_curShopMember.m_Icon.spriteName;
            // The stored description itself is rewritten, so later openings find the line breaks
            // already in place.
            s_curShopMember.m_Des = s_curShopMember.m_Des.Replace("\\n", "\n");
            this.m_Details.text = s_curShopMember.m_Des;
            this.m_DetailBuyButton.gameObject.SetActive(s_curShopMember.m_CanBuy);
        }

        /// <summary>
        /// Opens the detail panel for a prop, filling it only while no older shop info exists, and
        /// then hides the buy button. The quality picks the background, e.g. quality 3 gives
        /// "QBG2".
        /// </summary>
        public void ShowDetail(PropData data)
        {
            this.m_DetailPanel.SetActive(true);

            if (s_ShopInfo == null)
            {
                this.m_DetailName.text = data.mName;
                this.m_Icon.spriteName = data.mIcon.ToString();
                this.m_Details.text = data.detail1;
                this.m_IconBg.spriteName = "QBG" + (data.mQuality - 1);
                this.m_DetailBuyButton.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the contents of a new-format package. Both item lists are laid out as one run of
        /// cells, existing children of the detail table are reused before new ones are
        /// instantiated, and any cells left over from a larger package are hidden.
        /// </summary>
        public void ShowLibaoDetail(PROTO_GIFTPACKAGESHOP.GIFTPACKAGE_NEW gift)
        {
            mGiftPackageNew = gift;
            this.m_ShopLibaoObject.SetActive(true);
            if (!this.m_DetailTable)
            {
                this.m_DetailTable = this.m_ShopLibaoPanelObject.GetComponent<UITable>();
            }

            int itemSize = gift.ItemList1.Count + gift.ItemList2.Count;
            // With 2 items the horizontal padding is (660 - 380) / 4 = 70, with 1 item it is (660
            // - 190) / 2 = 235, and in both cases the vertical padding is (330 - 139) / 2 = 95.5.
            if(itemSize <= 2)
            {
                if(itemSize == 2)
                    this.m_DetailTable.padding.x = (Width - itemSize * ItemBGX) / 4;
                else
                    this.m_DetailTable.padding.x = (Width - itemSize * ItemBGX) / 2;
                this.m_DetailTable.padding.y = (Height - ItemBGY) / 2;
            }
            else
            {
                this.m_DetailTable.padding.x = SouTableOffX;
                this.m_DetailTable.padding.y = SouTableOffY;
            }

            for (int i = 0; i < itemSize; i++)
            {
                GameObject itemObject = null;
                // Cells are reused by position, so the cell at index i keeps what the last package
                // put there until ShopLibaoItem.Init overwrites it.
                if (m_DetailTable.transform.childCount > i)
                {
                    itemObject = m_DetailTable.transform.GetChild(i).gameObject;
                }
                else
                {
                    itemObject = ResourceManager.LoadResource<GameObject>("ui/TeamUI/ShopDetailItem");
                    itemObject = UnityEngine.Object.Instantiate(itemObject) as GameObject;
                    itemObject.transform.parent = this.m_DetailTable.gameObject.transform;
                }
                itemObject.SetActive(true);
                itemObject.transform.localScale = Vector3.one;
                itemObject.transform.localPosition = new Vector3(0f, 0f, -5f);
                itemObject.gameObject.name = (1000000 + i) + string.Empty;
                this.m_DetailTable.repositionNow = true;

                ShopLibaoItem item = itemObject.GetComponent<ShopLibaoItem>();
                if(item)
                {
                    // Indexes below ItemList1.Count come from the first list and the rest from the
                    // second; e.g. with 3 and 2 items, i = 4 reads ItemList2[1].
                    if (i < gift.ItemList1.Count)
                    {
                        item.Init(gift.ItemList1[i]);
                    }
                    else
                    {
                        item.Init(gift.ItemList2[i - gift.ItemList1.Count]);
                    }
                }
            }

            // Cells past itemSize stay in the table but are made inactive, so they are ready for
            // reuse.
            for (int i = itemSize; i < m_DetailTable.transform.childCount; i++)
				m_DetailTable.transform.GetChild(i).gameObject.SetActive(false);


            if (JSHub.sEnableJs)
            {
                gameObject.GetComponentInChildren<LiBaopanel>().SetValue();
            }
        }

        /// <summary>
        /// Only the first instance becomes s_ShopUIPanel. The table is looked up here so that
        /// Refresh and Init can use it before Show runs.
        /// </summary>
        private void Awake()
        {
            if (s_ShopUIPanel == null)
            {
                s_ShopUIPanel = this;
            }
            mCurIndex = 1;
            if (null == this.m_TableUI)
            {
                this.m_TableUI = this.m_ShopPanelObject.GetComponent<UITable>();
            }
        }

        /// <summary>
        /// Wires the five buttons. The buy button on the item panel (m_BuyButton) buys the opened
        /// package, while the one on the text detail panel buys the selected row.
        /// </summary>
        private void Start()
        {
            UIEventListener listener = UIEventListener.Get(this.m_CloseObject);
            listener.onClick = new UIEventListener.VoidDelegate(this.OnClickClose);

            listener = UIEventListener.Get(this.m_CloseDetailPanel);
            listener.onClick = new UIEventListener.VoidDelegate(this.OnClickCloseDetail);

            listener = UIEventListener.Get(this.m_BuyButton);
            listener.onClick = new UIEventListener.VoidDelegate(this.OnClickBuyNew);

            listener = UIEventListener.Get(this.m_ShopLibaoClose);
            listener.onClick = new UIEventListener.VoidDelegate(this.OnClickShopDetail);

            listener = UIEventListener.Get(this.m_DetailBuyButton);
            listener.onClick = new UIEventListener.VoidDelegate(this.OnClickBuy);
        }

        /// <summary>
        /// Closing hides the shop, reopens the main UI and stops the particle effect that Update
        /// started.
        /// </summary>
        private void OnClickClose(GameObject g)
        {
            this.m_ShopObject.SetActive(false);
            MainUI.s_MainUI.Show();
            this.StopEffect();
        }

        private void OnClickCloseDetail(GameObject g)
        {
            this.m_DetailPanel.SetActive(false);
        }

        /// <summary>
        /// Sends a buy request for the selected row, opened in the detail panel while the older shop
        /// info is there. The result comes back as command 2 in OnReceiveNetMessage.
        /// </summary>
        private void OnClickBuy(GameObject g)
        {
            if ((s_curShopMember == null) || (s_curShopMember.m_GiftIndex == -1) || (s_ShopInfo == null))
            {
                return;
            }
            // The detail panel closes as soon as the request is sent, without waiting for the
            // reply.
            this.m_DetailPanel.SetActive(false);
            MessageObject obj2 = new MessageObject();
            PROTO_GIFTPACKAGESHOP.TCM_GIFTPACKAGESHOP_BUY tcm_giftpackageshop_buy = new PROTO_GIFTPACKAGESHOP.TCM_GIFTPACKAGESHOP_BUY();
            // Command 1 of message type 0x45, the same pair that OnClickBuyNew sends.
            obj2.mCmd = 1;
            obj2.mType = 0x45;
            obj2.mObj = tcm_giftpackageshop_buy;
            // The index is resolved when the click happens, in the list the rows are built from (the
            // new shop info once pages exist, as in Init). If the list was replaced since the row
            // was built, a different package could be sent.
            tcm_giftpackageshop_buy.giftpackageID = s_Page != null ? s_ShopInfoNew.GiftPackageList[s_curShopMember.m_GiftIndex].giftpackageID : s_ShopInfo.GiftPackageList[s_curShopMember.m_GiftIndex].giftpackageID;

            GameManager.SendMessage(SendType.Send_Depot, obj2);
        }

        /// <summary>
        /// Buys the package last shown by ShowLibaoDetail, so that panel must have been opened
        /// first to set mGiftPackageNew.
        /// </summary>
        private void OnClickBuyNew(GameObject g)
        {
            this.m_ShopLibaoObject.gameObject.SetActive(false);
            MessageObject obj2 = new MessageObject();
            PROTO_GIFTPACKAGESHOP.TCM_GIFTPACKAGESHOP_BUY tcm_giftpackageshop_buy = new PROTO_GIFTPACKAGESHOP.TCM_GIFTPACKAGESHOP_BUY();
            obj2.mCmd = 1;
            obj2.mType = 0x45;
            tcm_giftpackageshop_buy.giftpackageID = this.mGiftPackageNew.giftpackageID;
            obj2.mObj = tcm_giftpackageshop_buy;

            GameManager.SendMessage(SendType.Send_Depot, obj2);
        }

        private void OnClickShopDetail(GameObject g)
        {
            this.m_ShopLibaoObject.SetActive(false);
        }

        /// <summary>
        /// Clearing the static reference makes OnReceiveNetMessage skip row updates once the panel
        /// is gone.
        /// </summary>
        private void OnDestroy()
        {
            s_ShopUIPanel = null;
            this.members = null;
        }

        /// <summary>
        /// Applies the work flagged by the static message handler: a full rebuild of the current
        /// tab with the effect restarted, and a money refresh. The rebuild flag is cleared even
        /// when the shop is closed, so a rebuild flagged while closed is dropped rather than
        /// deferred.
        /// </summary>
        private void Update()
        {
            if (mNeedRefresh)
            {
                mNeedRefresh = false;
                if (null!=m_ShopObject && m_ShopObject.activeSelf)
                {
                    this.Init(this.mCurIndex);
                    StartEffect();
                }
            }
            if (mNeedRefreshMoney)
            {
                mNeedRefreshMoney = false;
                this.SetMoney();
            }
        }

        private void StopEffect()
        {
            // Acts only when the effect exists and its object is active.
            if (this.mParticleSystem && this.mParticleSystem.gameObject.activeSelf)
            {
                this.mParticleSystem.Stop();
                this.mParticleSystem.gameObject.SetActive(false);
            }
        }

        private void StartEffect()
        {
            // Rewinds the effect to time 0 and plays it together with its children.
            this.mParticleSystem.gameObject.SetActive(true);
            this.mParticleSystem.time = 0f;
            this.mParticleSystem.Play(true);
        }

        /// <summary>
        /// Rebuilds the list for tab type from the page definitions, and highlights the tab even
        /// when no pages have arrived (then the older shop info is listed). Each page item is a
        /// package id, resolved to an index in s_ShopInfoNew.
        /// </summary>
        public void Init(int type)
        {
            this.mCurIndex = type;
            int index = 0;
            this.SetCurButtonHightLight(type);

            // Without pages the shop is the older one, listed whole from s_ShopInfo.
            if (s_Page == null)
            {
                this.Refresh();
                this.SetPadList();
                return;
            }

            // Clears the existing rows the same way Refresh does before building the page.
            this.members = this.m_ShopPanelObject.GetComponentsInChildren<ShopMember>();

            if ((this.members != null) && (this.members.Length > 0))
            {
                for (int i = 0; i < this.members.Length; i++)
                {
                    this.members[i].gameObject.transform.parent = null;
                    UnityEngine.Object.Destroy(this.members[i].gameObject);
                    this.members[i] = null;
                }
                this.members = null;
                this.m_TableUI.children.Clear();
            }

            // Only the first page whose pageID equals type is used. If none matches, the list
            // stays empty and the sold-out sprite and money labels are left as they were.
            for (int j = 0; j < s_Page.Count; j++)
            {
                if (s_Page[j].pageID == type)
                {
                    if (s_Page[j].items != null)
                    {
                        this.mSellOverSprite.gameObject.SetActive(s_Page[j].items.Count <= 0);
                        for (int i = 0; i < s_Page[j].items.Count; i++)
                        {
                            index = GetShopInfoIndex(s_Page[j].items[i]);
                            // GetShopInfoIndex returns -1 when the id is not found.
                            if (index >= 0)
                            {
                                ShopMember member = ResourceManager.LoadResource<ShopMember>("ui/TeamUI/ShopItem");
                                member = UnityEngine.Object.Instantiate(member) as ShopMember;
                                member.transform.parent = this.m_TableUI.gameObject.transform;
                                member.transform.localScale = Vector3.one;
                                member.transform.localPosition = new Vector3(0f, 0f, -5f);
                                // Names use the position within the page, so rows sort in page
                                // order, while m_GiftIndex holds the position in s_ShopInfoNew.
                                member.gameObject.name = (1000000 + i) + string.Empty;
                                member.m_GiftIndex = index;
                                this.m_TableUI.repositionNow = true;
                                member.InitNew();
                            }
                        }
                    }
                    else
                    {
                        this.mSellOverSprite.gameObject.SetActive(true);
                    }
                    this.members = this.m_ShopPanelObject.GetComponentsInChildren<ShopMember>();
                    this.SetMoney();
                    break;
                }
            }
            this.SetPadList();
        }

        //手柄版本：新的格子交给手柄面板
        private void SetPadList()
        {
            // Runs only when JSHub.sEnableJs is set, calling SetValue on the TeGongpanel found
            // under this object.
            if (JSHub.sEnableJs)
            {
                gameObject.GetComponentInChildren<TeGongpanel>().SetValue();
            }
        }

        /// <summary>
        /// Linear search by id. It needs s_ShopInfoNew to be set, and it returns -1 for no match.
        /// </summary>
        public int GetShopInfoIndex(uint id)
        {
            for (int i = 0; i < s_ShopInfoNew.GiftPackageList.Count; i++)
            {
                if (id == s_ShopInfoNew.GiftPackageList[i].giftpackageID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Called with decoded server messages. Commands 1 and 3 store the old and the new shop
        /// info and schedule a rebuild. Command 2 updates one purchase count.
        /// Command 5 stores the page layout.
        /// </summary>
        public static void OnReceiveNetMessage(int cmd, object obj)
        {
            if (cmd == 1)
            {
                s_ShopInfo = (PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_INFO)obj;
                mNeedRefresh = true;
            }
            else if (cmd == 3)
            {
                s_ShopInfoNew = (PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_INFO_NEW)obj;
                mNeedRefresh = true;
            }
            else if (cmd == 2)
            {
                // Only the older list is searched. If the id is not there, nothing changes and the
                // money refresh is not flagged.
                PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_REFRESH tsm_giftpackageshop_refresh = (PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_REFRESH)obj;
                int index = -1;

                if (s_ShopInfo != null)
                {
                    for (int j = 0; j < s_ShopInfo.GiftPackageList.Count; j++)
                    {
                        if (s_ShopInfo.GiftPackageList[j].giftpackageID == tsm_giftpackageshop_refresh.giftpackageID)
                        {
                            s_ShopInfo.GiftPackageList[j].BuyedTime = tsm_giftpackageshop_refresh.BuyedTime;
                            index = j;
                            break;
                        }
                    }
                }
                if (index == -1)
                {
                    return;
                }
                if (s_ShopUIPanel != null && s_ShopUIPanel.gameObject.activeInHierarchy)
                {
                    // members is null after a rebuild's clearing step if no list was stored, so it
                    // is looked up again here.
                    if (s_ShopUIPanel.members == null)
                    {
                        s_ShopUIPanel.members = s_ShopUIPanel.m_ShopPanelObject.GetComponents<ShopMember>();
                    }
                    for (int i = 0; i < s_ShopUIPanel.members.Length; i++)
                    {
                        // The row is matched by its index into the older list and then redrawn
                        // with Refresh.
                        if (s_ShopUIPanel.members[i].m_GiftIndex == index)
                        {
                            s_ShopUIPanel.members[i].Refresh();
                            break;
                        }
                    }
                }
                // The money labels are then refreshed in the next Update.
                mNeedRefreshMoney = true;
            }
            else if (cmd == 5)
            {
                PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_PAGE tsm_giftpackageshop_page = (PROTO_GIFTPACKAGESHOP.TSM_GIFTPACKAGESHOP_PAGE)obj;
                // The layout is only stored here; lists are built by page when Init next runs, for
                // example after a later command 1 or 3.
                s_Page = tsm_giftpackageshop_page.PageList;
            }
        }
    }
}
