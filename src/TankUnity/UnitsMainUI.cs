/*
 * Runs the tank parts panel, where the player views, buys, wears, removes and strengthens parts
 * and unlocks wear slots for the current tank. Show validates the tank with Check, then resets the
 * body grids. On the first call it wires all button callbacks, and every call rebuilds the view
 * through OnSelectTankUI. Two parallel arrays are built from the current tank info and the
 * catalog: mDataPartMsg holds the visible catalog parts, and mBagMsg holds the owned part info at
 * the same index. These are shown 8 per page on mGridsList, while worn parts fill mWearGrids.
 * Player actions send MessageObject requests through GameManager.SendMessage, and the public
 * Update methods redraw and reselect when replies arrive.
 */
namespace TankUnity
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using JoyStick.Function;
    using JoyStick;

    public class UnitsMainUI : MonoBehaviour
    {
        #region MonoBehaviour
        /// <summary>
        /// Publishes this instance through the static mUnitMainUI. OnDestroy clears it so the
        /// static field does not keep pointing at a destroyed component.
        /// </summary>
        void Awake()
        {
            mUnitMainUI = this;
        }

        void OnDestroy()
        {
            mUnitMainUI = null;
        }
        #endregion
        public UISprite mSelectIcon;//配件Icon
        public UILabel mSelectType;//配件主台说明
        public UILabel mSelectName;//配件名字
        /// <summary>
        /// Taken from the current tank info's Id in RefreshBagMsg. Every outgoing parts request
        /// carries it, and UpdatePartMsg and UpdateLevelUp drop replies whose TankId differs.
        /// </summary>
        string mSelectTankId;
        public UnitBuyUI mUnitBuyUI;//购买界面
        public UnitWearSellUI mUnitWearSellUI;//装卸弃界面
        public UnitTakeOffUI mUnitTakeOffUI;
        public PanelYesUI mPanelYesUI;
        public UISprite mSelectGridBg;//格子背景边框
        public UISprite mSelectUnitBg;//配件背景边框   

        public List<UnitGridUI> mGridsList = new List<UnitGridUI>(8);//背包格子
        public List<UnitGridUI> mWearGrids = new List<UnitGridUI>(5);//已经穿戴格子
        /// <summary>
        /// Owned part info, aligned index for index with mDataPartMsg; a null entry means that
        /// catalog part is not owned. RefreshBagMsg reallocates it at mPageMax * 8 entries.
        /// </summary>
        PROTO_TANK.TCltPartsInfo[] mBagMsg = new PROTO_TANK.TCltPartsInfo[8];
        /// <summary>
        /// Visible catalog parts, packed in catalog key order by RefreshBagMsg. Paging and
        /// visibility read it at the same index as mBagMsg, so both arrays must keep the same
        /// length.
        /// </summary>
        DataPart[] mDataPartMsg = new DataPart[0];
        /// <summary>
        /// Number of open wear slots. RefreshBagMsg sets it to the larger of the server PartsSlot
        /// and the tank's default slot count, while UpdateBodyMsg overwrites it with PartsSlot
        /// alone.
        /// </summary>
        public uint mPartSlot;//配件格子总数	

        /// <summary>
        /// Catalog row for the current tank, filled by RefreshBagMsg. RefreshBagUI and
        /// GridTypeInBody read it, so they depend on RefreshBagMsg having run first.
        /// </summary>
        DataResearchData mTankData = null;
        /// <summary>
        /// OnSelectTankUI auto-selects the first visible bag grid only while this is negative.
        /// </summary>
        int mSelcetBodyIndex = -1;
        /// <summary>
        /// Stays false until OnInitFirst has wired the callbacks, and OnSelectTankUI returns at
        /// once while it is false.
        /// </summary>
        bool isInit = false;
        /// <summary>
        /// Makes sure callbacks are assigned only on the first successful Show; later shows only
        /// refresh.
        /// </summary>
        bool isFirst = true;
        #region Page 页码设置     
        public UIPressed mPrePage;//前一页
        public UIPressed mNextPage;//后一页	
        /// <summary>
        /// Zero-based page; page p covers array entries p * 8 through p * 8 + 7. ClearBagMsg resets
        /// it to 0 on every rebuild.
        /// </summary>
        int mPageIndex = 0;//页面索引 默认第一页
        /// <summary>
        /// Page count from DataManager.GetMaxPartNum for the tank; it also sizes both part arrays.
        /// </summary>
        int mPageMax = 0;//最大页面数
        #endregion
        public UIPressed mCloseBtn;
        public UISprite mTankIcon;
        public UnitYesOrNoUI mUnitYesOrNoUI;
        public ParticleSystem m_StrengthSucSystem;
        public ParticleSystem m_OpenSucSlotSystem;
        public DetailItem mDetailItem;
        public Transform mContext;
        public GameObject mBuyAnimation;
        public static UnitsMainUI mUnitMainUI;

        #region UnitsMainUI 初始化

        /// <summary>
        /// Returns false without activating anything when mContext is missing or Check fails; the
        /// Check failure also sends a game message. On success it activates the panel, stops both
        /// success effects, resets the body grids, then either wires callbacks (first time) or just
        /// refreshes.
        /// </summary>
        public bool Show()
        {
            if (mContext == null)
            {
                return false;
            }

            if (!Check())
            {
                DepotMessage.SendGameMessage(211, Str.L("此坦克没有配件"));
                return false;
            }
            mContext.gameObject.SetActive(true);
            EndStrengSucEffect();
            EndOpenSucSlotEffect();
            OnInit();
            if (isFirst)
            {
                OnInitFirst();
            }
            else
            {
                OnInitSecond();
            }
            return true;
        }

        /// <summary>
        /// Rejects the tank in several cases: either of two room code versions (only the second is
        /// compared after Trim), a missing tank list, a missing current tank info, or a tank whose
        /// default slot count is below 1.
        /// </summary>
        private bool Check()
        {
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") ||
                GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
            {
                return false;
            }
            if (null == DataManager.s_TankList)
            {
                return false;
            }
            PROTO_TANK.TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
            if (tankInfo == null)
            {
                GameUtil.LogError("UpdateRepairBtn tankInfo=null", true);
                return false;
            }
            DataResearchData tankDt = DataManager.s_TankList[string.Empty + tankInfo.StdID] as DataResearchData;
            if (tankDt.m_Default_Unit_Slot_59 < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wires every child UI callback once. Wear and replace both go to OnWearUnit. The No and
        /// Yes buttons under mPanelYesUI get a UIPressed component added when they lack one. Both
        /// selection frames start hidden.
        /// </summary>
        void OnInitFirst()
        {
            if (mUnitBuyUI)
            {
                mUnitBuyUI.onPress = new UnitBuyUI.OnPress(OnBuyUnit);
                mUnitBuyUI.onItemCostPress = new UnitBuyUI.OnPress(OnSeeItemMsg);
            }
            if (mUnitWearSellUI)
            {
                mUnitWearSellUI.onBtnReplacePress = new UnitWearSellUI.OnUnitClick(OnWearUnit);
                mUnitWearSellUI.onBtnWearPress = new UnitWearSellUI.OnUnitClick(OnWearUnit);
            }
            if (mUnitTakeOffUI)
            {
                mUnitTakeOffUI.onBtnTakeOff = new UnitTakeOffUI.OnPress(OnTakeOffUnit);
                mUnitTakeOffUI.onBtnStrength = new UnitTakeOffUI.OnPress1(OnStrengthUnit);
            }
            if (mSelectUnitBg)
            {
                mSelectUnitBg.gameObject.SetActive(false);
            }
            if (mSelectGridBg)
            {
                mSelectGridBg.gameObject.SetActive(false);
            }
            //解锁背包槽位
            if (mPanelYesUI)
            {
                Transform trans = mPanelYesUI.transform.FindChild("Btn_No");
                UIPressed mUIPress = null;
                if (trans)
                {
                    mUIPress = trans.GetComponent<UIPressed>();
                    if (mUIPress == null)
                    {
                        mUIPress = trans.gameObject.AddComponent<UIPressed>();
                    }

                    mUIPress.onPress = new UIPressed.Pressed(OnPressNoBtn);
                }
                Transform trans1 = mPanelYesUI.transform.FindChild("Btn_Yes");
                if (trans1)
                {
                    mUIPress = trans1.GetComponent<UIPressed>();
                    if (mUIPress == null)
                    {
                        mUIPress = trans1.gameObject.AddComponent<UIPressed>();
                    }

                    mUIPress.onPress = new UIPressed.Pressed(OnPressYesBtn);
                }
            }
            if (mPrePage)
            {
                mPrePage.onPress = new UIPressed.Pressed(OnPressPrePage);
            }
            if (mNextPage)
            {
                mNextPage.onPress = new UIPressed.Pressed(OnPressNextPage);
            }
            if (mCloseBtn)
            {
                mCloseBtn.onPress = new UIPressed.Pressed(OnCloseBtn);
            }
            if (mUnitYesOrNoUI)
            {
                mUnitYesOrNoUI.gameObject.SetActive(false);
                mUnitYesOrNoUI.mYesPress.onPress = new UIPressed.Pressed(OnYesPress);
                mUnitYesOrNoUI.mNoPress.onPress = new UIPressed.Pressed(OnNoPress);
            }
            // isInit must be true before OnSelectTankUI is called, otherwise that call returns
            // without building anything.
            isFirst = false;
            isInit = true;
            OnSelectTankUI();

        }

        void OnInitSecond()
        {
            OnSelectTankUI();
        }

        /// <summary>
        /// Confirms strengthening. The part id comes from mUnitYesOrNoUI.mPartId, which
        /// OnStrengthUnit stored when it opened this dialog. The request is sent and the dialog
        /// closes without waiting for a reply.
        /// </summary>
        void OnYesPress()
        {
            MessageObject obj = new MessageObject();
            obj.mType = 35;
            obj.mCmd = 15;

            PROTO_TANK.TCM_TANK_PARTS_INTENSIFY mMsg = new PROTO_TANK.TCM_TANK_PARTS_INTENSIFY();
            mMsg.TankId = mSelectTankId;
            mMsg.PartsID = (uint)mUnitYesOrNoUI.mPartId;
            obj.mObj = mMsg;
            GameManager.SendMessage(SendType.Send_Depot, obj);
            mUnitYesOrNoUI.gameObject.SetActive(false);
        }

        void OnNoPress()
        {
            mUnitYesOrNoUI.gameObject.SetActive(false);
        }

        /// <summary>
        /// Closes the panel first, then sends the current tank info in a message. When the tank
        /// info is missing, the panel is still closed but nothing is sent.
        /// </summary>
        void OnCloseBtn()
        {
            //保存坦克部件
            PanelUIController.GetUI().ClosePanelUI(PanelUI.UnitMainUI_3, true);
            PROTO_TANK.TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
            if (tankInfo == null)
            {
                GameUtil.LogError("GetCurTankInfo => null", true);
                return;
            }
            MessageObject data = new MessageObject();
            data.mType = 1002;
            data.mCmd = 131;
            data.mObj = tankInfo;
            GameManager.SendMessage(SendType.Send_Depot, data);
        }

        public void Hiden()
        {
            if (mContext)
            {
                mContext.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Steps back one page and clamps at 0, hiding the back button there. The next button is
        /// shown again in both branches, because a page after the current one always exists once
        /// the player has moved back. Example: index 1 becomes 0, so the back button is hidden. The
        /// grids are then redrawn, repacked and the first visible one is selected.
        /// </summary>
        void OnPressPrePage()
        {
            mPageIndex--;
            if (mPageIndex <= 0)
            {
                mPageIndex = 0;
                mPrePage.gameObject.SetActive(false);
                mNextPage.gameObject.SetActive(true);
            }
            else
            {
                mNextPage.gameObject.SetActive(true);
            }
            RefreshBagUI();
            OnPartVisbleOrNot();
            OnSelectGridExt();
        }

        /// <summary>
        /// Steps forward and clamps at the last page, mPageMax - 1. Example: with mPageMax 3 and
        /// index 1, the index becomes 2; since 2 + 1 &gt;= 3 it stays at 2 and the next button is
        /// hidden. The back button is shown in both branches.
        /// </summary>
        void OnPressNextPage()
        {
            mPageIndex++;
            if (mPageIndex + 1 >= mPageMax)
            {
                mPageIndex = mPageMax - 1;
                mPrePage.gameObject.SetActive(true);
                mNextPage.gameObject.SetActive(false);
            }
            else
            {
                mPrePage.gameObject.SetActive(true);
            }
            RefreshBagUI();
            OnPartVisbleOrNot();
            OnSelectGridExt();
        }

        /// <summary>
        /// Puts every wear grid back to an open empty slot that routes presses to OnSelectGrid.
        /// RefreshBodyUI later fills the worn and locked states.
        /// </summary>
        public void OnInit()
        {
            if (mPanelYesUI)
            {
                mPanelYesUI.gameObject.SetActive(false);
            }
            //初始化配件数据 
            for (int i = 0, imax = mWearGrids.Count; i < imax; i++)
            {
                mWearGrids[i].onPress = new UnitGridUI.OnPress(OnSelectGrid);
                mWearGrids[i].Type = GridType.In_Body;
                mWearGrids[i].KeepEmpty(i, "empty", GridState.Open_Empty);
            }
        }

        /// <summary>
        /// Sends the slot-unlock request for the selected tank and hides the dialog at once. The
        /// new slot count is applied separately through UpdateBodyMsg.
        /// </summary>
        void OnPressYesBtn()
        {
            MessageObject obj = new MessageObject();
            obj.mType = 35;
            obj.mCmd = 16;

            PROTO_TANK.TCM_TANK_PARTS_SLOT_BUY mMsg = new PROTO_TANK.TCM_TANK_PARTS_SLOT_BUY();
            mMsg.TankId = mSelectTankId;
            obj.mObj = mMsg;
            GameManager.SendMessage(SendType.Send_Depot, obj);
            mPanelYesUI.gameObject.SetActive(false);
        }

        void OnPressNoBtn()
        {
            mPanelYesUI.gameObject.SetActive(false);
        }
        #endregion

        #region UnitsMainUI 按钮实现

        /// <summary>
        /// Every parts request follows the same pattern: message type 35 with a command number per
        /// action, carrying TankId and PartsID.
        /// </summary>
        void OnTakeOffUnit(int sId)
        {
            MessageObject obj = new MessageObject();
            obj.mType = 35;
            obj.mCmd = 14;

            PROTO_TANK.TCM_TANK_PARTS_PUTOFF mMsg = new PROTO_TANK.TCM_TANK_PARTS_PUTOFF();
            mMsg.TankId = mSelectTankId;
            mMsg.PartsID = (uint)sId;
            obj.mObj = mMsg;
            GameManager.SendMessage(SendType.Send_Depot, obj);
        }
        /// <summary>
        /// Sends nothing. It only stores the part id and fills the confirm dialog's texts; the
        /// request goes out from OnYesPress. Each text element is written only when its label
        /// exists.
        /// </summary>
        void OnStrengthUnit(int sId, string name, string rmbText, string rateText, string gongxunText)
        {
            if (mUnitYesOrNoUI)
            {
                mUnitYesOrNoUI.gameObject.SetActive(true);
                mUnitYesOrNoUI.mPartId = sId;
                if (mUnitYesOrNoUI.mContext)
                {
                    mUnitYesOrNoUI.mContext.text =
                        string.Format(Str.L("{0}{1}{2}"),
                                Str.L("[a4a4a4]你确认对"),
                                name,
                                Str.L("[a4a4a4]进行强化吗？"));
                }
                if (mUnitYesOrNoUI.mGongXun)
                {
                    mUnitYesOrNoUI.mGongXun.text = gongxunText;
                }
                if (mUnitYesOrNoUI.mRmb)
                {
                    mUnitYesOrNoUI.mRmb.text = "[a4a4a4]" + rmbText;
                }
                if (mUnitYesOrNoUI.mRate)
                {
                    mUnitYesOrNoUI.mRate.text = "[a4a4a4]" + rateText;
                }
            }
        }

        /// <summary>
        /// Serves both the wear and the replace buttons of mUnitWearSellUI.
        /// </summary>
        void OnWearUnit(int sId)
        {
            MessageObject obj = new MessageObject();
            obj.mType = 35;
            obj.mCmd = 13;

            PROTO_TANK.TCM_TANK_PARTS_PUTON mMsg = new PROTO_TANK.TCM_TANK_PARTS_PUTON();
            mMsg.TankId = mSelectTankId;
            mMsg.PartsID = (uint)sId;
            obj.mObj = mMsg;
            GameManager.SendMessage(SendType.Send_Depot, obj);
        }

        /// <summary>
        /// Reads the item row as a string array and uses columns 1, 2, 8 and 3 for name,
        /// description, icon sprite and attributes. It returns silently when the item id has no
        /// row.
        /// </summary>
        void OnSeeItemMsg(int sId)
        {
            string[] itemInfo = DataManager.s_ItemData[string.Empty + sId] as string[];
            if (itemInfo == null)
            {
                return;
            }
            if (mDetailItem)
            {
                mDetailItem.gameObject.SetActive(true);
                mDetailItem.mName.text = itemInfo[1];
                mDetailItem.mDesc.text = itemInfo[2];
                mDetailItem.mIcon.spriteName = itemInfo[8];
                mDetailItem.mAttrs.text = itemInfo[3];
            }
        }

        void OnBuyUnit(int sId)
        {
            MessageObject obj = new MessageObject();
            obj.mType = 35;
            obj.mCmd = 12;

            PROTO_TANK.TCM_TANK_PARTS_BUY mMsg = new PROTO_TANK.TCM_TANK_PARTS_BUY();
            mMsg.TankId = mSelectTankId;
            mMsg.PartsID = (uint)sId;
            obj.mObj = mMsg;
            GameManager.SendMessage(SendType.Send_Depot, obj);
        }

        /// <summary>
        /// Central handler for presses on bag and wear grids. A body grid still in No_Init is
        /// ignored. For a bag grid, all four popups are hidden before GridTypeInBag opens the right
        /// one; GridTypeInBody does its own hiding except in the Close state. Afterwards the
        /// joystick panel is told about the selection when JS mode is on.
        /// </summary>
        void OnSelectGrid(UnitGridUI mUnitUI)
        {
            GridType comGridType = mUnitUI.Type;
            GridState comGridState = mUnitUI.State;
            if (comGridType == GridType.In_Body && comGridState == GridState.No_Init)
            {
                return;
            }

            if (comGridType == GridType.In_Bag)
            {
                mUnitWearSellUI.gameObject.SetActive(false);
                mUnitBuyUI.gameObject.SetActive(false);
                mUnitTakeOffUI.gameObject.SetActive(false);
                mPanelYesUI.gameObject.SetActive(false);
                GridTypeInBag(mUnitUI);
            }
            if (comGridType == GridType.In_Body)
            {
                GridTypeInBody(mUnitUI);
            }
            if (JSHub.sEnableJs)
            {
                //控制第二个界面
                this.gameObject.GetComponentInChildren<PeiJianPanel>().SetSecondPanel();
            }
        }

        /// <summary>
        /// Moves the bag selection frame under the pressed grid at scale 95, then chooses a popup
        /// by state. No_PutOn opens wear/sell, PutOn goes through UpdateSelectBody, and No_Init
        /// opens the buy UI with the grid's catalog part. Open_Empty shows only the frame.
        /// </summary>
        void GridTypeInBag(UnitGridUI mUnitUI)
        {
            //选择位置
            mSelectGridBg.gameObject.SetActive(true);
            mSelectGridBg.transform.parent = mUnitUI.transform;
            mSelectGridBg.transform.localScale = new Vector3(95, 95, 0);
            mSelectGridBg.transform.localPosition = Vector3.zero;
            mSelectGridBg.gameObject.SetActive(true);

            GridState dt = mUnitUI.State;
            if (dt == GridState.No_PutOn)
            {
                mUnitWearSellUI.gameObject.SetActive(true);
                mUnitWearSellUI.UpdateWearSellUI(mUnitUI.ID, mUnitUI.Level);
            }
            else if (dt == GridState.PutOn)
            {
                UpdateSelectBody(mUnitUI);
            }
            else if (dt == GridState.No_Init)
            {
                mUnitBuyUI.gameObject.SetActive(true);
                mUnitBuyUI.UpdateBuyUI(mUnitUI.mDataPart);
            }
        }

        /// <summary>
        /// Finds the first mBagMsg entry whose ID equals the grid's ID and moves the bag frame onto
        /// mGridsList at that same index. The index counts across all pages, so a match at or
        /// beyond the grid count leaves the frame where it is.
        /// </summary>
        void UpdateSelectBag(UnitGridUI mUnitUI)
        {
            int mTotalCount = mBagMsg.Length;
            int mLength = mGridsList.Count;
            for (int i = 0; i < mTotalCount; i++)
            {
                if (mBagMsg[i] == null)
                {
                    continue;
                }
                if ((long)mBagMsg[i].ID == mUnitUI.ID)
                {
                    if (i >= mLength)
                    {
                        return;
                    }
                    if (mGridsList[i] == null)
                    {
                        return;
                    }
                    if (mSelectGridBg)
                    {
                        mSelectGridBg.gameObject.SetActive(true);
                        mSelectGridBg.transform.parent = mGridsList[i].transform;
                        mSelectGridBg.transform.localPosition = Vector3.zero;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the take-off popup and, when part data is present, shows its level effect on the
        /// popup's own grid. The unit frame is placed at scale 91 on the first wear grid with the
        /// same ID, if any.
        /// </summary>
        void UpdateSelectBody(UnitGridUI mUnitUI)
        {
            mUnitTakeOffUI.gameObject.SetActive(true);
            mUnitTakeOffUI.UpdateTakeOfUI(mUnitUI.ID, mUnitUI.Level, mUnitUI.mPart);
            if (null != mUnitUI.mPart)
            {
                UpdateSystemParticle(mUnitTakeOffUI.mSelectGrid, mUnitUI.mPart.Level);
            }
            int iLength = mWearGrids.Count;
            for (int i = 0; i < iLength; i++)
            {
                if (mWearGrids[i].ID == mUnitUI.ID)
                {
                    mSelectUnitBg.gameObject.SetActive(true);
                    mSelectUnitBg.transform.parent = mWearGrids[i].transform;
                    mSelectUnitBg.transform.localScale = new Vector3(91, 91, 0);
                    mSelectUnitBg.transform.localPosition = Vector3.zero;
                    break;
                }
            }
        }

        /// <summary>
        /// Close means a locked slot, so pressing it starts the unlock flow. nOpenLv is the number
        /// of slots opened beyond the default: with default 2 and mPartSlot 3 it is 1, while a
        /// negative value means the slot is not yet available. The price is read from the tank
        /// level's slot list at index mPartSlot, the slot about to be opened. Example: mPartSlot 3
        /// reads mSlots[3], and a list of only 3 entries returns early. The dialog is activated
        /// before this lookup, so in that case it keeps its earlier label.
        /// </summary>
        void GridTypeInBody(UnitGridUI mUnitUI)
        {
            GridState dt = mUnitUI.State;
            if (dt == GridState.Close)
            {
                if (mUnitUI.Slot >= mWearGrids.Count)
                {
                    return;
                }
                if (mPartSlot >= mTankData.m_Max_Unit_Slot_60)
                {
                    PlayerController.ShowErrorPanel(Str.L("此配件槽个数已经达到上限！"), true);
                    return;
                }
                int nOpenLv = (int)mPartSlot - mTankData.m_Default_Unit_Slot_59;
                if (nOpenLv < 0)
                {
                    PlayerController.ShowErrorPanel(Str.L("此配件槽未开放！"), true);
                    return;
                }
                mPanelYesUI.gameObject.SetActive(true);
                if (DataManager.s_TankSlotPriceByLv.ContainsKey(mTankData.m_TankLevel))
                {
                    DataPartSlotPrice dt1 = DataManager.s_TankSlotPriceByLv[mTankData.m_TankLevel] as DataPartSlotPrice;
                    int mLevelMax = dt1.mSlots.Count;
                    if (mLevelMax <= mPartSlot)
                    {
                        return;
                    }
                    SlotPrice mPriceMsg = dt1.mSlots[(int)mPartSlot];
                    string wordString = string.Empty;
                    // Each cost above zero is appended with one colour tag when the player holds
                    // less than the price and another when enough. Money is checked against
                    // Silver, sRmb against sGold, and sHejing against Meritorious. Example: sMoney
                    // 500 with Silver 300 takes the first tag.
                    wordString += "[a4a4a4]" + Str.L("确定花费") + "：" + "[-]";
                    mPanelYesUI.mLabel.text = string.Empty;
                    if (mPriceMsg.sMoney > 0)
                    {
                        if (TankNetDataHolder.sPlayer.Silver < mPriceMsg.sMoney)
                        {
                            wordString += "[9a231b]" +
                                            string.Format("{0}" + Str.L("金币") + ",", mPriceMsg.sMoney) + "[-]";
                        }
                        else
                        {
                            wordString += "[97ed00]" +
                                            string.Format("{0}" + Str.L("金币") + ",", mPriceMsg.sMoney) + "[-]";
                        }
                    }
                    if (mPriceMsg.sRmb > 0)
                    {
                        if (TankNetDataHolder.sGold < mPriceMsg.sRmb)
                        {
                            wordString += "[9a231b]" +
                                            string.Format("{0}" + Str.L("钻石") + ",", mPriceMsg.sRmb) + "[-]";
                        }
                        else
                        {
                            wordString += "[97ed00]" +
                                            string.Format("{0}" + Str.L("钻石") + ",", mPriceMsg.sRmb) + "[-]";
                        }
                    }
                    if (mPriceMsg.sHejing > 0)
                    {
                        if (TankNetDataHolder.sPlayer.Meritorious < mPriceMsg.sHejing)
                        {
                            wordString +=
                                "[9a231b]" + string.Format("{0}" + Str.L("合金") + ",", mPriceMsg.sHejing) + "[-]";
                        }
                        else
                        {
                            wordString +=
                                "[97ed00]" + string.Format("{0}" + Str.L("合金") + ",", mPriceMsg.sHejing) + "[-]";
                        }
                    }
                    wordString += "\n\n" + "[a4a4a4]" + Str.L("解锁1个配件槽位吗？") + "[-]";
                    mPanelYesUI.mLabel.text = wordString;
                }
            }
            else
            {
                // Any state other than Close hides all popups. PutOn reopens take-off, syncs the
                // bag frame and shows the level effect, and every such state moves the unit frame
                // onto the grid at scale 91.
                mUnitWearSellUI.gameObject.SetActive(false);
                mUnitBuyUI.gameObject.SetActive(false);
                mUnitTakeOffUI.gameObject.SetActive(false);
                mPanelYesUI.gameObject.SetActive(false);
                if (dt == GridState.PutOn)
                {
                    mUnitTakeOffUI.gameObject.SetActive(true);
                    mUnitTakeOffUI.UpdateTakeOfUI(mUnitUI.ID, mUnitUI.Level, mUnitUI.mPart);
                    UpdateSelectBag(mUnitUI);
                    if (null != mUnitUI.mPart)
                    {
                        UpdateSystemParticle(mUnitTakeOffUI.mSelectGrid, mUnitUI.mPart.Level);
                    }
                }
                mSelectUnitBg.gameObject.SetActive(true);
                mSelectUnitBg.transform.parent = mUnitUI.transform;
                mSelectUnitBg.transform.localScale = new Vector3(91, 91, 0);
                mSelectUnitBg.transform.localPosition = Vector3.zero;
            }
        }
        #endregion
        /// <summary>
        /// Local offset and rotation applied to each level effect instance spawned by
        /// UpdateSystemParticle.
        /// </summary>
        private Vector3 mUnitPart = new Vector3(0, 40, -10);
        private Vector3 mUnitAngles = new Vector3(270, 0, 0);
        #region UnitsMainUI 更新UI界面
        /// <summary>
        /// 刷新UI界面
        /// </summary>
        public void OnSelectTankUI()
        {
            if (!isInit)
            {
                return;
            }
            // The order matters. ClearBagMsg resets the grids and page, and RefreshBagMsg sets
            // mTankData and reallocates the arrays. RefreshBagUI and OnPartVisbleOrNot then read
            // those arrays for the current page.
            ClearBagMsg();
            RefreshBagMsg();
            RefreshBagUI();
            RefreshBodyUI();
            OnPartVisbleOrNot();
            if (mSelcetBodyIndex < 0)
            {
                OnSelectGridExt();
            }
        }
        /// <summary>
        /// Selects the first bag grid that is active; when every grid is hidden, nothing is
        /// selected.
        /// </summary>
        void OnSelectGridExt()
        {
            for (int i = 0; i < mGridsList.Count; i++)
            {
                if (!mGridsList[i].gameObject.activeSelf)
                {
                    continue;
                }
                OnSelectGrid(mGridsList[i]);
                break;
            }
        }

        /// <summary>
        /// 配件材料是否显示
        /// </summary>
        void OnPartVisbleOrNot()
        {
            // For the current page, hides grids whose entry is neither owned nor in the catalog,
            // and packs the shown ones left at 95 units apart. Example on page 0: entries 0, 1 and
            // 3 filled and 2 empty puts grid 3 at x = 190. The loop stops at the end of the
            // arrays, leaving later grids as they were.
            int gLen = mGridsList.Count;
            int mLen = mBagMsg.Length;
            int iBagIndex = 0;
            int iIndex = 0;
            int iPageIndex = mPageIndex * 8;
            int index = 0;
            for (iIndex = 0, iBagIndex = iPageIndex; iIndex < gLen; iIndex++, iBagIndex++)
            {
                if (iBagIndex >= mLen)
                {
                    break;
                }
                if (mBagMsg[iBagIndex] == null && mDataPartMsg[iBagIndex] == null)
                {
                    mGridsList[iIndex].gameObject.SetActive(false);
                }
                else
                {
                    mGridsList[iIndex].gameObject.SetActive(true);
                    mGridsList[iIndex].transform.localPosition = new Vector3(index * 95, 0, 0);
                    index++;
                }
            }
            if (JSHub.sEnableJs)
            {
                this.gameObject.GetComponentInChildren<PeiJianPanel>().SetGrid();
            }
        }

        /// <summary>
        /// Fills wear grids in rank order from parts marked PutOn that have catalog data, stopping
        /// once rank reaches the server PartsSlot. mDataPart is set only for the UpdateIConUI call
        /// and then cleared. The remaining grids up to index 3 lose their effect and become open
        /// when below mPartSlot, locked otherwise. Example: 2 worn parts with mPartSlot 3 leave
        /// grid 2 open and grid 3 locked.
        /// </summary>
        void RefreshBodyUI()
        {
            PROTO_TANK.TCltTankInfo mTankInfo = TankNetDataHolder.GetCurTankInfo();
            if (mTankInfo == null)
            {
                GameUtil.LogError("UpdateRepairBtn tankInfo=null", true);
                return;
            }
            int sLength1 = mTankInfo.Parts.Count;//已经穿戴个数
            int upperSlot = (int)mTankInfo.PartsSlot;
            int rank = 0;
            for (int i = 0; i < sLength1; i++)
            {
                if (rank >= upperSlot)
                {
                    break;
                }
                PROTO_TANK.TCltPartsInfo mNetPartsInfo = mTankInfo.Parts[i];
                if (!mNetPartsInfo.PutOn)
                {
                    continue;
                }
                DataPart dt = DataManager.GetDataPartById((int)mNetPartsInfo.ID);
                if (dt == null)
                {
                    continue;
                }
                mWearGrids[rank].mDataPart = dt;
                mWearGrids[rank].UpdateIConUI(mNetPartsInfo);
                UpdateSystemParticle(mWearGrids[rank], mNetPartsInfo.Level);
                mWearGrids[rank].mDataPart = null;
                rank++;
            }

            for (int i = rank; i < 4; ++i)
            {
                CloseSystemParticle(mWearGrids[i]);
                if (i < mPartSlot)
                {
                    mWearGrids[i].KeepEmpty(i, "empty", GridState.Open_Empty);
                }
                else
                {
                    mWearGrids[i].KeepEmpty(i, "img_lock", GridState.Close);
                }
            }
        }

        /// <summary>
        /// Removes one child named sPartUnit. DestroyImmediate takes it out at once, so a FindChild
        /// later in the same frame cannot find the old holder.
        /// </summary>
        void CloseSystemParticle(UnitGridUI sGridUI)
        {
            Transform trans = sGridUI.transform.FindChild("sPartUnit");
            if (trans)
            {
                GameObject obj = trans.gameObject;
                GameObject.DestroyImmediate(obj);
            }
        }

        /// <summary>
        /// Replaces the grid's level effect. TankEnums.PartUnitIConName maps the level to a suffix,
        /// and an empty suffix leaves the grid without an effect. The holder is named sPartUnit so
        /// CloseSystemParticle can find it, and the prefab path is the fixed prefix plus that
        /// suffix.
        /// </summary>
        void UpdateSystemParticle(UnitGridUI sGridUI, uint sLevel)
        {
            CloseSystemParticle(sGridUI);
            string partUnitIcon = TankEnums.PartUnitIConName((int)sLevel);
            if (string.IsNullOrEmpty(partUnitIcon))
            {
                return;
            }
            GameObject obj = new GameObject();
            obj.name = "sPartUnit";
            obj.transform.parent = sGridUI.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            GameObject res = ResourceManager.LoadResource<GameObject>("particles/tank_fx_peijiantexiao/tank_fx_peijiantexiao" + partUnitIcon);
            res = GameObject.Instantiate(res) as GameObject;
            res.transform.parent = obj.transform;
            res.transform.localPosition = mUnitPart;
            res.transform.localScale = Vector3.one;
            res.transform.localEulerAngles = mUnitAngles;
        }

        /// <summary>
        /// 加载背包材料
        /// </summary>
        void RefreshBagMsg()
        {
            // Returns without touching any state when the tank info is missing, so the earlier
            // arrays and mTankData stay in place.
            PROTO_TANK.TCltTankInfo mTankInfo = TankNetDataHolder.GetCurTankInfo();
            if (mTankInfo == null)
            {
                GameUtil.LogError("GetCurTankInfo => null", true);
                return;
            }
            mTankData = DataManager.s_TankList[string.Empty + mTankInfo.StdID] as DataResearchData;
            mSelectName.text = "[ffd200]" + mTankData.m_TankName;
            mSelectType.text = "[f7f7f7]" + Str.L("系别：") + TankEnums.StrengthNationName[mTankData.m_TankContry] + "-" + TankEnums.HeadUINames(mTankData.m_TankType);
            mSelectTankId = mTankInfo.Id;

            mPageMax = DataManager.GetMaxPartNum(mTankData.m_TankId);
            if (mPrePage)
            {
                mPrePage.gameObject.SetActive(false);
            }
            if (mNextPage)
            {
                mNextPage.gameObject.SetActive(mPageMax > 1 ? true : false);
            }
            // Both arrays are reallocated at the same length, which keeps their indexes aligned.
            // Example: mPageMax 2 gives 16 entries each.
            mBagMsg = new PROTO_TANK.TCltPartsInfo[mPageMax * 8];
            mDataPartMsg = new DataPart[mPageMax * 8];
            // Example: PartsSlot 1 with a default of 2 gives mPartSlot 2.
            mPartSlot = (uint)Mathf.Max((int)mTankInfo.PartsSlot, mTankData.m_Default_Unit_Slot_59);
            int bagLength = mTankInfo.Parts.Count;
            PROTO_TANK.TCltPartsInfo mNetPartsInfo = null;
            List<DataPart> partDts = null;
            DataPart dt = null;
            int numLength = 0;
            Hashtable tHash = DataManager.GetPartHashTable(mTankData.m_TankId);
            int tIndex = 0;
            int j = 0;

            //默认拥有
            if (tHash != null)
            {
                int tLenMax = tHash.Count;
                // Probes integer keys 0 through Count - 1 and skips missing ones. Visible parts
                // are packed into mDataPartMsg in key order, then inner list order.
                for (j = 0; j < tLenMax; j++)
                {
                    if (!tHash.ContainsKey(j))
                    {
                        continue;
                    }
                    partDts = (List<DataPart>)tHash[j];
                    numLength = partDts.Count;
                    for (int k = 0; k < numLength; k++)
                    {
                        if (!partDts[k].mIsVisible)
                        {
                            continue;
                        }
                        mDataPartMsg[tIndex] = partDts[k];
                        tIndex++;
                    }
                }

                // Each owned part with catalog data is written into every catalog index with the
                // same mID. For example, if the part matches index 5, mBagMsg[5] gets that part's
                // info.
                for (int i = 0; i < bagLength; i++)
                {
                    mNetPartsInfo = mTankInfo.Parts[i];
                    DataPart tDt = DataManager.GetDataPartById((int)mNetPartsInfo.ID);
                    if (tDt == null)
                    {
                        continue;
                    }
                    for (j = 0; j < mDataPartMsg.Length; j++)
                    {
                        if (mDataPartMsg[j] == null)
                            continue;
                        if (mDataPartMsg[j].mID == tDt.mID)
                        {
                            mBagMsg[j] = mNetPartsInfo;
                        }
                    }
                }
            }
            if (mTankData == null)
            {
                return;
            }
            int gridLength = mWearGrids.Count;
            int gridUpper = mTankData.m_Max_Unit_Slot_60;//穿戴部件最大个数
            // Wear grids at or beyond the tank's maximum slot count are hidden; all others are
            // shown.
            for (int i = 0; i < gridLength; i++)
            {
                if (i >= gridUpper)
                {
                    mWearGrids[i].gameObject.SetActive(false);
                }
                else
                {
                    mWearGrids[i].gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Updates the bag message.根据配件加载CltTankInfo
        /// </summary>
        void UpdateBagMsg()
        {
            PROTO_TANK.TCltTankInfo mTankInfo = TankNetDataHolder.GetCurTankInfo();
            if (mTankInfo == null)
            {
                GameUtil.LogError("GetCurTankInfo => null", true);
                return;
            }
            int mLength = mTankInfo.Parts.Count;
            PROTO_TANK.TCltPartsInfo mNetPartsInfo = null;
            int mIndex = 0;
            for (mIndex = 0; mIndex < mLength; mIndex++)
            {
                mNetPartsInfo = mTankInfo.Parts[mIndex];
                DataPart tDt = DataManager.GetDataPartById((int)mNetPartsInfo.ID);
                if (tDt == null)
                {
                    continue;
                }
                for (int i = 0; i < mBagMsg.Length; i++)
                {
                    if (mDataPartMsg[i] == null)
                    {
                        continue;
                    }
                    if (mDataPartMsg[i].mID == tDt.mID)
                    {
                        mBagMsg[i] = mNetPartsInfo;
                    }
                    else
                    {
                        if (mBagMsg[i] == null)
                        {
                            continue;
                        }
                        if (mNetPartsInfo.ID != mBagMsg[i].ID)
                        {
                            continue;
                        }
                        mBagMsg[i] = mNetPartsInfo;
                    }
                }
            }
        }

        /// <summary>
        /// 界面刷新
        /// </summary>
        void RefreshBagUI()
        {
            Hashtable mHash = DataManager.GetPartHashTable(mTankData.m_TankId);
            int gLen = mGridsList.Count;
            int mLen = mBagMsg.Length;
            int iBagIndex = 0;
            int iIndex = 0;
            int iPageIndex = mPageIndex * 8;
            for (iIndex = 0, iBagIndex = iPageIndex; iIndex < gLen; iIndex++, iBagIndex++)
            {
                if (iBagIndex >= mLen)
                {
                    break;
                }
                if (mBagMsg[iBagIndex] == null)
                {
                    if (mDataPartMsg[iBagIndex] == null)
                    {
                        continue;
                    }
                    mGridsList[iIndex].mDataPart = mDataPartMsg[iBagIndex];
                    if (mDataPartMsg[iBagIndex] != null)
                    {
                        mGridsList[iIndex].SSlot = mDataPartMsg[iBagIndex].mLoc;
                    }
                    //还没有买的配件：点中时打开购买界面
                    mGridsList[iIndex].KeepEmpty(iIndex, "empty", GridState.No_Init);
                }
                else
                {
                    if (mDataPartMsg[iBagIndex] != null)
                    {
                        mGridsList[iIndex].mDataPart = mDataPartMsg[iBagIndex];
                    }
                    mGridsList[iIndex].Slot = iIndex;
                    if (mDataPartMsg[iBagIndex] != null)
                    {
                        mGridsList[iIndex].SSlot = mDataPartMsg[iBagIndex].mLoc;
                    }
                    mGridsList[iIndex].UpdateIConUI(mBagMsg[iBagIndex]);
                    mGridsList[iIndex].mDataPart = null;
                }
            }
        }
        #endregion

        #region UnitsMainUI 服务器返回数据处理

        /// <summary>
        /// 服务器返回穿上卸下配件后数据
        /// </summary>
        public void UpdatePartMsg(PROTO_TANK.TSM_TANK_PARTS_CHG mObj)
        {
            if (mObj == null)
            {
                return;
            }
            if (!mObj.TankId.Equals(mSelectTankId))
            {
                return;
            }

            UpdateBagMsg();
            RefreshBagUI();
            RefreshBodyUI();
            if (!SelectBodyIndex(mObj.Parts))
            {
                SelectBagIndex(mObj.Parts);
            }
        }

        /// <summary>
        /// Same flow as UpdatePartMsg, with the strengthening effect restarted first.
        /// </summary>
        public void UpdateLevelUp(PROTO_TANK.TSM_TANK_PARTS_CHG mObj)
        {
            if (mObj == null)
            {
                return;
            }
            if (!mObj.TankId.Equals(mSelectTankId))
            {
                return;
            }
            StartStrengthSucEffect();
            UpdateBagMsg();
            RefreshBagUI();
            RefreshBodyUI();
            if (!SelectBodyIndex(mObj.Parts))
            {
                SelectBagIndex(mObj.Parts);
            }
        }

        /// <summary>
        /// Hides the unit frame before searching, so when no wear grid matches, no unit frame stays
        /// visible. Grid IDs are compared with the part ID cast to int.
        /// </summary>
        bool SelectBodyIndex(PROTO_TANK.TCltPartsInfo mObj)
        {
            int mLength = mWearGrids.Count;

            if (mSelectUnitBg)
            {
                mSelectUnitBg.gameObject.SetActive(false);
            }
            for (int i = 0; i < mLength; i++)
            {
                if (mWearGrids[i].ID == (int)mObj.ID)
                {
                    OnSelectGrid(mWearGrids[i]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches only the grids of the current page; when no grid matches, the selection stays
        /// unchanged.
        /// </summary>
        void SelectBagIndex(PROTO_TANK.TCltPartsInfo mObj)
        {
            int mLength = mGridsList.Count;
            for (int i = 0; i < mLength; i++)
            {
                if (mGridsList[i].ID == (int)mObj.ID)
                {
                    OnSelectGrid(mGridsList[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Parents the buy animation to the grid currently holding the bag selection frame. A
        /// TweenDelay of 3 is started, and its onFinished hides the object again; until then the
        /// child animation loops.
        /// </summary>
        public void PlayerAnimation()
        {
            if (mBuyAnimation)
            {
                mBuyAnimation.transform.parent = mSelectGridBg.transform.parent;
                mBuyAnimation.transform.localScale = Vector3.one;
                mBuyAnimation.transform.localPosition = Vector3.zero;
                mBuyAnimation.gameObject.SetActive(true);
                TweenDelay tw = UITweener.Begin<TweenDelay>(mBuyAnimation, 3);
                tw.onFinished = new UITweener.OnFinished(EndAnimation);
                Animation mAni = mBuyAnimation.GetComponentInChildren<Animation>();
                mAni.wrapMode = WrapMode.Loop;
                mAni.Play();
            }
        }

        void EndAnimation(UITweener ui)
        {
            mBuyAnimation.gameObject.SetActive(false);
        }
        #endregion

        #region UnitsMainUI 清除数据操作

        /// <summary>
        /// 背包材料清除
        /// </summary>
        void ClearBagMsg()
        {
            int mLength = mGridsList.Count;
            int i = 0;
            for (i = 0; i < mLength; i++)
            {
                mGridsList[i].gameObject.SetActive(true);
                mGridsList[i].onPress = new UnitGridUI.OnPress(OnSelectGrid);
                mGridsList[i].transform.localPosition = new Vector3(i * 95, 0, 0);
                mGridsList[i].Type = GridType.In_Bag;
                mGridsList[i].KeepEmpty(i, "empty", GridState.Open_Empty);
            }
            int length = mBagMsg.Length;
            for (i = 0; i < length; i++)
            {
                mBagMsg[i] = null;
            }
            mPageIndex = 0;
        }

        /// <summary>
        /// Restarts the unlock effect, then takes mPartSlot straight from the server PartsSlot and
        /// redraws the wear grids. The effect plays even when the tank info is missing.
        /// </summary>
        public void UpdateBodyMsg()
        {
            StartOpenSucSlotEffect();
            PROTO_TANK.TCltTankInfo mTankInfo = TankNetDataHolder.GetCurTankInfo();
            if (mTankInfo == null)
            {
                return;
            }
            mPartSlot = mTankInfo.PartsSlot;
            RefreshBodyUI();
        }
        #endregion

        #region 打开解锁特效

        /// <summary>
        /// Resetting time to 0 restarts the system from its beginning, and Play(true) includes
        /// child systems.
        /// </summary>
        void StartOpenSucSlotEffect()
        {
            if (m_OpenSucSlotSystem)
            {
                m_OpenSucSlotSystem.gameObject.SetActive(true);
                m_OpenSucSlotSystem.time = 0;
                m_OpenSucSlotSystem.Play(true);
            }
        }

        /// <summary>
        /// Called from Show, so a success effect from an earlier visit does not keep playing when
        /// the panel reopens.
        /// </summary>
        void EndOpenSucSlotEffect()
        {
            if (m_OpenSucSlotSystem)
            {
                m_OpenSucSlotSystem.Stop();
                m_OpenSucSlotSystem.gameObject.SetActive(false);
            }
        }
        #endregion

        #region 打开强化砖石特效

        /// <summary>
        /// Restarts the strengthening effect from time 0, including child systems.
        /// </summary>
        void StartStrengthSucEffect()
        {
            if (m_StrengthSucSystem)
            {
                m_StrengthSucSystem.gameObject.SetActive(true);
                m_StrengthSucSystem.time = 0;
                m_StrengthSucSystem.Play(true);
            }
        }

        void EndStrengSucEffect()
        {
            if (m_StrengthSucSystem)
            {
                m_StrengthSucSystem.Stop();
                m_StrengthSucSystem.gameObject.SetActive(false);
            }
        }
        #endregion

        #region 友情提示

        /// <summary>
        /// Does nothing while the panel is hidden. Otherwise it refreshes the cost texts of
        /// whichever of the take-off and buy popups is active.
        /// </summary>
        public void UpdateSliverMsg()
        {
            if (!mContext.gameObject.activeSelf)
            {
                return;
            }
            if (mUnitTakeOffUI && mUnitTakeOffUI.gameObject.activeSelf)
            {
                mUnitTakeOffUI.RefreshRmbMsg();
            }
            if (mUnitBuyUI && mUnitBuyUI.gameObject.activeSelf)
            {
                mUnitBuyUI.RefreshRmbMsg();
            }
        }

        /// <summary>
        /// Does nothing while the panel is hidden; only the take-off popup shows the value
        /// refreshed here.
        /// </summary>
        public void UpdateMeritoriousMsg()
        {
            if (!mContext.gameObject.activeSelf)
            {
                return;
            }
            if (mUnitTakeOffUI && mUnitTakeOffUI.gameObject.activeSelf)
            {
                mUnitTakeOffUI.RefreshMeritorousMsg();
            }
        }
        #endregion
    }
}
