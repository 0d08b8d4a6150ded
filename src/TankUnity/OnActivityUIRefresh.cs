/*
 * Drives the activity screen: it takes UI messages through UpdateUI, builds type buttons and
 * per-activity panels from TankNetDataHolder.sActiveType, and applies the server's draw results.
 * Show must run first, because it fetches the five item pools and gathers the panels active1 to
 * active8 into mActiveUIs, which later steps index by activity type minus one. Refreshes that list
 * items pop them from a pool, place them under a base object by index, and then call NPut(-1) on
 * that pool. Selection state is shared across messages in mCurrentTypeActivityIndex, mNoticeId and
 * the fuel countdown fields, and Update ticks that countdown once a second while the screen is
 * visible. Draw replies update sprites, money and corner badges on success, and otherwise forward
 * the error text as a TANKINFO_RESULT message.
 */
using UnityEngine;
using PROTO_TASK_INFO;
using PROTO_ROULETTE;
using System;
using System.Collections.Generic;
using PROTO_SERVICE_RECHARGE_ACTIVITY;
using PROTO_GLOBLE_DAMO;
using PROTO_CHANNEL_GIFT;
using PROTO_BIGGAME_ACTIVITY;
using PROTO_BIGGAME_ACTIVITY_PVP;
using PROTO_BIGGAME_ACTIVITY_PVE;
using PROTO_BIGGAME_ACTIVITY_KING;

namespace TankUnity
{
    /// <summary>
    /// Awake publishes the instance through the static mIns and registers it as a UI update
    /// observer, so other code reaches it either by message or through its public detail methods.
    /// </summary>
    public class OnActivityUIRefresh : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// These are the parents for pooled items: award icons, type buttons, JunXian entries,
        /// notice rows and channel gift rows each go under their own base object.
        /// </summary>
        public GameObject m_AwardBaseObject;

        public GameObject m_TypeBaseObject;

        public GameObject m_JunXianBaseObject;

        public GameObject m_NoticeBaseObject;

        public GameObject m_UCAwardBaseObject;

        public ParticleSystem m_VipParticleSystem;

        /// <summary>
        /// The pools stay null until the first Show, and UpdateInitUI and every item builder depend
        /// on that call having happened.
        /// </summary>
        GameObjectPool m_AwardItemPool;

        GameObjectPool m_TypeItemPool;

        GameObjectPool m_JunXianItemPool;

        GameObjectPool m_NoticeItemPool;

        GameObjectPool m_UCAwardItemPool;

        /// <summary>
        /// Holds the eight panels found under mContentOb as active1 to active8. SetActiveUI shows
        /// the panel at type minus one, and SetUCUI shows panel 7.
        /// </summary>
        List<GameObject> mActiveUIs;

        public GameObject mContentOb;

        public ActivityAwardDetail s_AcitivityAwardDetail;
        public UCAtiveAwardDetail s_UcAcitvityDetail;

        #region Activity1

        GameObject mA1RechargeButton;

        UIImageButton mA1RechargeImg;

        UISprite mA1RechargeBg;

        #endregion

        #region Activity2

        UILabel mA2VipContents;

        #endregion

        #region Activity3

        UILabel mA3AddFuelTips;

        GameObject mA3AddFuelButton;

        UISprite mA3AddFuelBG;

        UIImageButton mA3AddFuelIma;

        /// <summary>
        /// The ActiveType last passed to RefreshActive3UI. RefreshActive3DrawUI lists its
        /// descriptions again after a successful draw.
        /// </summary>
        PROTO_TASK_INFO.ActiveType mA3Info;

        UILabel mA3AddFuleTimes;

        /// <summary>
        /// Seconds left on the fuel countdown. RefreshActive3UI chooses the value and
        /// UpdateAddFuleTimes lowers it by one each second.
        /// </summary>
        int mA3FuleTime;

        /// <summary>
        /// Turns the countdown on. It is cleared when the countdown reaches zero or after a
        /// successful draw.
        /// </summary>
        bool mA3BeginUpateTime;

        #endregion

        #region Activity5

        UILabel mA5NoticeTitleLabel;

        UILabel mA5NoticeDescLabel;

        /// <summary>
        /// Type of the notice activity last opened. It stays zero until RefreshActive5UI runs, and
        /// while it is zero SetGongGaoNewTips does nothing.
        /// </summary>
        uint mA5Type;

        UIDraggablePanel mA5BaseDraggablePanel;

        #endregion

        #region Activity8

        UILabel mA8ExchangeDescLabel;

        UILabel mA8ExhchangeTitleLabel;

        UIInput mA8Input;

        #endregion

        /// <summary>
        /// The last selected activity type, kept across openings so that an ACTIVITY_OPEN with no
        /// id reopens the same tab. LotteryShells is stored here as ExchangeCode and mapped back in
        /// UpdateInitUI.
        /// </summary>
        uint mCurrentTypeActivityIndex;

        bool mRouletteStart;

        uint mStopPos;

        uint mRouletteIndex;

        int mRouletteType = -1;

        List<UIImageButton> mPropsInfoBtn = new List<UIImageButton>();

        List<UILabel> mPropsNumLabel = new List<UILabel>();

        List<UISprite> mCrosshairObj = new List<UISprite>();

        List<UISprite> mRouletteBtnBox = new List<UISprite>();

        List<UISprite> mPropsBG = new List<UISprite>();

        List<GameObject> mPropsEffect = new List<GameObject>();

        UISprite mLotteryShellsIcon;

        UILabel mPropsLabel;

        UILabel mTimeLabel;

        UILabel mConsumeLabel;

        UILabel mLotteryNumberLabel;

        GameObject mSilverBtnCorner;

        GameObject mGoldBtnCorner;

        GameObject mDiamondBtnCorner;

        UISprite mSilverBtnBG;

        UISprite mGoldBtnBG;

        UISprite mDiamondBtnBG;

        string mRouletteBtnName = string.Empty;

        private PROTO_ROULETTE.TSM_ROULETTE m_roulette = null;

        private PROTO_ROULETTE.TSM_LIMIT m_limit = null;

        /// <summary>
        /// Id of the notice currently shown. SetActive5Des skips all work when asked for the same
        /// id again.
        /// </summary>
        uint mNoticeId;

        public GameObject mCenter;

        public GameObject mUCKaitongBtn;

        UITable mUCAwardTable;

