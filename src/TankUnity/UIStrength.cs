/*
 * Runs the tank strengthening panel: a row of tank-type tabs, part grids cloned from a template,
 * three attribute panels, a cost label, cooldown labels and the grade-up, speed-up and one-key
 * buttons. Show builds everything on its first call; later calls replay any redraw that was put
 * off while the panel was hidden. Selecting a tab copies that tank's six part records from
 * TankNetDataHolder into the grids and then selects a grid, which fills the attribute, cost and
 * cooldown widgets. Button handlers only send requests through GameManager. Server replies come
 * back through UpdateUI, which either redraws the affected widgets or sets a flag so the next Show
 * redraws them.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTO_TANK;

namespace TankUnity
{
    /// <summary>
    /// Registers itself as a UI update observer on first show and unregisters on destroy, so
    /// UpdateUI can be called while the panel is hidden or before it is built.
    /// </summary>
    public class UIStrength : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Indexed by each button's tank type, not by hierarchy order; filled by
        /// InitScriptSelectTankBtn.
        /// </summary>
        protected OnSelectTankBtn[] mTankBtns = null;

        /// <summary>
        /// UpdateGridsUI rewrites these buttons' ids and levels on every tab change, so the same
        /// buttons serve every tank type.
        /// </summary>
        protected OnSelectGridBtn[] mGridBtns = null;

        /// <summary>
        /// Count of tank buttons found at init; CheckSelectedTab bounds tab indices by it.
        /// </summary>
        private int mTabNum = 0;
        private int mGridNum = 0;
        /// <summary>
        /// Tab to open on first init when mChooseUpdate is also true. It is honoured only for
        /// values 0 to 2 and is reset to -1 once used.
        /// </summary>
        public static int mChooseTankType = -1;
        private bool openType;
        /// <summary>
        /// Holds the selected grid and its level cap for OnOneKeyStrengthAll. It must exist before
        /// the first OnSelectedTab, because that call reaches OnSelectedGrid, which writes into it.
        /// </summary>
        public SelectGrid SelectGridData { get; private set; }
        public ParticleSystem m_StrengthSucSystem = null;

        /// <summary>
        /// Becomes true at the end of OnInitFirst; until then UpdateUI queues TANK_STRENGTHEN
        /// messages instead of acting on them.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// Template row that is cloned once per grid and then hidden; mItemParent receives the
        /// clones.
        /// </summary>
        private GameObject mItem = null;
        private GameObject mItemParent = null;

        private UIPressed mGradeUpBtn = null;
        private UISelectGrid mSelectGrid = null;
        private UIAttrPanel[] mAttrPanels = null;
        private UILabel mNeedRmbLabel = null;
        private UILabel mCoolTimeLabel = null;
        private UILabel mCurCoolTimeLabel = null;
        private UIPressed mUISpeedUpMoney = null;
        private UIPressed mUISpeedUpRmb = null;
        private UIPressed mUISpeedUp = null;

        public static bool mChooseUpdate = false;

        /// <summary>
        /// Holds TANK_STRENGTHEN messages that arrive before init; OnInitFirst replays them through
        /// UpdateUI and then clears the list.
        /// </summary>
        private List<MessageObject> mMsgObject = new List<MessageObject>(1);

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no live panel exists.
        /// </summary>
        public static UIStrength mInstance = null;
        public UIStrengthKey mStrengthKeyUI = null;
        public Transform mContext = null;
        public UIPressed mCloseBtn = null;
        /// <summary>
        /// Follows the component's enabled state. mIsUpdate below is set when a server update
        /// arrives while mContext is inactive, and is consumed by OnInitSecond.
        /// </summary>
        public bool isUpdate = false;
        private bool mIsUpdate = false;

        private void Awake()
        {
            mInstance = this;
        }

        void OnEnable()
        {
            isUpdate = true;
        }

        /// <summary>
        /// Returns false and does nothing when mContext is missing. Any leftover success effect is
        /// stopped before the redraw. Tab tips are refreshed on every show, since cooldowns may
        /// change while the panel is hidden.
        /// </summary>
        public bool Show()
        {
            if (null == mContext)
            {
                return false;
            }
            mContext.gameObject.SetActive(true);
            EndStrengSucEffect();
            if (isFirst)
            {
                OnInitFirst();
            }
            else
            {
                OnInitSecond();
            }

            UpdateTabTips();
            return true;
        }

        private void OnInitSecond()
        {
            OnClickRefreshPro.s_StrenUpdated = false;

            // Reselecting the current tab reloads the grid records, and reselecting the grid
            // redraws cost and cooldown. Together they pick up every update UpdateUI skipped while
            // hidden.
            if (mIsUpdate)
            {
                OnSelectedTab(CurSelectedTab);
                OnSelectedGrid(CurSelectedGrid);
                mIsUpdate = false;
            }
        }

        /// <summary>
        /// Order matters here. The buttons must be built before any selection, and SelectGridData
        /// must exist before OnSelectedTab. Only after mIsInit is set can queued messages be
        /// replayed without being queued again.
        /// </summary>
        private void OnInitFirst()
        {
            isFirst = false;

            GameManager.RegisterUIUpdateObserver(this);

            // -1 means nothing was selected before, so the first OnSelectedTab and OnSelectedGrid
            // do not call Restore on a previous button.
            CurSelectedTab = -1;
            CurSelectedGrid = -1;

            InitScriptSelectTankBtn();
            InitScriptSelectGridBtn();

            this.SelectGridData = new SelectGrid();
            mContext.transform.parent.localPosition = new Vector3(0, 0, -100);

            // OnSelectedTab(0) already selects grid 0 through UpdateGridsUI, since CurSelectedGrid
            // is still -1; the explicit OnSelectedGrid(0) then redraws the same grid.
            OnSelectedTab((int)(0));
            OnSelectedGrid(0);

            mIsInit = true;

            // Applies a tab requested before the panel existed, then clears both statics so the
            // request is used only once.
            if (mChooseUpdate == true && mChooseTankType >= 0 && mChooseTankType <= 2)
            {
                mChooseUpdate = false;
                OnSelectedTab(mChooseTankType);
                mChooseTankType = -1;
            }

            // The key UI is registered with the UI manager's observer list and stays hidden until
            // OnOneKeyStrengthAll shows it.
            if (mStrengthKeyUI)
            {
                GameManager.Instance().GetUIManager().RegisterUIUpdateObserver(mStrengthKeyUI);

                mStrengthKeyUI.transform.localPosition = new Vector3(0, 0, -150);
                mStrengthKeyUI.gameObject.SetActive(false);
            }

            if (mCloseBtn)
            {
                this.mCloseBtn.onPress = this.OnCloseBtn;
            }

            // With nothing queued it returns early; otherwise each message is replayed now that
            // IsInit is true, so TANK_STRENGTHEN switches tabs instead of being queued again.
            if (mMsgObject.Count < 1)
            {
                return;
            }

            foreach (MessageObject item in mMsgObject)
            {
                UpdateUI(item);
            }

            mMsgObject.Clear();
        }

        private void UpdateTabTips()
        {
            int btnNum = mTankBtns.Length;
            for (int index = 0; index < btnNum; ++index)
            {
                UpdateTabTip(index);
            }
        }

        /// <summary>
        /// The red-dot tip is hidden when no cooldown list exists or this tank type is cooling
        /// down. Otherwise it is shown only when StrengthCalculate.CheckSixParts(i) is true.
        /// </summary>
        private void UpdateTabTip(int i)
        {
            StrengthCalculate scScript = StrengthCalculate.Cal();
            List<TCltIntensifyCoolDown> tTankCoolDown = TankNetDataHolder.sTankCoolDown;
            if (null == tTankCoolDown)
            {
                mTankBtns[i].gameObject.GetComponent<TipStrengthShow>().Hide();
                return;
            }
            // The same index i is used for the button array, the cooldown list and the tank type,
            // so the server's cooldown list has to be ordered by tank type.
            TCltIntensifyCoolDown coolDown = tTankCoolDown[i];
            if (coolDown.ExpirationTime > 0)
            {
                mTankBtns[i].gameObject.GetComponent<TipStrengthShow>().Hide();
                return;
            }
            if (scScript.CheckSixParts(i))
            {
                mTankBtns[i].gameObject.GetComponent<TipStrengthShow>().Show();
            }
            else
            {
                mTankBtns[i].gameObject.GetComponent<TipStrengthShow>().Hide();
            }
        }

        private void UpdateSixGridsTip(int tabIndex)
        {
            int btnNum = mGridBtns.Length;
            for (int index = 0; index < btnNum; ++index)
            {
                UpdateGridTip(tabIndex, index);
            }
        }

        private void UpdateGridTip(int tabIndex, int gridIndex)
        {
        }

        private void UpdateGradeUpTip(GameObject sGradeUpBtn)
        {
        }

        /// <summary>
        /// Deactivates only mContext. UpdateUI then sees it inactive and flags a deferred redraw
        /// instead of touching the widgets.
        /// </summary>
        public void Hiden()
        {
            if (mContext)
            {
                mContext.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Before closing, advances a one-time guide when all six grids of the common tank are at
        /// level 1 or more, the best tank is level 1, ResExp is at least 5000 and the guide flag is
        /// still 0. Storing 1 in PlayerPrefs under the guide key stops the guide from firing again.
        /// </summary>
        public void OnCloseBtn()
        {
            if (mGridBtns[0].MLevel >= 1 && mGridBtns[1].MLevel >= 1 && mGridBtns[2].MLevel >= 1 && mGridBtns[3].MLevel >= 1 && mGridBtns[4].MLevel >= 1 && mGridBtns[5].MLevel >= 1
                 && CurSelectedTab == (int)TankType.TANK_TYPE_COMMON && TankNetDataHolder.GetMaxTankLevel() == 1 && TankNetDataHolder.sPlayer.ResExp >= 5000
                 && GlobalConfig.GetConfigInt(GlobalConfig.Dev_Tank_Guide) == 0)
            {
                ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep9;
                DepotMessage.SendGameMessage(351);

                PlayerPrefs.SetInt(GlobalConfig.Dev_Tank_Guide, 1);
            }

            // The panel is closed whether or not the guide step was triggered.
            PanelUIController.GetUI().ClosePanelUI(PanelUI.StrengthenUI_1, true);
            
        }

        public bool IsInit()
        {
            return mIsInit;
        }

        private void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            mInstance = null;
        }

        /// <summary>
        /// Finds every OnSelectTankBtn under mContext and wires each to OnSelectedTab. Each
        /// button's Type is used directly as its array slot, so the types must cover 0 to count-1
        /// with no repeats.
        /// </summary>
        private void InitScriptSelectTankBtn()
        {
            OnSelectTankBtn[] btns = mContext.GetComponentsInChildren<OnSelectTankBtn>();
            if (null == btns)
            {
                GameUtil.LogError("UIStrength == > TankBtns is null!", true);
                return;
            }

            int btnNum = btns.Length;
            mTankBtns = new OnSelectTankBtn[btnNum];
            mTabNum = btnNum;
            for (int i = 0; i < btnNum; ++i)
            {
                btns[i].onSelectedTab = this.OnSelectedTab;
                mTankBtns[(int)(btns[i].Type)] = btns[i];
            }
        }

        /// <summary>
        /// Builds the grids, the attribute panels and every button and label, using fixed child
        /// paths under mContext. GradeUp and both speed-up buttons start hidden; OnSelectedGrid
        /// decides later which of them to show.
        /// </summary>
        private void InitScriptSelectGridBtn()
        {
            mItem = mContext.FindChild("CenterAnchor/Item").gameObject;
            mItemParent = mContext.FindChild("CenterAnchor/Left/Part/Panel/Items").gameObject;

            mItem.SetActive(false);

            // One clone per StrengthType value below STRENGTH_TYPE_MAX. UpdateGridsUI fills at
            // most the first six with part data.
            mGridBtns = new OnSelectGridBtn[(int)StrengthType.STRENGTH_TYPE_MAX];
            mGridNum = (int)StrengthType.STRENGTH_TYPE_MAX;
            for (int i = 0; i < mGridNum; ++i)
            {
                GameObject go = (GameObject)Instantiate(mItem);
                go.name = i + string.Empty;

                go.transform.parent = mItemParent.transform;
                // Rows are stacked 92 units apart going down, so clone 3 sits at y = -276.
                go.transform.localPosition = new Vector3(0, i * -92, 0);
                go.transform.localScale = Vector3.one;

                go.gameObject.SetActive(true);

                mGridBtns[i] = go.GetComponent<OnSelectGridBtn>();
                mGridBtns[i].MIndex = i;

                mGridBtns[i].onSelectedGrid = this.OnSelectedGrid;
                mGridBtns[i].MNameLabel.text = TankEnums.StrengthUIName[i];

                mGridBtns[i].MIConSprite.spriteName = TankEnums.StrengthIConNames[i];
            }

            GameObject selectGrid = mContext.FindChild("CenterAnchor/Middle/0_Select").gameObject;
            mSelectGrid = selectGrid.AddComponent<UISelectGrid>();


            // Three attribute panels; OnSelectedGrid fills panel i from DataStrength row index i.
            mAttrPanels = new UIAttrPanel[3];
            Transform uiAttrs = mContext.FindChild("CenterAnchor/Middle/2_Attrs");
            uiAttrs = mContext.FindChild("CenterAnchor/Middle/2_Attrs/Attr1");
            mAttrPanels[0] = uiAttrs.gameObject.AddComponent<UIAttrPanel>();
            uiAttrs = mContext.FindChild("CenterAnchor/Middle/2_Attrs/Attr2");
            mAttrPanels[1] = uiAttrs.gameObject.AddComponent<UIAttrPanel>();
            uiAttrs = mContext.FindChild("CenterAnchor/Middle/2_Attrs/Attr3");
            mAttrPanels[2] = uiAttrs.gameObject.AddComponent<UIAttrPanel>();

            //升阶按钮
            Transform ts = mContext.FindChild("CenterAnchor/Middle/GradeUp");

            if (null != ts)
            {
                ts.gameObject.SetActive(false);
                mGradeUpBtn = ts.gameObject.AddComponent<UIPressed>();
                mGradeUpBtn.onPress = OnMGradeUpBtn;
            }

            // Both speed-up buttons open the same confirmation panel. OnSelectedGrid shows at most
            // one of them, chosen by which price is higher.
            ts = mContext.FindChild("CenterAnchor/Middle/SpeedUp_Money");
            if (null != ts)
            {
                ts.gameObject.SetActive(false);
                this.mUISpeedUpMoney = ts.gameObject.AddComponent<UIPressed>();
                this.mUISpeedUpMoney.onPress = OnOpenSpeedUpPanel;
            }
            ts = mContext.FindChild("CenterAnchor/Middle/SpeedUp_Rmb");
            if (null != ts)
            {
                ts.gameObject.SetActive(false);
                this.mUISpeedUpRmb = ts.gameObject.AddComponent<UIPressed>();
                this.mUISpeedUpRmb.onPress = OnOpenSpeedUpPanel;
            }

            //一键强化
            ts = mContext.FindChild("CenterAnchor/Middle/Strength_All");
            if (null != ts)
            {
                ts.gameObject.SetActive(true);
                UIPressed tUIPressed = ts.gameObject.AddComponent<UIPressed>();
                tUIPressed.onPress = this.OnOneKeyStrengthAll;
            }

            //提示板
            ts = mContext.FindChild("CenterAnchor/Middle/3_Middle");
            if (null != ts)
            {
                mNeedRmbLabel = ts.FindChild("2_NeedRmb").GetComponent<UILabel>();
                mCoolTimeLabel = ts.FindChild("3_CoolTime").GetComponent<UILabel>();
                mCurCoolTimeLabel = ts.FindChild("4_CurCoolTime").GetComponent<UILabel>();

                // The confirm button lives inside the error panel. Its parent is hidden here and
                // shown only by OnOpenSpeedUpPanel; pressing it sends the cooldown reset.
                ts = mContext.FindChild("CenterAnchor/ErrorPanel/Button");
                this.mUISpeedUp = ts.gameObject.AddComponent<UIPressed>();
                this.mUISpeedUp.onPress = OnMSpeedUpBtn;
                this.mUISpeedUp.transform.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Checks unlock and level-cap rules locally, then shows the key UI and sends a
        /// TANK_INTENSIFY request. It does nothing before SelectGridData exists, meaning before the
        /// first show.
        /// </summary>
        public void OnOneKeyStrengthAll()
        {
            if (SelectGridData == null)
            {
                return;
            }

            // Tabs at or after the super heavy type are refused unless the player owns a super
            // heavy or a heavy tank.
            if (CurSelectedTab >= (int)TankType.TANK_TYPE_SUPER_HEAVY &&
                !TankNetDataHolder.HasThisTankType((int)TankType.TANK_TYPE_SUPER_HEAVY) && !TankNetDataHolder.HasThisTankType((int)TankType.TANK_TYPE_HEAVY))
            {
                PlayerController.ShowErrorPanel(Str.L("请研发一辆重坦克或者中坦克，才可以解锁此科技等级"), true);
                return;
            }

            // mMaxLevel is the cap computed in OnSelectedGrid; a selected grid already at or above
            // it gets the full-level message instead of a request.
            if (this.SelectGridData.mSelectedGrid != null && this.SelectGridData.mSelectedGrid.MLevel >= this.SelectGridData.mMaxLevel)
            {
                string retMsg = string.Format(Str.L("当前科技等级已满,您需要研发更高{0}坦的来解锁此科技等级"), TankEnums.HeadUINames(CurSelectedTab));
                PlayerController.ShowErrorPanel(retMsg, true);
                return;
            }

            if (mStrengthKeyUI)
            {
                mStrengthKeyUI.gameObject.SetActive(true);
            }
            MessageObject msg = new MessageObject();
            msg.mType = (int)GameCommand.TANK_INTENSIFY;
            msg.mCmd = 108;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }

        /// <summary>
        /// Opens the speed-up confirmation and prices it in proportion to the cooldown that
        /// remains.
        /// </summary>
        void OnOpenSpeedUpPanel()
        {
            this.mUISpeedUp.transform.parent.gameObject.SetActive(true);

            UILabel uiContent = this.mUISpeedUp.transform.parent.GetComponentInChildren<UILabel>();

            TCltIntensifyCoolDown tCltIntensifyCoolDown = TankNetDataHolder.sTankCoolDown[CurSelectedTab];
            // The price is the larger of the two stored prices; the label below names diamonds
            // when Gold is positive, and gold coins otherwise.
            uint iMoneyToReset = System.Math.Max(tCltIntensifyCoolDown.Slive, tCltIntensifyCoolDown.Gold);

            string iResetPay;
            if (TankNetDataHolder.sTankCoolDownTotals[CurSelectedTab] != 0)
            {
                // Example: ExpirationTime 1800 of a 3600 total and a price of 50 gives ceil(0.5 ×
                // 50) = 25. A zero total skips the division and charges the full price.
                iResetPay = string.Empty + Mathf.CeilToInt(((float)tCltIntensifyCoolDown.ExpirationTime * 1.0f / (float)TankNetDataHolder.sTankCoolDownTotals[CurSelectedTab]) * (float)iMoneyToReset);
            }
            else
            {
                iResetPay = string.Empty + iMoneyToReset;
            }

            if (tCltIntensifyCoolDown.Gold > 0)
            {
                uiContent.text = Str.L("加速所消耗的钻石") + ": " + iResetPay;
            }
            else
            {
                uiContent.text = Str.L("加速所消耗的金币") + ": " + iResetPay;
            }
        }

        /// <summary>
        /// Requests one level on the selected grid's part id; the result comes back through
        /// UpdateUI.
        /// </summary>
        void OnMGradeUpBtn()
        {
            MessageObject msg = new MessageObject();
            msg.mType = (int)GameCommand.COMM_TANK;
            msg.mCmd = (int)GameCommand.CS_TANK_INTENSIFY;
            TCM_TANK_INTENSIFY sTCM_TANK_INTENSIFY = new TCM_TANK_INTENSIFY();
            sTCM_TANK_INTENSIFY.id = mGridBtns[CurSelectedGrid].MId;
            msg.mObj = sTCM_TANK_INTENSIFY;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }

        /// <summary>
        /// Asks the server to reset the cooldown of the whole tank type shown on the current tab.
        /// </summary>
        void OnMSpeedUpBtn()
        {
            MessageObject msg = new MessageObject();
            msg.mType = (int)GameCommand.COMM_TANK;
            msg.mCmd = (int)GameCommand.CS_TANK_COOL_DOWN_RESET;
            TCM_TANK_INTENSIFY_COOLDOWN_RESET sCM_TANK_INTENSIFY_COOLDOWN_RESET = new TCM_TANK_INTENSIFY_COOLDOWN_RESET();
            sCM_TANK_INTENSIFY_COOLDOWN_RESET.TankType = System.Convert.ToUInt32(CurSelectedTab);
            msg.mObj = sCM_TANK_INTENSIFY_COOLDOWN_RESET;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }

        /// <summary>
        /// Both are -1 until the first selection. CurSelectedTab also indexes sTankCoolDown and
        /// sTankCoolDownTotals.
        /// </summary>
        int CurSelectedTab { get; set; }
        int CurSelectedGrid { get; set; }
        /// <summary>
        /// Restores the previous tab button, presses the new one and reloads the grids for that
        /// tank. Indices rejected by CheckSelectedTab leave everything as it was.
        /// </summary>
        public void OnSelectedTab(int index)
        {
            if (!CheckSelectedTab(index))
            {
                return;
            }

            if (CurSelectedTab >= 0)
            {
                mTankBtns[CurSelectedTab].OnRestore();
            }
            CurSelectedTab = index;
            mTankBtns[CurSelectedTab].Pressed();

            if (null != mItemParent)
            {
                // Puts the grid list's clipping panel back to a fixed position and clip range, so
                // every tab change starts from the same list view.
                mItemParent.transform.parent.localPosition = new Vector3(-20, -60, -2);
                UIPanel sUIPanel = mItemParent.transform.parent.GetComponent<UIPanel>();
                sUIPanel.clipRange = new Vector4(144, -176, 298, 455);
            }

            UpdateTabTip(index);
            UpdateGridsUI();
        }

        /// <summary>
        /// Redraws everything tied to one grid: selection highlight, level cap, the three attribute
        /// panels, next-level cost and cooldown, and which action buttons show. It also runs after
        /// any update that changes levels or cooldowns.
        /// </summary>
        public void OnSelectedGrid(int index)
        {
            if (!CheckSelectedGrid(index))
            {
                return;
            }

            if (CurSelectedGrid >= 0)
            {
                mGridBtns[CurSelectedGrid].Restore();
                UpdateGridTip(CurSelectedTab, CurSelectedGrid);
            }

            CurSelectedGrid = index;
            OnSelectGridBtn grid = mGridBtns[CurSelectedGrid];
            grid.Pressed();

            // Cap example: on the heavy tab without a heavy tank, the cap is max(GetMaxStrengthLv,
            // 10), so a stored maximum of 5 still gives 10. The super heavy tab gets the same
            // floor only when a heavy tank is owned but no super heavy one.
            int iHasTypeLevel = 0;
            if (CurSelectedTab == (int)(TankType.TANK_TYPE_HEAVY))
            {
                if (!TankNetDataHolder.HasThisTankType(CurSelectedTab))
                {
                    iHasTypeLevel = 10;
                }
            }
            else if(CurSelectedTab == (int)(TankType.TANK_TYPE_SUPER_HEAVY)
                && !TankNetDataHolder.HasThisTankType(CurSelectedTab) && TankNetDataHolder.HasThisTankType((int)TankType.TANK_TYPE_HEAVY))
            {
                iHasTypeLevel = 10;
            }
            iHasTypeLevel = Mathf.Max(TankNetDataHolder.GetMaxStrengthLv(CurSelectedTab, CurSelectedGrid), iHasTypeLevel);

            mSelectGrid.OnSelectGrid(grid.MIndex, grid.MLevel, iHasTypeLevel);
            SelectGridData.mSelectedGrid = grid;
            SelectGridData.mMaxLevel = iHasTypeLevel;

            DataStrength sSelected = null;
            DataStrength sNext = null;
            string sSelectedLevel = string.Empty;
            string sNextLevel = string.Empty;
            string iAttrName = string.Empty;
            // Each panel shows the current and next level's first attribute as "name +value". A
            // missing row shows "0", and the name comes from the current row, or else the next
            // row, or else stays empty; a level-0 grid with no level-0 row shows +0 against the
            // next value.
            for (int i = 0; i < mAttrPanels.Length; ++i)
            {
                sSelected = DataManager.GetDataStrength(grid.MId, grid.MLevel, i);
                sNext = DataManager.GetDataStrength(grid.MId, grid.MLevel + 1, i);
                sSelectedLevel = null == sSelected ? "0" : sSelected.mAttrs[0][1];
                sNextLevel = null == sNext ? "0" : sNext.mAttrs[0][1];
                iAttrName = null != sSelected ? sSelected.mAttrs[0][0] : null != sNext ? sNext.mAttrs[0][0] : string.Empty;
                mAttrPanels[i].OnSelectPanel(i, iAttrName + " +" + sSelectedLevel, iAttrName + " +" + sNextLevel);
            }

            // Convert.ToInt32(true) is 1. When no consume row exists for the next level, the cost
            // and cooldown show zero and the method returns before the cooldown, button and
            // joystick updates below.
            DataStrengthConsume consume = DataManager.GetStrengthConsume(grid.MId, grid.MLevel + 1, System.Convert.ToInt32(true));
            if (consume == null)
            {
                OnSelectMsgPanel(0, 0, 0);
                this.mCoolTimeLabel.text = "[97ed00]" + Str.L("升级科技会增加冷却时间") + ": " + 0 + Str.L("秒");
                return;
            }

            // Splits seconds into days, hours, minutes and seconds; 90061 gives 1, 1, 1, 1.
            int iDay = consume.mCoolTime / 24 / 3600;
            int iHour = (consume.mCoolTime - iDay * 24 * 3600) / 3600;
            int iMinute = (consume.mCoolTime - iDay * 24 * 3600 - iHour * 3600) / 60;
            int iSecond = consume.mCoolTime - iDay * 24 * 3600 - iHour * 3600 - iMinute * 60;

            //天
            string sDay = iDay > 9 ? string.Empty + iDay + ":" : iDay > 0 ? "0" + iDay + ":" : string.Empty;
            
            //小时
            string sHour = iHour > 9 ? string.Empty + iHour + ":" : iHour > 0 ? "0" + iHour + ":" : iDay > 0 ? "00:" : string.Empty;
            
            //分钟
            string sMinute = iMinute > 9 ? string.Empty + iMinute + ":" : iMinute > 0 ? "0" + iMinute + ":" : (iHour > 0 || iDay > 0) ? "00:" : string.Empty;
            
            //秒
            string sSecond = iSecond > 9 ? string.Empty + iSecond : "0" + iSecond;

            // Leading zero parts are dropped, but any part after a non-zero one is kept and padded
            // to two digits. So 90061 prints "01:01:01:01", 3600 prints "01:00:00" and 125 prints
            // "02:05".
            string coolTime = sDay + sHour + sMinute + sSecond;

            mCoolTimeLabel.text = "[97ed00]" + Str.L("升级科技会增加冷却时间") + ": " + coolTime + Str.L("秒");
            // The button state below needs the cooldown list. Without it, the GradeUp and speed-up
            // buttons keep whatever state they had.
            if (null != TankNetDataHolder.sTankCoolDown)
            {
                TCltIntensifyCoolDown tChoosedTankCoolDown = TankNetDataHolder.sTankCoolDown[CurSelectedTab];
                bool bDepotCD = tChoosedTankCoolDown.ExpirationTime > 0 ? true : false;
                bool bSpeedUpWithRmb = false;

                // The rmb speed-up button is chosen only when the silver price is below the gold
                // price; equal prices use the money button.
                if (tChoosedTankCoolDown.Slive < tChoosedTankCoolDown.Gold)
                {
                    bSpeedUpWithRmb = true;
                }

                if (bDepotCD)//如果有冷却时间，歼灭加速按钮
                {
                    if (null != this.mUISpeedUpMoney)
                    {
                        this.mUISpeedUpMoney.gameObject.SetActive(!bSpeedUpWithRmb);
                    }
                    if (null != this.mUISpeedUpRmb)
                    {
                        this.mUISpeedUpRmb.gameObject.SetActive(bSpeedUpWithRmb);
                    }
                }
                else
                {
                    if (null != this.mUISpeedUpMoney)
                    {
                        this.mUISpeedUpMoney.gameObject.SetActive(false);
                    }
                    if (null != this.mUISpeedUpRmb)
                    {
                        this.mUISpeedUpRmb.gameObject.SetActive(false);
                    }
                }

                // GradeUp shows only when the tank type is not cooling down, so only one of
                // grade-up and speed-up is offered.
                mGradeUpBtn.gameObject.SetActive(!bDepotCD);
                UpdateGradeUpTip(mGradeUpBtn.gameObject);

                if (bDepotCD)//科技部位处于冷却状态
                {
                    mCurCoolTimeLabel.gameObject.SetActive(true);

                    // Remaining cooldown, for example 3725 seconds, prints as "1:02:05". Minutes
                    // and seconds always appear, so 45 prints "00:45", and a zero hour after days
                    // prints "00:".
                    uint iMillDay = tChoosedTankCoolDown.ExpirationTime / 24 / 3600;
                    uint iMillHour = (tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600) / 3600;
                    uint iMillMinute = (tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600 - iMillHour * 3600) / 60;
                    uint iMillSecond = tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600 - iMillHour * 3600 - iMillMinute * 60;

                    //天
                    string sMillDay = iMillDay > 0 ? string.Empty + iMillDay + ":" : string.Empty;
                    
                    //小时
                    string sMillHour = iMillHour > 0 ? string.Empty + iMillHour + ":" : iMillDay > 0 ? "00:" : string.Empty;
                    
                    //分钟
                    string sMillMinute = iMillMinute > 9 ? string.Empty + iMillMinute + ":" : iMillMinute > 0 ? "0" + iMillMinute + ":" : "00:";
                    
                    //秒
                    string sMillSecond = iMillSecond > 9 ? string.Empty + iMillSecond : iMillSecond > 0 ? "0" + iMillSecond : "00";
                    
                    mCurCoolTimeLabel.text = "[9a231b]" + Str.L("当前冷却时间") + ": " + sMillDay + sMillHour + sMillMinute + sMillSecond + Str.L("秒");
                    
                }
                else
                {
                    mCurCoolTimeLabel.gameObject.SetActive(false);
                }
            }

            UpdateGridTip(CurSelectedTab, CurSelectedGrid);

            OnSelectMsgPanel(consume.mLimitLevel, consume.mCost, consume.mCoolTime);

            // With joystick input enabled, the joystick panel is rebuilt to match the buttons now
            // visible.
            if (JoyStick.JSHub.sEnableJs)
            {
                this.gameObject.GetComponentInChildren<JoyStick.Function.StrengthenPanel>().SetPanel();
            }
        }

        /// <summary>
        /// Shows the player's silver against the cost, switching to a different color tag when
        /// silver is below the cost. It does nothing without a player record.
        /// </summary>
        public void OnSelectMsgPanel(int level, int money, int time)
        {
            if (null == TankNetDataHolder.sPlayer)
            {
                return;
            }

            string levelColor = string.Empty;
            if (TankNetDataHolder.sPlayer.Silver < money)
            {
                levelColor = "[9a231b]";
            }
            else
            {
                levelColor = "[97ed00]";
            }

            this.mNeedRmbLabel.text = levelColor + Str.L("所需金币") + ": " + TankNetDataHolder.sPlayer.Silver + "/" + money;

           
        }

        /// <summary>
        /// Rejects negative indices and any index above mTabNum.
        /// </summary>
        private bool CheckSelectedTab(int selectTab)
        {
            if (selectTab < 0)
            {
                return false;
            }

            if (selectTab > mTabNum)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects negative indices and any index above mGridNum.
        /// </summary>
        private bool CheckSelectedGrid(int selectGrid)
        {
            if (selectGrid < 0)
            {
                return false;
            }

            if (selectGrid > mGridNum)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles server replies for the panel; only messages of type TANK_INTENSIFY are handled.
        /// Every branch except TANK_STRENGTHEN sets mIsUpdate and returns while mContext is
        /// inactive, so the redraw happens on the next Show.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != (int)GameCommand.TANK_INTENSIFY)
            {
                return;
            }

            // This command carries a TSM_TANK_INTENSIFY_UPDATE. It updates the part's level,
            // broadcasts the new attributes, refreshes tips and plays the success sound and
            // effect.
            if (Msg.mCmd == 143)
            {
                if (mContext.gameObject.activeSelf == false)
                {
                    mIsUpdate = true;
                    return;
                }

                TSM_TANK_INTENSIFY_UPDATE sTSM_TANK_INTENSIFY_UPDATE = (TSM_TANK_INTENSIFY_UPDATE)(Msg.mObj);
                // RefreshGridMsgUI ignores parts of other tank types and redraws only when the
                // changed part is the selected grid.
                RefreshGridMsgUI(System.Convert.ToInt32(sTSM_TANK_INTENSIFY_UPDATE.Intensify.id), sTSM_TANK_INTENSIFY_UPDATE.Intensify.level1);

                OnSelectGridBtn grid = this.SelectGridData.mSelectedGrid;
                string msg = string.Empty;

                // Sends up to three system broadcast messages, one for each attribute row found
                // for the selected grid's current level.
                for (int i = 0; i < 3; ++i)
                {
                    DataStrength sData = DataManager.GetDataStrength(grid.MId, grid.MLevel, i);
                    if (sData != null && sData.mAttrs != null && sData.mAttrs.Length >= 2)
                    {
                        msg = "[00ff00]" + TankEnums.StrengthNationName[i] + TankEnums.HeadUINames(CurSelectedTab) + Str.L("坦") + " " + sData.mAttrs[0][0] + " +" + sData.mAttrs[0][1];
                        DepotMessage.SendGameMessage((int)GameCommand.EXPLORE_SCMD_SYSMSGBROADCAST, msg);
                    }
                }

                UpdateTabTips();
                UpdateSixGridsTip(CurSelectedTab);
                UpdateGradeUpTip(mGradeUpBtn.gameObject);

                AudioCommon.PlayStrengthen();
                StartStrengthSucEffect();

                if (JoyStick.JSHub.sEnableJs)
                {
                    this.gameObject.GetComponentInChildren<JoyStick.Function.StrengthenPanel>().SetPanel();
                }
            }
            else if (Msg.mCmd == (int)GameCommand.TANK_STRENGTHEN)
            {
                // mObj is expected to be a boxed int tank type. A null payload returns, and before
                // init the message is queued for OnInitFirst.
                openType = true;
                if (Msg.mObj == null)
                {
                    return;
                }

                if (IsInit() == false)
                {
                    mMsgObject.Add(Msg);
                    return;
                }

                int tankType = (int)(Msg.mObj);
                OnSelectedTab(tankType);
            }
            else if (Msg.mCmd == (int)GameCommand.CMD_TANK_INTENSIFY_SCMD)
            {
                // Redraws the selected grid with the data now held in TankNetDataHolder.
                if (mContext.gameObject.activeSelf == false)
                {
                    mIsUpdate = true;
                    return;
                }

                OnSelectedGrid(CurSelectedGrid);
            }
            else if (Msg.mCmd == (int)GameCommand.CMD_TANK_CALC_INTENSIFY_SCMD)
            {

                // Updates only the cooldown display. While cooling down it rewrites the remaining
                // time and returns, leaving the buttons alone; once the cooldown ends it hides
                // both speed-up buttons and the cooldown label and shows GradeUp.
                if (mContext.gameObject.activeSelf == false)
                {
                    mIsUpdate = true;
                    return;
                }
                if (null == TankNetDataHolder.sTankCoolDown)
                {
                    return;
                }

                TCltIntensifyCoolDown tChoosedTankCoolDown = TankNetDataHolder.sTankCoolDown[CurSelectedTab];

                bool bDepotCD = tChoosedTankCoolDown.ExpirationTime > 0 ? true : false;

                if (bDepotCD)
                {
                    // Unlike the format in OnSelectedGrid, a zero hour is dropped even after days,
                    // so 86405 seconds prints "1:00:05".
                    uint iMillDay = tChoosedTankCoolDown.ExpirationTime / 24 / 3600;
                    uint iMillHour = (tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600) / 3600;
                    uint iMillMinute = (tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600 - iMillHour * 3600) / 60;
                    uint iMillSecond = tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600 - iMillHour * 3600 - iMillMinute * 60;

                    string sMillDay = iMillDay > 0 ? string.Empty + iMillDay + ":" : string.Empty;
                    string sMillHour = iMillHour > 0 ? string.Empty + iMillHour + ":" : string.Empty;
                    string sMillMinute = iMillMinute > 9 ? string.Empty + iMillMinute + ":" : iMillMinute > 0 ? "0" + iMillMinute + ":" : "00:";
                    string sMillSecond = iMillSecond > 9 ? string.Empty + iMillSecond : iMillSecond > 0 ? "0" + iMillSecond : "00";

                    mCurCoolTimeLabel.text = "[9a231b]" + Str.L("当前冷却时间") + ": " + sMillDay + sMillHour + sMillMinute + sMillSecond + Str.L("秒");

                    return;
                }
                else
                {
                    if (null != mUISpeedUpMoney)
                    {
                        mUISpeedUpMoney.gameObject.SetActive(false);
                    }
                    if (null != this.mUISpeedUpRmb)
                    {
                        this.mUISpeedUpRmb.gameObject.SetActive(false);
                    }
                }

                if (null != mGradeUpBtn)
                {
                    mGradeUpBtn.gameObject.SetActive(!bDepotCD);
                }

                if (null != mCurCoolTimeLabel)
                {
                    mCurCoolTimeLabel.gameObject.SetActive(bDepotCD);
                }

                if (JoyStick.JSHub.sEnableJs)
                {
                    this.gameObject.GetComponentInChildren<JoyStick.Function.StrengthenPanel>().SetPanel();
                }
            }
            else if (Msg.mCmd == (int)GameCommand.CMD_TANK_UPDATE_INTENSIFY_SCMD)
            {
                // Rebuilds the whole cooldown state: GradeUp against speed-up, the choice of
                // speed-up button by price, tab and grid tips, and the remaining time label. The
                // speed-up buttons are updated only when mCurCoolTimeLabel exists.
                if (mContext.gameObject.activeSelf == false)
                {
                    mIsUpdate = true;
                    return;
                }
                
                if (null == TankNetDataHolder.sTankCoolDown)
                {
                    return;
                }

                TCltIntensifyCoolDown tChoosedTankCoolDown = TankNetDataHolder.sTankCoolDown[CurSelectedTab];

                bool bDepotCD = tChoosedTankCoolDown.ExpirationTime > 0 ? true : false;

                bool bSpeedUpWithRmb = false;

                // Same rule as in OnSelectedGrid: the rmb button is used only when the silver
                // price is below the gold price.
                if (tChoosedTankCoolDown.Slive < tChoosedTankCoolDown.Gold)
                {
                    bSpeedUpWithRmb = true;
                }

                if (null != mGradeUpBtn)
                {
                    mGradeUpBtn.gameObject.SetActive(!bDepotCD);
                }

                if (null != mCurCoolTimeLabel)
                {
                    mCurCoolTimeLabel.gameObject.SetActive(bDepotCD);

                    if (bDepotCD)
                    {
                        if (null != this.mUISpeedUpMoney)
                        {
                            this.mUISpeedUpMoney.gameObject.SetActive(!bSpeedUpWithRmb);
                        }
                        if (null != this.mUISpeedUpRmb)
                        {
                            this.mUISpeedUpRmb.gameObject.SetActive(bSpeedUpWithRmb);
                        }
                    }
                    else
                    {
                        if (null != this.mUISpeedUpMoney)
                        {
                            this.mUISpeedUpMoney.gameObject.SetActive(false);
                        }
                        if (null != this.mUISpeedUpRmb)
                        {
                            this.mUISpeedUpRmb.gameObject.SetActive(false);
                        }
                    }
                }

                UpdateTabTips();
                UpdateSixGridsTip(CurSelectedTab);
                UpdateGradeUpTip(mGradeUpBtn.gameObject);

                // Shows the remaining time, 0 with no cooldown; then the joystick refresh reads the
                // buttons shown now (GradeUp or a speed-up button).
                if (bDepotCD)
                {
                    uint iMillDay = tChoosedTankCoolDown.ExpirationTime / 24 / 3600;
                    uint iMillHour = (tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600) / 3600;
                    uint iMillMinute = (tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600 - iMillHour * 3600) / 60;
                    uint iMillSecond = tChoosedTankCoolDown.ExpirationTime - iMillDay * 24 * 3600 - iMillHour * 3600 - iMillMinute * 60;

                    string sMillDay = iMillDay > 0 ? string.Empty + iMillDay + ":" : string.Empty;
                    string sMillHour = iMillHour > 0 ? string.Empty + iMillHour + ":" : string.Empty;
                    string sMillMinute = iMillMinute > 9 ? string.Empty + iMillMinute + ":" : iMillMinute > 0 ? "0" + iMillMinute + ":" : "00:";
                    string sMillSecond = iMillSecond > 9 ? string.Empty + iMillSecond : iMillSecond > 0 ? "0" + iMillSecond : "00";

                    mCurCoolTimeLabel.text = "[9a231b]" + Str.L("当前冷却时间") + ": " + sMillDay + sMillHour + sMillMinute + sMillSecond + Str.L("秒");
                }
                else
                {
                    mCurCoolTimeLabel.text = "[9a231b]" + Str.L("当前冷却时间") + ": " + 0 + Str.L("秒");
                }

                if (JoyStick.JSHub.sEnableJs)
                {
                    this.gameObject.GetComponentInChildren<JoyStick.Function.StrengthenPanel>().SetPanel();
                }
            }
        }

        /// <summary>
        /// Restarts the effect from time 0 and plays it together with its child systems; it does
        /// nothing when no particle system is assigned.
        /// </summary>
        private void StartStrengthSucEffect()
        {
            if (m_StrengthSucSystem)
            {
                m_StrengthSucSystem.gameObject.SetActive(true);
                m_StrengthSucSystem.time = 0f;
                m_StrengthSucSystem.Play(true);
            }
        }

        /// <summary>
        /// True until the first Show runs OnInitFirst; every later Show goes through OnInitSecond.
        /// </summary>
        private bool isFirst = true;

        /// <summary>
        /// Stops the success effect so it is not still running when the panel is shown again.
        /// </summary>
        void OnDisable()
        {
            isUpdate = false;
            EndStrengSucEffect();
        }

        private void EndStrengSucEffect()
        {
            if (m_StrengthSucSystem)
            {
                m_StrengthSucSystem.Stop();
                m_StrengthSucSystem.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Copies the current tank's part records into the grids and reselects the grid, keeping
        /// the same part position across tabs. Without a parts list, the grids keep their old data
        /// and nothing is reselected.
        /// </summary>
        private void UpdateGridsUI()
        {
            List<TCltIntensifyInfo> sTCltIntensifyInfos = TankNetDataHolder.sParts;
            if (null == sTCltIntensifyInfos)
            {
                return;
            }

            // The parts list is flat, with six records per tank type; tab 2 reads records 12 to 17
            // into grids 0 to 5.
            int iIndex = CurSelectedTab * 6;
            int iNum = iIndex + 6;
            for (int j = 0, iCurIndex = iIndex; iCurIndex < iNum && j < 6; j++, ++iCurIndex)
            {
                mGridBtns[j].MId = sTCltIntensifyInfos[iCurIndex].id;
                mGridBtns[j].MLevel = sTCltIntensifyInfos[iCurIndex].level1;
                mGridBtns[j].MIndex = j;
            }

            int iSelect = 0;
            if (CurSelectedGrid < 0)
            {
                iSelect = 0;
            }
            else
            {
                iSelect = CurSelectedGrid;
            }
            OnSelectedGrid(iSelect);
            UpdateSixGridsTip(CurSelectedTab);
        }

        /// <summary>
        /// Treats the id as tank type × 6 + part index: id 14 is part 2 of tank type 2. The level
        /// is written to the grid only when that tank's tab is showing.
        /// </summary>
        private void RefreshGridMsgUI(int id, uint level)
        {
            int iTankType = id / 6;
            if (CurSelectedTab != iTankType)
            {
                return;
            }

            int iPartIndex = id % 6;
            mGridBtns[iPartIndex].MLevel = level;
            if (iPartIndex == CurSelectedGrid)
            {
                this.OnSelectedGrid(iPartIndex);
            }
        }


    }

}
