/*
 * Runs the VIP panel: it shows the player's VIP level, remaining time and a progress bar, switches
 * between the become-VIP button and the top-up and upgrade buttons, and scrolls a strip of five
 * VipItemUI cards to the player's level. Button presses send messages through
 * GameManager.SendMessage and record the chosen operation in MOperType, which VipUpGradeUI reads
 * when the player confirms. Incoming messages arrive in UpdateUI; VIP-info messages received
 * before Start has run are queued in MsgList and replayed at the end of Start, once the widgets
 * exist. Level and remaining seconds are read from TankNetDataHolder each time.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity
{
    public class VipUI : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Set at the end of Start; until then UpdateTime returns early and UpdateUI queues command
        /// 110.
        /// </summary>
        private bool isInit = false; 

        private UISlider mUISlider = null;

        private UIPressed mBeVipBtn = null; //<成为VIP按钮 
        private UISprite mUIVipBg = null; 
        private UIPressed mBtnFull = null; 
        private UIPressed mBtnUpGrade = null; 
        private UILabel mTitle = null;

        private UILabel mVipDesc = null;
        /// <summary>
        /// Read by VipUpGradeUI.OnUpGradePressed, which sends this value as the operation of its
        /// confirm message.
        /// </summary>
        public uint MOperType = 0;  //< 1 成为VIP 2 补买 3升级

        /// <summary>
        /// Cards for levels 1 to 5 in creation order, filled in Start and redrawn by UpdateMsg.
        /// </summary>
        private List<VipItemUI> vipItems = new List<VipItemUI>(10);
        private UIPanel mItemPanelUI = null; 

        /// <summary>
        /// Holds command-110 messages that arrive before Start; Start replays them and then clears
        /// the list.
        /// </summary>
        private List<MessageObject> MsgList = new List<MessageObject>();

        /// <summary>
        /// Local position, under this panel, for the level-up particle created in UpdateUI.
        /// </summary>
        private Vector3 sysParticle = new Vector3(-250.0f, 0.0f, -50.0f); 

	    // Use this for initialization
	    void Start ()
        {
            Transform mTrans = transform.FindChild("2_Panel/1_Context/1_Top");
            
            Transform trans = null; 
            if (mTrans != null)
            {
                trans = mTrans.FindChild("2_Progress Bar"); 
                if (trans != null)
                {
                    mUISlider = trans.GetComponent<UISlider>();
                }
                trans = mTrans.FindChild("3_Be_Vip"); 
                if (trans != null)
                {
                    // UIPressed is added at runtime, so each button's press handler is wired here
                    // rather than in the scene.
                    mBeVipBtn = trans.gameObject.AddComponent<UIPressed>();
                    mBeVipBtn.onPress = OnBeVipPressed; 
                }
                trans = mTrans.FindChild("4_Full_Vip"); 
                if (trans != null)
                {
                    mBtnFull = trans.gameObject.AddComponent<UIPressed>();
                    mBtnFull.onPress = OnFullVipPressed;
                    mBtnFull.transform.FindChild("Gray").gameObject.SetActive(false); 
                    // The top-up button starts enabled; UpdateTime disables it again when the
                    // remaining time is close to a full seven days.
                    mBtnFull.gameObject.GetComponent<BoxCollider>().enabled = true; 
                } 
                trans = mTrans.FindChild("4_UpGrade_Vip"); 
                if (trans != null)
                {
                    mBtnUpGrade = trans.gameObject.AddComponent<UIPressed>();
                    mBtnUpGrade.onPress = OnUpGradePressed;
                    // Levels 5 and above show the Gray overlay and turn the collider off so the
                    // upgrade button ignores presses; UpdateMsg repeats this check whenever the
                    // level is refreshed.
                    if (TankNetDataHolder.sVipLv >= 5)
                    {
                        mBtnUpGrade.transform.FindChild("Gray").gameObject.SetActive(true); 
                        mBtnUpGrade.gameObject.GetComponent<BoxCollider>().enabled = false; 
                    }
                    else
                    {
                        mBtnUpGrade.transform.FindChild("Gray").gameObject.SetActive(false); 
                        mBtnUpGrade.gameObject.GetComponent<BoxCollider>().enabled = true; 
                    }
                }
                trans = mTrans.FindChild("1_Vip_Icon"); 
                if (trans != null)
                {
                    mUIVipBg = trans.gameObject.GetComponent<UISprite>(); 
                }
                trans = mTrans.FindChild("4_Vip_Title"); 
                if (trans != null)
                {
                    mTitle = trans.gameObject.GetComponent<UILabel>();
                }
                trans = mTrans.FindChild("5_Vip_Desc"); 
                if (trans != null)
                {
                    mVipDesc = trans.gameObject.GetComponent<UILabel>(); 
                    // The description label is visible only for players with a VIP level above 0.
                    if (TankNetDataHolder.sVipLv > 0)
                    {
                        mVipDesc.gameObject.SetActive(true); 
                    }
                    else
                    {
                        mVipDesc.gameObject.SetActive(false); 
                    }
                }
            }
            mTrans = transform.FindChild("2_Panel/2_Panel/2_Panel");
            if (mTrans != null)
            {
                mItemPanelUI = mTrans.GetComponent<UIPanel>(); 
                // Five cards are spaced 400 units apart along x (0, 400, up to 1600) and get
                // levels 1 to 5, so the card for level L sits at x 400*(L-1), which UpdateMsg
                // relies on when scrolling.
                GameObject itemObj = Vip.mVip.mVipItemPrefab; 
                vipItems.Clear(); 
                int diff = 400; 
                for (int i = 0; i < 5; i++)
                {
                    GameObject obj = NGUITools.AddChild(mTrans.gameObject, itemObj);
                    obj.transform.localPosition = new Vector3(diff * i, 67.0f, 0.0f);
                    VipItemUI vipUI = obj.GetComponent<VipItemUI>(); 
                    vipItems.Add(vipUI);
                    vipUI.OnInit(i + 1); 
                }
            }
            // The flag must be set before the replay below, since UpdateTime returns early and
            // UpdateUI would queue command 110 again while it is false.
            isInit = true;
            UpdateMsg();
            UpdateTime();
            int nCount = MsgList.Count; 
            for (int i = 0; i < nCount; i++)
            {
                MessageObject msg = MsgList[i];
                UpdateUI(msg);
            }
            MsgList.Clear();
	    }

        //< 升级VIP
        private void OnUpGradePressed()
        {
            // Records operation 3 and sends message type 1002, command 112 carrying it, the same
            // type and command that VipUpGradeUI.UpdateUI answers by showing its upgrade view.
            MOperType = 3;
            MessageObject msg = new MessageObject();
            msg.mType = 1002;
            msg.mCmd = 112;
            msg.mObj = MOperType;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }
        //< 补买VIP
        private void OnFullVipPressed()
        {
            // Same message as the upgrade button but with operation 2, which VipUpGradeUI.UpdateUI
            // shows as its top-up view.
            MOperType = 2;
            MessageObject msg = new MessageObject();
            msg.mType = 1002;
            msg.mCmd = 112;
            msg.mObj = MOperType;
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }
        //< 成为VIP按钮
        public void OnBeVipPressed()
        {
            if (Vip.mVip == null)
            {
                return;
            }

            // Shows the shared confirmation panel with the price for seven days, openPrice times
            // 7, so an openPrice of 10 shows 70; without a price message a fixed value is shown
            // instead.
            PanelYesUI yesUI = Vip.mVip.mPanelYesUI;
            if (yesUI != null)
            {
                yesUI.gameObject.SetActive(true);
                if (yesUI.mLabel)
                {
                    if (TankNetDataHolder.mVipPriceMsg != null)
                    {
                        yesUI.mLabel.text = string.Format(Str.L("[aeaeae]开通7天Vip所需钻石：[a0a483]{0}"), TankNetDataHolder.mVipPriceMsg.openPrice * 7);
                    }
                    else
                    {
                        yesUI.mLabel.text = string.Format(Str.L("[aeaeae]开通7天Vip所需钻石：[a0a483]{0}"), 2); 
                    }
                }
            }
        }
        //< 更新时间
        public void UpdateTime()
        {
            if (!isInit)
            {
                return;
            }
            if (TankNetDataHolder.sVipLv < 1)
            {
                //< 没有开通VIP
                return; 
            }
            // sVipLeftTime is in seconds and is split into whole days, hours and minutes, dropping
            // the seconds: 200000 seconds gives 2 days (172800), 7 hours (25200) and 33 minutes
            // (2000 / 60).
            uint nDay = TankNetDataHolder.sVipLeftTime / 24 / 3600;
            uint nHour = (TankNetDataHolder.sVipLeftTime - nDay * 24 * 3600) / 3600;
            uint nMinute = (TankNetDataHolder.sVipLeftTime - nDay * 24 * 3600 - nHour * 3600) / 60;
            if (mTitle)
            {
                mTitle.text = string.Format(Str.L("[f4b620]欢迎您！您的VIP{0}剩余时间[00ff00]{1}天{2}小时{3}分钟"), TankNetDataHolder.sVipLv, nDay, nHour, nMinute);
            }

            if (mUISlider != null)
            {
                // The bar is the remaining time as a share of seven days (604800 seconds); 200000
                // seconds fills about 0.33.
                mUISlider.sliderValue = TankNetDataHolder.sVipLeftTime * 1.0f / 24 / 3600 / 7;
            }
            if (mBtnFull != null)
            {
                // Top-up is disabled at exactly 7 whole days, or at 6 days 23 hours with more than
                // 55 minutes, that is within four minutes of seven days.
                if (nDay == 7)
                {
                    //< 禁用
                    mBtnFull.transform.FindChild("Gray").gameObject.SetActive(true); 
                    mBtnFull.gameObject.GetComponent<BoxCollider>().enabled = false;
                }
                else if (nDay == 6 && nHour == 23 && nMinute > 55)
                {
                    //< 禁用
                    mBtnFull.transform.FindChild("Gray").gameObject.SetActive(true);
                    mBtnFull.gameObject.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    mBtnFull.transform.FindChild("Gray").gameObject.SetActive(false);
                    mBtnFull.gameObject.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }

        //< 更新UI
        public void UpdateUI(MessageObject Msg)
        {
            // Only type 1002 is handled: command 30 refreshes gold, 40 refreshes diamonds, and 110
            // refreshes the VIP state and may play an effect depending on the flag in mObj.
            if (Msg.mType != 1002)
            {
                return;
            }
            if (Msg.mCmd == 30)
            {
                //< 更新金币
                if (Vip.mVip)
                {
                    Vip.mVip.SetGold();
                }
            }
            else if (Msg.mCmd == 40)
            {
                //< 更新钻石
                if (Vip.mVip)
                {
                    Vip.mVip.SetRmb();
                }
            }
            else if (Msg.mCmd == 110)
            {
                //< 更新Vip信息
                if (!isInit)
                {
                    MsgList.Add(Msg);
                    return;
                }
                // mObj must hold something whose text parses as a bool; other text makes
                // bool.Parse throw.
                bool bSendMsg = bool.Parse(Msg.mObj.ToString()); 
                // At level 1 the shared effect from Vip.mVip is restarted from time 0 and its
                // object shown or hidden by the flag; above level 1 a level-specific effect is
                // created only when the flag is true.
                if (TankNetDataHolder.sVipLv == 1)
                {
                    if (Vip.mVip.m_VipSucSystem)
                    {
                        Vip.mVip.m_VipSucSystem.gameObject.SetActive(bSendMsg); 
                        Vip.mVip.m_VipSucSystem.time = 0.0f; 
                        Vip.mVip.m_VipSucSystem.Play(true); 
                    }
                }
                else if (TankNetDataHolder.sVipLv > 1)
                {
                    //< 需要播放升级特效
                    if (bSendMsg)
                    {
                        // The resource path ends in the level number, so level 3 loads the asset
                        // ending in VIP3; the copy is parented here at sysParticle and removed by
                        // OnFinishDelay once the 5-second TweenDelay finishes.
                        GameObject obj = ResourceManager.LoadResource<GameObject>("particles/tank_fx_dating_chengweiVIP/tank_fx_dating_chengweiVIP" + TankNetDataHolder.sVipLv);
                        obj = Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
                        obj.name = "particles/tank_fx_dating_chengweiVIP/tank_fx_dating_chengweiVIP" + TankNetDataHolder.sVipLv;
                        obj.transform.parent = transform;
                        obj.transform.localPosition = sysParticle;
                        obj.transform.localScale = Vector3.one;
                        obj.SetActive(true);

                        obj.particleSystem.time = 0.0f;
                        obj.particleSystem.Play(true);
                        TweenDelay tween = TweenDelay.Begin<TweenDelay>(obj, 5.0f);
                        tween.onFinished = OnFinishDelay;
                    }
                }
                if (mVipDesc)
                {
                    if (TankNetDataHolder.sVipLv > 0)
                    {
                        mVipDesc.gameObject.SetActive(true);
                    }
                    else
                    {
                        mVipDesc.gameObject.SetActive(false);
                    }
                }
                UpdateMsg();
            }
        }

        /// <summary>
        /// Deactivates and destroys the object carrying the finished tween, which is the particle
        /// copy created in UpdateUI.
        /// </summary>
        void OnFinishDelay(UITweener ui)
        {
            ui.gameObject.SetActive(false);
            Destroy(ui.gameObject); 
        }

        /// <summary>
        /// Stops and hides the shared level-1 effect whenever this panel is disabled.
        /// </summary>
        void OnDisable()
        {
            if (Vip.mVip.m_VipSucSystem)
            {
                Vip.mVip.m_VipSucSystem.Stop(); 
                Vip.mVip.m_VipSucSystem.gameObject.SetActive(false); 
            }
        }

        //< 只更新VIP状态和UI等级
        void UpdateMsg()
        {
            // Cards are redrawn first so their frames follow the current level before the strip
            // scrolls.
            int nCount = vipItems.Count;
            for (int i = 0; i < nCount; i++)
            {
                vipItems[i].UpdateUI(); 
            }
            // For level L above 0 the strip moves left by 400*(L-1) and the clip window is
            // centered at 400*(L-1)+200 with width 800: at level 3 the panel sits at x -800 and
            // clips 600 to 1400, which holds the centers of the level-3 and level-4 cards (800 and
            // 1200). At level 0 the strip keeps its position.
            uint minValue = TankNetDataHolder.sVipLv; 
            if (minValue > 0)
            {
                minValue -= 1; 
                int nIndex = -((int)minValue) * 400;
                int nOffset = (int)(minValue) * 400 + 200;
                if (mItemPanelUI)
                {
                    mItemPanelUI.transform.localPosition = new Vector3(nIndex, 3.0f, 0.0f);
                    mItemPanelUI.clipRange = new Vector4(nOffset, 0.0f, 800, 200);
                }
            }
            // A VIP player sees the top-up and upgrade buttons and the level icon; a player
            // without VIP sees only the become-VIP button, an empty bar and the not-yet-VIP title.
            if (TankNetDataHolder.sVipLv > 0)
            {
                //< 显示升级按钮
                if (mBtnFull != null)
                {
                    mBtnFull.gameObject.SetActive(true);
                }
                if (mBtnUpGrade != null)
                {
                    mBtnUpGrade.gameObject.SetActive(true);
                }
                if (mBeVipBtn != null)
                {
                    mBeVipBtn.gameObject.SetActive(false);
                }
                if (mUIVipBg != null)
                {
                    mUIVipBg.spriteName = "vip" + TankNetDataHolder.sVipLv; 
                }

                uint nDay = TankNetDataHolder.sVipLeftTime / 24 / 3600;
                uint nHour = (TankNetDataHolder.sVipLeftTime - nDay * 24 * 3600) / 3600;
                uint nMinute = (TankNetDataHolder.sVipLeftTime - nDay * 24 * 3600 - nHour * 3600) / 60;
                uint nSecond = TankNetDataHolder.sVipLeftTime - nDay * 24 * 3600 - nHour * 3600 - nMinute * 60;
                if (mUISlider != null)
                {
                    mUISlider.sliderValue = TankNetDataHolder.sVipLeftTime * 1.0f / 24 / 3600 / 7;
                }
                if (mTitle != null)
                {
                    mTitle.text = string.Format(Str.L("[f4b620]欢迎您！您的VIP{0}剩余时间[00ff00]{1}天{2}小时{3}分钟"), TankNetDataHolder.sVipLv, nDay, nHour, nMinute, nSecond);
                }

                if (mBtnUpGrade != null)
                {
                    if (TankNetDataHolder.sVipLv >= 5)
                    {
                        mBtnUpGrade.transform.FindChild("Gray").gameObject.SetActive(true); 
                        mBtnUpGrade.gameObject.GetComponent<BoxCollider>().enabled = false; 
                    }
                    else
                    {
                        mBtnUpGrade.transform.FindChild("Gray").gameObject.SetActive(false); 
                        mBtnUpGrade.gameObject.GetComponent<BoxCollider>().enabled = true; 
                    }
                }
                // UpdateTime then rewrites the title and bar and sets the top-up button's enabled
                // state from the same remaining time.
                UpdateTime(); 
            }
            else
            {
                if (mBtnFull != null)
                {
                    mBtnFull.gameObject.SetActive(false);
                }
                if (mBtnUpGrade != null)
                {
                    mBtnUpGrade.gameObject.SetActive(false);
                }
                if (mBeVipBtn != null)
                {
                    mBeVipBtn.gameObject.SetActive(true);
                }
                if (mUIVipBg != null)
                {
                    mUIVipBg.spriteName = "vip" + TankNetDataHolder.sVipLv;
                }
                if (mUISlider != null)
                {
                    mUISlider.sliderValue = 0;
                }
                if (mTitle != null)
                {
                    mTitle.text = Str.L("您未开通VIP"); 
                }
            }

            // With the joystick hub enabled, the parent's VipPanel runs GetDragPanel after each
            // refresh, so the parent must carry that component.
            if (JoyStick.JSHub.sEnableJs)
            {
                gameObject.transform.parent.gameObject.GetComponent<JoyStick.Depot.Activity.VipPanel>().GetDragPanel();
            }
        }

        /// <summary>
        /// Removes this IUIUpdate from GameManager's observers when the panel is destroyed.
        /// </summary>
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }
        //< 支付Vip
        public void OnPressYes()
        {
            // Sends type 58, command 2 with operation 1, the become-VIP value listed for
            // MOperType, after hiding the confirmation panel; MOperType itself is left unchanged.
            MessageObject msg = new MessageObject();
            msg.mType = 58;
            msg.mCmd = 2;
            PROTO_NEWVIP.TCM_VIP_OPERATION data = new PROTO_NEWVIP.TCM_VIP_OPERATION(); 
            data.operation = 1; 
            msg.mObj = data; 
            PanelYesUI yesUI = Vip.mVip.mPanelYesUI;
            if (yesUI)
            {
                yesUI.gameObject.SetActive(false);
            }
            GameManager.SendMessage(SendType.Send_Depot, msg); 
        }
        /// <summary>
        /// Closes the confirmation panel without sending anything.
        /// </summary>
        public void OnPressNo()
        {
            if (Vip.mVip && Vip.mVip.mPanelYesUI)
            {
                Vip.mVip.mPanelYesUI.gameObject.SetActive(false);
            }
        }
    }
}