        /// <summary>
        /// Every call shows the centre panel and hides both detail popups. Only the first call,
        /// guarded by isStart, fetches the pools and gathers the panels. Each child active1 to
        /// active8 must exist under mContentOb: for a missing one FindChild returns null, and
        /// reading gameObject from it throws.
        /// </summary>
        public void Show()
        {
            this.mCenter.gameObject.SetActive(true);
            s_AcitivityAwardDetail.gameObject.SetActive(false);
            s_UcAcitvityDetail.gameObject.SetActive(false);
            if (!isStart)
            {
                // Keeps the centre at this object's x and y but sets its z to -50.
                this.mCenter.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, -50);
                m_AwardItemPool = PoolManager.Instance().GetPool(PoolIndex.ActivityAwardItemPool);
                m_TypeItemPool = PoolManager.Instance().GetPool(PoolIndex.ActivityTypeItemPool);
                m_JunXianItemPool = PoolManager.Instance().GetPool(PoolIndex.ActivityJunXianItemPool);
                m_NoticeItemPool = PoolManager.Instance().GetPool(PoolIndex.ActivityNoticeItemPool);
                m_UCAwardItemPool = PoolManager.Instance().GetPool(PoolIndex.ActivityUCAwardItemPool);

                mActiveUIs = new List<GameObject>();
                GameObject obj = null;
                // The fixed count of 8 matches the panel indexes used later, up to mActiveUIs[7]
                // for the channel gift panel.
                for (int i = 0; i < 8; i++)
                {
                    string activeName = "active" + (i + 1);
                    obj = mContentOb.transform.FindChild(activeName).gameObject;
                    mActiveUIs.Add(obj);
                }
                isStart = true;
            }
        }

        /// <summary>
        /// Passing -1 to SetActiveUIsVisible hides all eight panels, because no panel index equals
        /// -1.
        /// </summary>
        public void Hiden()
        {
            this.mCenter.gameObject.SetActive(false);
            StopVipEffect();
            SetActiveUIsVisible(-1);
        }

        public static OnActivityUIRefresh mIns;
        /// <summary>
        /// Awake registers the instance and OnDestroy undoes it: OnDestroy unregisters the
        /// observer, releases the five activity pools and clears mIns.
        /// </summary>
        void Awake()
        {
            mIns = this;
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            PoolManager.ReleaseSinglePool((int)PoolIndex.ActivityAwardItemPool);
            PoolManager.ReleaseSinglePool((int)PoolIndex.ActivityTypeItemPool);
            PoolManager.ReleaseSinglePool((int)PoolIndex.ActivityJunXianItemPool);
            PoolManager.ReleaseSinglePool((int)PoolIndex.ActivityNoticeItemPool);
            PoolManager.ReleaseSinglePool((int)PoolIndex.ActivityUCAwardItemPool);
            mIns = null;
        }
        /// <summary>
        /// Shows the award detail popup for the given resource id. The next Show hides it again.
        /// </summary>
        public void UpdateActivityAwardItem(string resID)
        {
            s_AcitivityAwardDetail.gameObject.SetActive(true);
            s_AcitivityAwardDetail.Refresh(resID);
        }

        /// <summary>
        /// Shows the channel gift detail popup for one gift. The next Show hides it again.
        /// </summary>
        public void UpdateActivityRefreshGift(CHANNEL_GIFT_INSTANCE gif)
        {
            s_UcAcitvityDetail.gameObject.SetActive(true);
            s_UcAcitvityDetail.Refresh(gif);
        }

        /// <summary>
        /// Uses Unity's boolean test, so nothing happens when the popup reference is unset or
        /// destroyed.
        /// </summary>
        public void UpdateActivityCloseDetail()
        {
            if (s_AcitivityAwardDetail)
            {
                s_AcitivityAwardDetail.gameObject.SetActive(false);
            }
        }

        //----------------------------------------------
        //刷新UI消息
        public void UpdateUI(MessageObject Msg)
        {
            // Only TANKINFO_MESSAGE messages are handled, dispatched on mCmd. Each branch casts
            // mObj to the payload type its command carries, so a payload of another type throws
            // InvalidCastException.
            if (Msg.mType == (uint)GameMessage.MessageType.TANKINFO_MESSAGE)
            {
                if (Msg.mCmd == (int)GameMessage.MessageCMD.ACTIVITY_OPEN)
                {
                    // Show has to run before UpdateInitUI, because it creates the pools and the
                    // panel list that UpdateInitUI uses.
                    Show();
                    OpenActivityData tdata = (OpenActivityData)Msg.mObj;
                    UpdateInitUI(tdata);
                }
                else if (Msg.mCmd == (int)GameMessage.MessageCMD.ACTIVITY_TYPE_SELECTED)
                {
                    ActiveType mType = (ActiveType)Msg.mObj;
                    // Choosing LotteryShells records ExchangeCode instead. UpdateInitUI turns
                    // ExchangeCode back into LotteryShells when it reopens the last tab.
                    if (mType.type != (uint)ActiveTypeE.LotteryShells)
                    {
                        mCurrentTypeActivityIndex = mType.type;
                    }
                    else
                    {
                        mCurrentTypeActivityIndex = (uint)ActiveTypeE.ExchangeCode;
                    }
                    // Id 0 asks for no particular entry, so a notice tab opens on its first entry
                    // unless some entry has id 0.
                    OnSelectedAc(mType, 0);
                }
                else if (Msg.mCmd == (int)GameMessage.MessageCMD.ACTIVITY_TYPE_5)
                {
                    ActiveInfo mInfo = (ActiveInfo)Msg.mObj;

                    SetActive5Des(mInfo);
                }
                else if (Msg.mCmd == (int)GameMessage.MessageCMD.ACTIVE_DRAW)
                {
                    TSM_ACTIVE_DRAW tDraw = (TSM_ACTIVE_DRAW)Msg.mObj;
                    ActivityDrawUpdate(tDraw);
                }
                else if (Msg.mCmd == (int)GameMessage.MessageCMD.GIFT_DRAW)
                {
                    TSM_GIFT_DRAW tDraw = (TSM_GIFT_DRAW)Msg.mObj;
                    RefreshActive8DrawUI(tDraw);
                }
                //uc礼包刷新
                else if (Msg.mCmd == (int)GameMessage.MessageCMD.UC_ACTIVITY_OPEN)
                {
                    TSM_CHANNEL_GIFT_INFO gift = (TSM_CHANNEL_GIFT_INFO)Msg.mObj;
                    // Records the channel gift tab as the current index, then fills its panel and
                    // gift rows from TankNetDataHolder.mUCActivyGift.
                    mCurrentTypeActivityIndex = (uint)ActiveTypeE.UCACTIVITY;
                    RefreshActiveUCUI(TankNetDataHolder.mUCActivyGift);
                    InitUCAwardItem(TankNetDataHolder.mUCActivyGift);
                }
                else if (Msg.mCmd == (int)GameMessage.MessageCMD.UC_ACTIVITY_GET_SUCCESS)
                {
                    TSM_CHANNEL_GIFT_GET item = (TSM_CHANNEL_GIFT_GET)Msg.mObj;
                    // Only a result of 1 updates a gift row. Any other result changes nothing
                    // here.
                    if (item.result == 1)
                    {
                        RefreshActiveUCGetAwardSuccess(item.type);
                    }
                }
            }
        }

        /// <summary>
        /// Any draw that ends in Over lowers the shared corner tip count by one before the
        /// type-specific refresh, whatever the type. Types other than the three listed change
        /// nothing else.
        /// </summary>
        private void ActivityDrawUpdate(TSM_ACTIVE_DRAW tDraw)
        {
            if (tDraw.drawstatus == (uint)ActivityItemState.Over)
            {
                TankNetDataHolder.sActivityCornertipsCount--;
            }
            switch (tDraw.type)
            {
                case (int)ActiveTypeE.ChongZhiHuiKui:
                    {
                        RefreshActive1DrawUI(tDraw);
                    }
                    break;
                case (int)ActiveTypeE.AddFuel:
                    {
                        RefreshActive3DrawUI(tDraw);
                    }
                    break;
                case (int)ActiveTypeE.JunXian:
                    {
                        RefreshActive4DrawUI(tDraw);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Set by the first Show. Show's one-time setup and Update both check it.
        /// </summary>
        bool isStart = false;

        /// <summary>
        /// Carries fractional seconds between frames for the fuel countdown.
        /// </summary>
        float timeUptate = 0f;

        /// <summary>
        /// Ticks the fuel countdown only after setup and while the centre panel is active, so time
        /// spent hidden is not counted.
        /// </summary>
        void Update()
        {
            if (isStart && mCenter.gameObject.activeSelf)
            {
                UpdateAddFuleTimes();
            }
        }

        /// <summary>
        /// Builds one type button per entry in sActiveType and then picks the tab to open. When sId
        /// is nonzero it uses the message's own sType; otherwise it uses the remembered
        /// mCurrentTypeActivityIndex, or the first type on the first opening. It returns early with
        /// no buttons when the list is null or empty. It selects nothing when the chosen type is
        /// not in the list.
        /// </summary>
        void UpdateInitUI(OpenActivityData tdata)
        {
            if (TankNetDataHolder.sActiveType == null || TankNetDataHolder.sActiveType.Count <= 0)
            {
                return;
            }
            // On this platform the channel gift button, when its data is present, takes slot 0 and
            // every other button moves one slot right. For example, the first activity then sits
            // in slot 1 at x -70.
            if (PlatformManager.ANDROID_UC)
            {
                int index2 = 0;
                if (TankNetDataHolder.mUCActiveOpen != null)
                {
                    InitActivityUCBtn(0);
                    index2++;
                }
                for (int i = 0; i < TankNetDataHolder.sActiveType.Count; i++)
                {
                    InitActivityBtn(i, i + index2, false);
                }
            }
            else
            {
                for (int i = 0; i < TankNetDataHolder.sActiveType.Count; i++)
                {
                    InitActivityBtn(i, i, false);
                }
            }

            m_TypeItemPool.NPut(-1);

            // When the remembered tab is 9 and the message asks for neither type 1 nor type 2, the
            // panel is restored through SetUCUI and OnSelectedAc is not called.
            if (mCurrentTypeActivityIndex == 9
                && tdata.sType != 1 && tdata.sType != 2)
            {
                SetUCUI(9);//uc专享
            }
            else
            {
                ActiveType mInfo = null;
                if (tdata.sId == 0)
                {
                    // The index is unsigned, so this matches only 0, the value before any tab has
                    // been chosen.
                    if (mCurrentTypeActivityIndex <= 0)
                    {
                        tdata.sType = TankNetDataHolder.sActiveType[0].type;
                    }
                    else
                    {
                        if (mCurrentTypeActivityIndex == (uint)ActiveTypeE.ExchangeCode)
                        {
                            tdata.sType = (uint)ActiveTypeE.LotteryShells;
                        }
                        else
                        {
                            tdata.sType = mCurrentTypeActivityIndex;
                        }
                    }
                }
                // The matching entry also becomes the remembered tab, so requests carrying an sId
                // update mCurrentTypeActivityIndex too.
                for (int i = 0; i < TankNetDataHolder.sActiveType.Count; i++)
                {
                    if (TankNetDataHolder.sActiveType[i].type == tdata.sType)
                    {
                        mInfo = TankNetDataHolder.sActiveType[i];
                        mCurrentTypeActivityIndex = tdata.sType;
                        break;
                    }
                }
                if (mInfo == null)
                {
                    return;
                }
                OnSelectedAc(mInfo, tdata.sId);
            }
        }

        /// <summary>
        /// Switches the panel and the button highlight for the type first, then fills the panel.
        /// VIPTeHui only gets the panel switch. A type with no case here gets no fill.
        /// </summary>
        void OnSelectedAc(ActiveType mType, uint mId)
        {
            SetActiveUI(mType);
            switch (mType.type)
            {
                case (int)ActiveTypeE.ChongZhiHuiKui:
                    {
                        RefreshActive1UI(mType);
                    }
                    break;
                case (int)ActiveTypeE.VIPTeHui:
                    {
                    }
                    break;
                case (int)ActiveTypeE.AddFuel:
                    {
                        RefreshActive3UI(mType);
                    }
                    break;
                case (int)ActiveTypeE.JunXian:
                    {
                        RefreshActive4UI(mType);
                    }
                    break;
                case (int)ActiveTypeE.Notice:
                    {
                        RefreshActive5UI(mType, mId);
                    }
                    break;
                case (int)ActiveTypeE.LotteryShells:
                    {
                        RefreshActive8UI(mType);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes the money, places one pooled award icon per item, then sets the recharge
        /// button's sprites and click target from the first entry's draw status. With an empty
        /// vecInfo it stops after the money update and leaves the button as it was.
        /// </summary>
        void RefreshActive1UI(ActiveType mType)
        {
            SetMoney(mActiveUIs[0]);
            if (mType.vecInfo.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < mType.vecInfo[Convert.ToInt32(mType.type) - 1].vecitem.Count; i++)
            {
                GameObject tobj = m_AwardItemPool.NPop("ui/Activity_UI/awardItem", 0);
                if (tobj)
                {
                    tobj.transform.parent = m_AwardBaseObject.transform;
                    tobj.name = "AwardItem" + i;
                    // Icons sit in one row 100 units apart starting at x -290, so the fourth icon
                    // (i = 3) lands at x 10.
                    tobj.transform.localPosition = new Vector3(-290 + i * 100, 44, -1);
                    tobj.transform.localScale = Vector3.one;
                    ActivityAwardItem item = tobj.GetComponent<ActivityAwardItem>();
                    item.Init(mType.vecInfo[Convert.ToInt32(mType.type) - 1].vecitem[i].itemid, mType.vecInfo[Convert.ToInt32(mType.type) - 1].vecitem[i].itemcount);
                }
            }
            // Child lookups are cached in fields on first use. Unity's null test also fetches them
            // again if the cached objects were destroyed.
            if (!mA1RechargeButton)
            {
                mA1RechargeButton = mActiveUIs[0].transform.FindChild("Rechange").gameObject;
            }
            if (mA1RechargeButton)
            {
                if (!mA1RechargeImg)
                {
                    mA1RechargeImg = mA1RechargeButton.GetComponent<UIImageButton>();
                }
                if (!mA1RechargeBg)
                {
                    mA1RechargeBg = mA1RechargeButton.transform.FindChild("Background").GetComponent<UISprite>();
                }
                OnClickActivityRecharge rc = mA1RechargeButton.GetComponent<OnClickActivityRecharge>();
                // Only CanGo gives the click handler a real id and type; the other states set both
                // to zero, so the button carries no claim. A status matching none of the three
                // leaves the sprites and the handler unchanged.
                if (mType.vecInfo[0].drawstatus == (uint)ActivityItemState.NotComplete)
                {
                    mA1RechargeBg.spriteName = "ARechargeUp";
                    mA1RechargeImg.normalSprite = "ARechargeUp";
                    mA1RechargeImg.hoverSprite = "ARechargeDown";
                    mA1RechargeImg.pressedSprite = "ARechargeDown";
                    rc.id = 0;
                    rc.type = 0;
                }
                else if (mType.vecInfo[0].drawstatus == (uint)ActivityItemState.CanGo)
                {
                    mA1RechargeBg.spriteName = "ACanGetUp";
                    mA1RechargeImg.normalSprite = "ACanGetUp";
                    mA1RechargeImg.hoverSprite = "ACanGetDown";
                    mA1RechargeImg.pressedSprite = "ACanGetDown";
                    rc.id = mType.vecInfo[0].id;
                    rc.type = mType.type;
                }
                else if (mType.vecInfo[0].drawstatus == (uint)ActivityItemState.Over)
                {
                    mA1RechargeBg.spriteName = "AHaveGetBlack3";
                    mA1RechargeImg.normalSprite = "AHaveGetBlack3";
                    mA1RechargeImg.hoverSprite = "AHaveGetBlack3";
                    mA1RechargeImg.pressedSprite = "AHaveGetBlack3";
                    rc.id = 0;
                    rc.type = 0;
                }
            }
            m_AwardItemPool.NPut(-1);
        }

        /// <summary>
        /// On Over it refreshes the money, greys the button, hides this type's corner badge and
        /// sets sBShouChongGetAwardSuccees. Otherwise it forwards tDraw.error, and an empty error
        /// sends nothing. It uses the sprite fields cached by RefreshActive1UI, so that method must
        /// have run first.
        /// </summary>
        void RefreshActive1DrawUI(TSM_ACTIVE_DRAW tDraw)
        {
            string sError = String.Empty;
            if (tDraw.drawstatus == (uint)ActivityItemState.Over)
            {
                SetMoney(mActiveUIs[0]);
                if (mA1RechargeButton)
                {
                    mA1RechargeBg.spriteName = "AHaveGetBlack3";
                    mA1RechargeImg.normalSprite = "AHaveGetBlack3";
                    mA1RechargeImg.hoverSprite = "AHaveGetBlack3";
                    mA1RechargeImg.pressedSprite = "AHaveGetBlack3";
                }
                SetActivtyCorner(tDraw.type);
                TankNetDataHolder.sBShouChongGetAwardSuccees = true;
            }
            else
            {
                sError = tDraw.error;
            }

            if (sError != String.Empty)
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.TANKINFO_RESULT, sError);
            }
        }

        /// <summary>
        /// Searches m_TypeBaseObject's descendants whose names contain TypeItem for the button of
        /// the given type and updates only the first match. For other types it just hides the
        /// badge. For JunXian it counts the claimable entries again.
        /// </summary>
        void SetActivtyCorner(uint type)
        {
            Transform[] mTypeItemArr = m_TypeBaseObject.GetComponentsInChildren<Transform>();
            int junxianCount = 0;
            foreach (Transform item in mTypeItemArr)
            {
                if (item.name.Contains("TypeItem"))
                {
                    ActivityTypeItem tipme = item.GetComponent<ActivityTypeItem>();
                    if (tipme && tipme.mActiveType.type == type)
                    {
                        GameObject corneObj = item.FindChild("CornerOb").gameObject;
                        if (type != (uint)ActiveTypeE.JunXian)
                        {
                            if (corneObj)
                            {
                                corneObj.SetActive(false);
                            }
                        }
                        else
                        {
                            // Counts CanGo entries only in the first activity of type 4. For
                            // example, entries Over, CanGo, CanGo give a badge showing 2, and a
                            // count of 0 hides the badge.
                            for (int i = 0; i < TankNetDataHolder.sActiveType.Count; i++)
                            {
                                if (TankNetDataHolder.sActiveType[i].type == 4)
                                {
                                    for (int j = 0; j < TankNetDataHolder.sActiveType[i].vecInfo.Count; j++)
                                    {
                                        if (TankNetDataHolder.sActiveType[i].vecInfo[j].drawstatus == (uint)ActivityItemState.CanGo)
                                        {
                                            junxianCount++;
                                        }
                                    }
                                    break;
                                }
                            }
                            if (corneObj)
                            {
                                corneObj.gameObject.transform.FindChild("Label").GetComponent<UILabel>().text = junxianCount.ToString();
                                corneObj.SetActive(junxianCount > 0);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists every entry's description, picks the button state, and sets the countdown to the
        /// smallest positive havetime among the entries it considers. Child lookups are cached on
        /// the first call. The click target starts at zero and ends up on the last CanGo entry in
        /// list order.
        /// </summary>
        void RefreshActive3UI(ActiveType mType)
        {
            SetMoney(mActiveUIs[2]);
            if (!mA3AddFuelTips)
            {
                mA3AddFuelTips = mActiveUIs[2].transform.FindChild("Content").FindChild("AddFuleTips").GetComponent<UILabel>();
            }
            mA3AddFuelTips.text = string.Empty;
            if (!mA3AddFuelButton)
            {
                mA3AddFuelButton = mActiveUIs[2].transform.FindChild("Content").FindChild("AddFuleButton").gameObject;
            }
            if (!mA3AddFuelBG)
            {
                mA3AddFuelBG = mA3AddFuelButton.transform.FindChild("Background").GetComponent<UISprite>();
            }
            if (!mA3AddFuelIma)
            {
                mA3AddFuelIma = mA3AddFuelButton.GetComponent<UIImageButton>();
            }
            if (!mA3AddFuleTimes)
            {
                mA3AddFuleTimes = mActiveUIs[2].transform.FindChild("Content").FindChild("AddFuleTime").GetComponent<UILabel>();
            }
            OnClickActivityAddFule tCli = mA3AddFuelButton.GetComponent<OnClickActivityAddFule>();
            tCli.id = 0;
            tCli.type = 0;

            mA3Info = mType;


            // Resetting the countdown here stops a timer left from an earlier refresh from running
            // on.
            bool mIsCanGet = false;
            mA3FuleTime = 0;
            mA3BeginUpateTime = false;
            for (int i = 0; i < mType.vecInfo.Count; i++)
            {
                if (mType.vecInfo[i].drawstatus == (uint)ActivityItemState.CanGo)
                {
                    tCli.id = mType.vecInfo[i].id;
                    tCli.type = mType.type;
                    mA3AddFuelTips.text += "[CECECE]" + mType.vecInfo[i].desc + "\n";
                    mIsCanGet = true;
                    // A zero or negative timer always takes the entry's havetime; otherwise only a
                    // smaller havetime replaces it. Havetimes of 300 and then 120 leave 120.
                    if (mA3FuleTime > mType.vecInfo[i].havetime || mA3FuleTime <= 0)
                    {
                        mA3FuleTime = Convert.ToInt32(mType.vecInfo[i].havetime);
                    }
                    this.addFuleStatus = (int)ActivityItemState.CanGo;
                }
                else if (this.addFuleStatus != (int)ActivityItemState.CanGo)
                {
                    if (mType.vecInfo[i].drawstatus == (uint)ActivityItemState.InCD)
                    {
                        if (mA3FuleTime > mType.vecInfo[i].havetime || mA3FuleTime <= 0)
                        {
                            mA3FuleTime = Convert.ToInt32(mType.vecInfo[i].havetime);
                        }
                        this.addFuleStatus = (int)ActivityItemState.InCD;
                    }
                    else if (mType.vecInfo[i].drawstatus == (uint)ActivityItemState.Over)
                    {
                        if (mA3FuleTime > mType.vecInfo[i].havetime || mA3FuleTime <= 0)
                        {
                            mA3FuleTime = Convert.ToInt32(mType.vecInfo[i].havetime);
                        }
                        this.addFuleStatus = (int)ActivityItemState.Over;
                    }
                    mA3AddFuelTips.text += "[9A231B]" + mType.vecInfo[i].desc + "\n";
                }
                else
                {
                    mA3AddFuelTips.text += "[9A231B]" + mType.vecInfo[i].desc + "\n";
                }
            }

            // A timer of 0 leaves the countdown off and the time label as it was.
            if (mA3FuleTime > 0)
            {
                mA3BeginUpateTime = true;
            }

            if (mIsCanGet)
            {
                mA3AddFuelBG.spriteName = "AAddFuelUp4";
                mA3AddFuelIma.normalSprite = "AAddFuelUp4";
                mA3AddFuelIma.hoverSprite = "AAddFuelDown4";
                mA3AddFuelIma.pressedSprite = "AAddFuelDown4";
            }
            else
            {
                mA3AddFuelBG.spriteName = "AAddFuleBlack4";
                mA3AddFuelIma.normalSprite = "AAddFuleBlack4";
                mA3AddFuelIma.hoverSprite = "AAddFuleBlack4";
                mA3AddFuelIma.pressedSprite = "AAddFuleBlack4";
            }
        }

        /// <summary>
        /// Label prefixes, filled through Str.L on the first countdown tick and reused after that.
        /// </summary>
        private string fuleTips1 = string.Empty;
        private string fuleTips2 = string.Empty;
        private int addFuleStatus = -1;//1补给倒计时，2表示不能领取，4表示可领取，5领取完成
        /// <summary>
        /// Called every frame from Update, but does nothing unless panel 2 is visible and the
        /// countdown is on. Frame times are added up, and once a full second has built up the timer
        /// drops by one and the label is rewritten with the prefix for the current status. A status
        /// of -1 leaves the label unchanged.
        /// </summary>
        void UpdateAddFuleTimes()
        {
            if (!mActiveUIs[2].activeSelf)
            {
                return;
            }
            if (!mA3BeginUpateTime)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.fuleTips1))
            {
                this.fuleTips1 = Str.L("剩余领取补给时间:");
            }
            if (string.IsNullOrEmpty(this.fuleTips2))
            {
                this.fuleTips2 = Str.L("距下一次补给时间:");
            }
            timeUptate += GameManager.GetDeltaTime();
            if (timeUptate >= 1f)
            {
                mA3FuleTime--;
                if (this.addFuleStatus == (int)ActivityItemState.CanGo)
                {
                    mA3AddFuleTimes.text = fuleTips1 + GameUtil.NewGetSecondsToString(mA3FuleTime, true);
                }
                else if (this.addFuleStatus == (int)ActivityItemState.InCD || this.addFuleStatus == (int)ActivityItemState.Over)
                {
                    mA3AddFuleTimes.text = fuleTips2 + GameUtil.NewGetSecondsToString(mA3FuleTime, true);
                }
                // Subtracting 1 instead of zeroing keeps the remainder: frames of 0.6 s tick at
                // 1.2 s and carry 0.2. At most one second is taken per frame, and any excess
                // carries over to later frames.
                timeUptate -= 1;
                // When the timer reaches zero the countdown stops and the status resets, so the
                // next RefreshActive3UI chooses both again.
                if (mA3FuleTime <= 0)
                {
                    mA3FuleTime = 0;
                    mA3BeginUpateTime = false;
                    this.addFuleStatus = -1;
                }
            }
        }

        /// <summary>
        /// A draw status of Over or 6 counts as success. The handler is zeroed, the countdown and
        /// labels are cleared, every description from mA3Info is listed again in the colour for
        /// entries that cannot be claimed, the button is greyed and the corner badge is updated.
        /// This relies on fields set by RefreshActive3UI. On any other status a non-empty error is
        /// forwarded.
        /// </summary>
        void RefreshActive3DrawUI(TSM_ACTIVE_DRAW tDraw)
        {
            string sError = String.Empty;
            if (tDraw.drawstatus == (uint)ActivityItemState.Over || tDraw.drawstatus == 6)
            {
                OnClickActivityAddFule tCli = mA3AddFuelButton.GetComponent<OnClickActivityAddFule>();
                tCli.id = 0;
                tCli.type = 0;
                bool mIsCanGet = false;

                mA3AddFuelTips.text = string.Empty;
                mA3AddFuleTimes.text = string.Empty;
                mA3BeginUpateTime = false;
                this.addFuleStatus = -1;
                mA3FuleTime = 0;

                for (int i = 0; i < mA3Info.vecInfo.Count; i++)
                {
                    mA3AddFuelTips.text += "[9A231B]" + mA3Info.vecInfo[i].desc + "\n";
                }

                if (mIsCanGet)
                {
                    mA3AddFuelBG.spriteName = "AAddFuelUp4";
                    mA3AddFuelIma.normalSprite = "AAddFuelUp4";
                    mA3AddFuelIma.hoverSprite = "AAddFuelDown4";
                    mA3AddFuelIma.pressedSprite = "AAddFuelDown4";
                }
                else
                {
                    mA3AddFuelBG.spriteName = "AAddFuleBlack4";
                    mA3AddFuelIma.normalSprite = "AAddFuleBlack4";
                    mA3AddFuelIma.hoverSprite = "AAddFuleBlack4";
                    mA3AddFuelIma.pressedSprite = "AAddFuleBlack4";
                }
                SetActivtyCorner(tDraw.type);
            }
            else
            {
                sError = tDraw.error;
            }

            if (sError != String.Empty)
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.TANKINFO_RESULT, sError);
            }
        }

        /// <summary>
        /// Refreshes the money on panel 3 and rebuilds the JunXian grid from TankNetDataHolder.
        /// </summary>
        void RefreshActive4UI(ActiveType mType)
        {
            SetMoney(mActiveUIs[3]);
            InitJunxianItem();
        }

        /// <summary>
        /// Lays out pooled entries for the first activity of type JunXian, skipping entries already
        /// Over and placing at most 10. Each object is named after its index in vecInfo, not its
        /// place in the grid.
        /// </summary>
        void InitJunxianItem()
        {
            int mTempJ = 0;
            // mTempI starts at -1 so that the first item shown moves it to row 0.
            int mTempI = -1;
            int addtCount = 0;
            for (int m = 0; m < TankNetDataHolder.sActiveType.Count; m++)
            {
                if (TankNetDataHolder.sActiveType[m].type == (uint)ActiveTypeE.JunXian)
                {
                    for (int i = 0; i < TankNetDataHolder.sActiveType[m].vecInfo.Count; i++)
                    {
                        if (TankNetDataHolder.sActiveType[m].vecInfo[i].drawstatus != (uint)ActivityItemState.Over)//军衔不能超过10个
                        {
                            if (addtCount < 10)
                            {
                                GameObject junxObj = m_JunXianItemPool.NPop("ui/Activity_UI/juanxianItem", 0);
                                if (junxObj)
                                {
                                    junxObj.transform.parent = m_JunXianBaseObject.transform;
                                    junxObj.name = "JunXianItem" + i;
                                    // Items are placed in two columns 400 units apart and rows 110
                                    // units apart, decided by the parity of the count of items
                                    // already shown. For example, the third shown item gives
                                    // column 0, row 1, at (-180, -33).
                                    if (addtCount % 2 == 0)
                                    {
                                        mTempJ = 0;
                                        mTempI++;
                                    }
                                    else
                                    {
                                        mTempJ = 1;
                                    }
                                    // Ten items fill five rows, and the last row sits at y 77 - 4
                                    // * 110 = -363.
                                    junxObj.transform.localPosition = new Vector3(-180 + mTempJ * 400, 77 - mTempI * 110, -1);
                                    junxObj.transform.localScale = Vector3.one;
                                    ActivityJunXianItem item = junxObj.GetComponent<ActivityJunXianItem>();
                                    item.Init(TankNetDataHolder.sActiveType[m].vecInfo[i], TankNetDataHolder.sActiveType[m].type);
                                }
                            }
                            // The count keeps rising past 10, which only stops further entries
                            // from being placed.
                            addtCount++;
                        }
                    }
                    break;
                }
            }
            m_JunXianItemPool.NPut(-1);
        }

        /// <summary>
        /// On success (Over or 6) the claimed entry is removed from the shared vecInfo in
        /// TankNetDataHolder before the grid is rebuilt and the badge recounted, so neither of them
        /// shows it. Only the first entry with that id is removed. On any other status a non-empty
        /// error is forwarded.
        /// </summary>
        void RefreshActive4DrawUI(TSM_ACTIVE_DRAW tDraw)
        {
            string sError = String.Empty;
            if (tDraw.drawstatus == (uint)ActivityItemState.Over || tDraw.drawstatus == 6)
            {
                SetMoney(mActiveUIs[3]);
                for (int m = 0; m < TankNetDataHolder.sActiveType.Count; m++)
                {
                    if (TankNetDataHolder.sActiveType[m].type == (uint)ActiveTypeE.JunXian)
                    {
                        for (int i = 0; i < TankNetDataHolder.sActiveType[m].vecInfo.Count; i++)
                        {
                            if (tDraw.id == TankNetDataHolder.sActiveType[m].vecInfo[i].id)
                            {
                                TankNetDataHolder.sActiveType[m].vecInfo.Remove(TankNetDataHolder.sActiveType[m].vecInfo[i]);
                                break;
                            }
                        }
                        break;
                    }
                }
                InitJunxianItem();
                SetActivtyCorner(tDraw.type);
            }
            else
            {
                sError = tDraw.error;
            }
            if (sError != String.Empty)
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.TANKINFO_RESULT, sError);
            }
        }

        /// <summary>
        /// Builds one pooled row per notice and shows the notice whose id equals mId, or the first
        /// one when none matches; if several ids match, the last one wins. At least one entry is
        /// needed, because vecInfo[seleIndex] is read after the loop.
        /// </summary>
        void RefreshActive5UI(ActiveType mType, uint mId)
        {
            GameObject mActive = mActiveUIs[4];
            GameObject mRight = mActive.transform.FindChild("Right").gameObject;
            if (!mA5BaseDraggablePanel)
            {
                mA5BaseDraggablePanel = mRight.transform.FindChild("noticePanel").GetComponent<UIDraggablePanel>();
            }
            if (!mA5NoticeTitleLabel)
            {
                mA5NoticeTitleLabel = mRight.transform.FindChild("noticeTitle").GetComponent<UILabel>();
            }
            if (!mA5NoticeDescLabel)
            {
                mA5NoticeDescLabel = mRight.transform.FindChild("noticePanel").FindChild("noticeCollide").FindChild("noticeDes").GetComponent<UILabel>();
            }

            mA5Type = mType.type;
            int seleIndex = 0;
            for (int i = 0; i < mType.vecInfo.Count; i++)
            {
                GameObject tobj = m_NoticeItemPool.NPop("ui/Activity_UI/noticeItem", 0);
                if (tobj)
                {
                    tobj.transform.parent = m_NoticeBaseObject.transform;
                    tobj.name = "NoticeItem" + i;
                    // Rows stack downward 70 units apart starting at y 110, so the third row sits
                    // at y -30.
                    tobj.transform.localPosition = new Vector3(0, 110 - i * 70, -1);
                    tobj.transform.localScale = Vector3.one;
                    ActivityNoticeItem item = tobj.GetComponent<ActivityNoticeItem>();
                    item.Init(mType.vecInfo[i]);
                }
                if (mType.vecInfo[i].id == mId)
                {
                    seleIndex = i;
                }
            }
            SetActive5Des(mType.vecInfo[seleIndex]);
            m_NoticeItemPool.NPut(-1);
        }
        
        /// <summary>
        /// Fills panel 5 from the first entry's title and description and clears the input. The
        /// entry list must not be empty, because vecInfo[0] is read.
        /// </summary>
        void RefreshActive8UI(ActiveType mType)
        {
            SetMoney(mActiveUIs[5]);
            if (!mA8ExchangeDescLabel)
            {
                mA8ExchangeDescLabel = mActiveUIs[5].transform.FindChild("Content").FindChild("ExchangeDes").GetComponent<UILabel>();
            }
            if (!mA8ExhchangeTitleLabel)
            {
                mA8ExhchangeTitleLabel = mActiveUIs[5].transform.FindChild("Content").FindChild("ExchangeTitle").GetComponent<UILabel>();
            }
            if (!mA8Input)
            {
                mA8Input = mActiveUIs[5].transform.FindChild("Content").FindChild("Input").GetComponent<UIInput>();
            }
            mA8ExchangeDescLabel.text = mType.vecInfo[0].desc;
            mA8ExhchangeTitleLabel.text = mType.vecInfo[0].title;
            mA8Input.text = string.Empty;
        }

        /// <summary>
        /// Clears the input whatever the outcome, then always sends one TANKINFO_RESULT message: a
        /// fixed text from Str.L on success, or tDraw.error on failure. It uses the input field
        /// cached by RefreshActive8UI.
        /// </summary>
        void RefreshActive8DrawUI(TSM_GIFT_DRAW tDraw)
        {
            mA8Input.text = string.Empty;
            if (tDraw.bsuc)
            {
                SetMoney(mActiveUIs[5]);
               
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.TANKINFO_RESULT, Str.L("你的礼包已经发放到邮件里，请注意查收"));
            }
            else
            {
                DepotMessage.SendGameMessage((int)GameMessage.MessageCMD.TANKINFO_RESULT, tDraw.error);
            }
        }

        /// <summary>
        /// Expects a Title child that holds SilverValue and GoldValue labels. Gold is always
        /// written. Silver is written only when sPlayer exists, and otherwise keeps its old text.
        /// Appending string.Empty turns the numbers into text.
        /// </summary>
        void SetMoney(GameObject tBase)
        {
            GameObject moneyOb = tBase.transform.FindChild("Title").gameObject;
            UILabel mSilverLabel = moneyOb.transform.FindChild("SilverValue").GetComponent<UILabel>();
            UILabel mGoldLabel = moneyOb.transform.FindChild("GoldValue").GetComponent<UILabel>();
            mGoldLabel.text = TankNetDataHolder.sGold + string.Empty;
            if (TankNetDataHolder.sPlayer != null)
            {
                mSilverLabel.text = TankNetDataHolder.sPlayer.Silver + string.Empty;
            }
        }

        /// <summary>
        /// Runs only for a notice id that differs from mNoticeId, so selecting the notice already
        /// shown does nothing. It hides the notice tab's new marker, highlights the row, sets the
        /// title, scrolls the panel back, and shows the description after its second comma. The
        /// title and description labels come from RefreshActive5UI, which must have run first.
        /// </summary>
        void SetActive5Des(ActiveInfo tInfo)
        {
            if (mNoticeId != tInfo.id)
            {
                string activeip = GlobalConfig.GetConfigString(GlobalConfig.Activity_Update_Open);
                activeip = string.Empty;
                int tipsCount = 0;
                SetGongGaoNewTips(tipsCount);
                mNoticeId = tInfo.id;

                SetNoticeSelected(tInfo.id);
                mA5NoticeTitleLabel.text = tInfo.title;
                if (mA5BaseDraggablePanel)
                {
                    mA5BaseDraggablePanel.ResetPosition();
                }
                // For a desc of a,b,text the commas are at 1 and 3, so the label shows text. With
                // one comma or none, the second IndexOf returns -1 and the whole string is shown.
                int firstIndex = tInfo.desc.IndexOf(",");
                int secondIndex = tInfo.desc.IndexOf(",", firstIndex + 1);
                mA5NoticeDescLabel.text = tInfo.desc.Substring(secondIndex + 1);


            }
        }

        /// <summary>
        /// Shows the new marker on the notice tab's button when count is positive and hides it
        /// otherwise; the only call here passes 0. It stops at the first matching button and does
        /// nothing while mA5Type is 0.
        /// </summary>
        void SetGongGaoNewTips(int count)
        {
            if (mA5Type == 0)
            {
                return;
            }
            Transform[] mTypeItemArr = m_TypeBaseObject.GetComponentsInChildren<Transform>();
            foreach (Transform item in mTypeItemArr)
            {
                if (item.name.Contains("TypeItem"))
                {
                    ActivityTypeItem tipme = item.GetComponent<ActivityTypeItem>();
                    if (tipme && tipme.mActiveType.type == mA5Type)
                    {
                        UISprite mSp = item.FindChild("new").GetComponent<UISprite>();
                        if (mSp)
                        {
                            mSp.gameObject.SetActive(count > 0);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Highlights the type button, then shows the panel at type minus one and hides the others.
        /// For example, the Notice case shows mActiveUIs[Notice - 1]. A type with no case changes
        /// no panel.
        /// </summary>
        void SetActiveUI(ActiveType mType)
        {
            SetActivityTypeSelected(mType.type);
            switch (Convert.ToInt32(mType.type) - 1)
            {
                case 0:
                    mActiveUIs[0].SetActive(true);
                    SetActiveUIsVisible(0);
                    break;
                case 1:
                    mActiveUIs[1].SetActive(true);
                    SetActiveUIsVisible(1);
                    break;
                case (int)ActiveTypeE.AddFuel - 1:
                    mActiveUIs[2].SetActive(true);
                    SetActiveUIsVisible(2);
                    break;
                case (int)ActiveTypeE.JunXian - 1:
                    mActiveUIs[3].SetActive(true);
                    SetActiveUIsVisible(3);
                    break;
                case (int)ActiveTypeE.Notice - 1:
                    mActiveUIs[4].SetActive(true);
                    SetActiveUIsVisible(4);
                    break;
                case (int)ActiveTypeE.LotteryShells - 1:
                    {
                        mActiveUIs[5].SetActive(true);
                        SetActiveUIsVisible(5);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gives each type button its pressed background when it matches index and its raised one
        /// otherwise. Buttons with mISelfType 2 or 3 use fixed image ids and compare index with 7
        /// or with UCACTIVITY. All others use imgid minus one, or 5 for LotteryShells, so imgid 3
        /// gives ATypeDownIcon2 when selected and ATypeUpIcon2 when not.
        /// </summary>
        void SetActivityTypeSelected(uint index)
        {
            Transform[] mTypeItemArr = m_TypeBaseObject.GetComponentsInChildren<Transform>();
            foreach (Transform item in mTypeItemArr)
            {
                if (item.name.Contains("TypeItem"))
                {
                    ActivityTypeItem tipme = item.GetComponent<ActivityTypeItem>();
                    if (!tipme) continue;
                    UISprite bg = item.FindChild("baseBG").GetComponent<UISprite>();
                    uint mImgIndex = 0;
                    if (tipme.mActiveType.type != (uint)ActiveTypeE.LotteryShells)
                    {
                        mImgIndex = tipme.mActiveType.imgid - 1;
                    }
                    else
                    {
                        mImgIndex = 5;
                    }

                    if (tipme)
                    {
                        if (tipme.mISelfType == 2)
                        {
                            if (index == 7)
                            {
                                bg.spriteName = "ATypeDownIcon" + (int)ActivityTypeImgE.ExchangeCode;
                            }
                            else
                            {
                                bg.spriteName = "ATypeUpIcon" + (int)ActivityTypeImgE.ExchangeCode;
                            }
                        }
                        else if (tipme.mISelfType == 3)
                        {
                            if (index == (uint)ActiveTypeE.UCACTIVITY)
                            {
                                bg.spriteName = "ATypeDownIcon" + (int)ActivityTypeImgE.UCACTIVITY;
                            }
                            else
                            {
                                bg.spriteName = "ATypeUpIcon" + (int)ActivityTypeImgE.UCACTIVITY;
                            }
                        }
                        else if (tipme.mActiveType.type == index)
                        {
                            bg.spriteName = "ATypeDownIcon" + mImgIndex;
                        }
                        else
                        {
                            bg.spriteName = "ATypeUpIcon" + mImgIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the matching notice row the pressed background and hides its Tips marker, and sets
        /// every other row back to the raised background.
        /// </summary>
        void SetNoticeSelected(uint id)
        {
            Transform[] mTypeItemArr = m_NoticeBaseObject.GetComponentsInChildren<Transform>();
            foreach (Transform item in mTypeItemArr)
            {
                if (item.name.Contains("NoticeItem"))
                {
                    ActivityNoticeItem tipme = item.GetComponent<ActivityNoticeItem>();
                    if (!tipme) continue;
                    UISprite bg = item.FindChild("Background").GetComponent<UISprite>();
                    if (tipme && tipme.mActiveInfo.id == id)
                    {
                        bg.spriteName = "ANotiDown2";
                        UISprite tips = item.FindChild("Tips").GetComponent<UISprite>();
                        if (tips && tips.gameObject.activeSelf)
                        {
                            tips.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        bg.spriteName = "ANotiUp2";
                    }
                }
            }
        }

        /// <summary>
        /// Hides every panel except index and never shows index itself, so callers activate that
        /// panel first. Null or already hidden panels are skipped.
        /// </summary>
        void SetActiveUIsVisible(int index)
        {
            for (int i = 0; i < mActiveUIs.Count; i++)
            {
                if (i != index
                    && mActiveUIs[i]
                    && mActiveUIs[i].activeSelf)
                {
                    mActiveUIs[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Stops and hides the VIP particle system, but only when it exists and is active.
        /// </summary>
        void StopVipEffect()
        {
            if (m_VipParticleSystem && m_VipParticleSystem.gameObject.activeSelf)
            {
                m_VipParticleSystem.Stop();
                m_VipParticleSystem.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Restarts the effect from time 0. Play(true) also plays the child particle systems.
        /// </summary>
        void StartVipEffect()
        {
            m_VipParticleSystem.gameObject.SetActive(true);
            m_VipParticleSystem.time = 0;
            m_VipParticleSystem.Play(true);
        }

        /// <summary>
        /// Pops one type button, puts it in slot index2 at x -250 + 180 * index2 (slot 2 is at x
        /// 110) and binds it to sActiveType[index]. The name TypeItem plus the slot number is what
        /// the TypeItem scans match. It adds an ActivityTypeItem when the pooled object has none.
        /// </summary>
        void InitActivityBtn(int index, int index2, bool lottery)
        {
            GameObject tobj = m_TypeItemPool.NPop("ui/Activity_UI/typeItem", 0);
            if (tobj)
            {
                tobj.transform.parent = m_TypeBaseObject.transform;
                tobj.name = "TypeItem" + index2;
                tobj.transform.localPosition = new Vector3(-250 + index2 * 180, 32, -1);
                tobj.transform.localScale = Vector3.one;
                ActivityTypeItem item = tobj.GetComponent<ActivityTypeItem>();
                if (item == null)
                {
                    item = tobj.gameObject.AddComponent<ActivityTypeItem>();
                }
                item.Init(TankNetDataHolder.sActiveType[index]);
            }
        }

        /// <summary>
        /// Works like InitActivityBtn, but always places the button at x -250, the slot 0 position,
        /// whatever index is. It binds the button through InitUC instead of an activity entry.
        /// </summary>
        void InitActivityUCBtn(int index)
        {
            GameObject tobj = m_TypeItemPool.NPop("ui/Activity_UI/typeItem", 0);
            if (tobj)
            {
                tobj.transform.parent = m_TypeBaseObject.transform;
                tobj.name = "TypeItem" + index;
                tobj.transform.localPosition = new Vector3(-250, 32, -1);
                tobj.transform.localScale = Vector3.one;
                ActivityTypeItem item = tobj.GetComponent<ActivityTypeItem>();
                if (item == null)
                {
                    item = tobj.gameObject.AddComponent<ActivityTypeItem>();
                }
                item.InitUC();
            }
        }

        /// <summary>
        /// Highlights the button for type, shows the panel at type minus two, and hides every panel
        /// other than 7. For type 9 both refer to the same panel, the eighth.
        /// </summary>
        void SetUCUI(int type)
        {
            uint mType = Convert.ToUInt32(type);
            SetActivityTypeSelected(mType);
            mActiveUIs[type - 2].SetActive(true);
            SetActiveUIsVisible(7);
        }

        /// <summary>
        /// Pops one row per gift under the table and names it 1000000 + i, so every name has seven
        /// digits and name order matches gift order. The table is flagged to lay out its rows
        /// again. RefreshActiveUCGetAwardSuccess relies on this child order.
        /// </summary>
        void InitUCAwardItem(TSM_CHANNEL_GIFT_INFO gift)
        {
            if (!mUCAwardTable)
            {
                mUCAwardTable = m_UCAwardBaseObject.GetComponent<UITable>();
            }
            for (int i = 0; i < gift.gifts.Count; i++)
            {
                GameObject obj = m_UCAwardItemPool.NPop("ui/Activity_UI/UCItem", 0);
                if (obj)
                {
                    obj.transform.parent = m_UCAwardBaseObject.transform;
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localPosition = new Vector3(0, 0, -5);
                    obj.gameObject.name = (1000000 + i) + string.Empty;

                    ActivityUCAwardItem item = obj.GetComponent<ActivityUCAwardItem>();
                    if (item)
                    {
                        item.Init(gift.gifts[i]);
                    }

                    mUCAwardTable.repositionNow = true;
                }
            }
            m_UCAwardItemPool.NPut(-1);
        }

        public UISprite mUCTitle;
        /// <summary>
        /// Switches to the channel gift panel, refreshes its money, and shows mUCTitle only when
        /// vip_state is 0.
        /// </summary>
        void RefreshActiveUCUI(TSM_CHANNEL_GIFT_INFO gift)
        {
            SetUCUI((int)ActiveTypeE.UCACTIVITY);
            SetMoney(mActiveUIs[7]);
            if (gift.vip_state == 0)
            {
                mUCTitle.gameObject.SetActive(true);
            }
            else
            {
                mUCTitle.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Finds the first gift row whose type matches, marks gifts[i] as state 1 in the shared
        /// data, and then redraws that row. The child index i also indexes gifts, so this relies on
        /// the children being in gift order, as InitUCAwardItem adds them.
        /// </summary>
        void RefreshActiveUCGetAwardSuccess(uint type)
        {
            if (null == m_UCAwardBaseObject)
            {
                return;
            }
            for (int i = 0; i < m_UCAwardBaseObject.transform.childCount; i++)
            {
                Transform trans = m_UCAwardBaseObject.transform.GetChild(i);

                if (trans)
                {
                    ActivityUCAwardItem item = trans.GetComponent<ActivityUCAwardItem>();
                    if (item && item.type == type)
                    {
                        TankNetDataHolder.mUCActivyGift.gifts[i].state = 1;
                        item.Init(TankNetDataHolder.mUCActivyGift.gifts[i]);
                        break;
                    }
                }
            }
        }
    }
}
