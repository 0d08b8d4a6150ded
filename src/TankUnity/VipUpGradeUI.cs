/*
 * Runs the confirmation dialog for topping up or upgrading VIP. Start finds the price labels, tip,
 * title and two buttons, hides both buttons, fills the prices and replays messages queued before
 * it ran. Message type 1002 command 111 refreshes prices, while command 112 carries operation 2 or
 * 3 and switches the dialog to the top-up or upgrade view. Either button then sends type 58,
 * command 2 with the operation stored in VipUI.MOperType and hides the dialog.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace TankUnity
{
    public class VipUpGradeUI : MonoBehaviour, IUIUpdate
    {
        private bool isInit = false; 

        private UILabel mNeedFullRmb = null; 
        private UILabel mNeedUpGradeRmb = null; 
        public UIPressed mBtnUpGrade = null; //< 确定
        private UILabel mTips = null; 
        public UILabel mTitle = null; 
        public UIPressed mFullVip = null;  //< 补满
        /// <summary>
        /// Looked up in Start only when the joystick hub is on; disabled while this dialog is shown
        /// and re-enabled after confirming.
        /// </summary>
        private JoyStick.Depot.ActivityPanel activityPanel = null; 

        /// <summary>
        /// Command 111 and 112 messages received before Start, replayed in arrival order at the end
        /// of Start.
        /// </summary>
        private List<MessageObject> MsgList = new List<MessageObject>();


	    // Use this for initialization
	    void Start ()
        {
            Transform mTrans = transform.FindChild("2_Context/2_Context");
            Transform trans = null; 
            if (mTrans != null)
            {
                trans = mTrans.FindChild("2_Label_Full"); 
                if (trans != null)
                {
                    mNeedFullRmb = trans.GetComponent<UILabel>();
                }
                trans = mTrans.FindChild("3_Label_UpGrade"); 
                if (trans != null)
                {
                    mNeedUpGradeRmb = trans.GetComponent<UILabel>();
                }
            }
            mTrans = transform.FindChild("2_Context/3_Tip"); 
            if (mTrans != null)
            {
                mTips = mTrans.GetComponent<UILabel>(); 
            }
            mTrans = transform.FindChild("2_Context/3_BeVip"); 
            if (mTrans != null)
            {
                // Both buttons start hidden; UpdateUI shows the one matching the requested
                // operation.
                mBtnUpGrade = mTrans.gameObject.AddComponent<UIPressed>(); 
                mBtnUpGrade.onPress = OnUpGradePressed;
                mBtnUpGrade.gameObject.SetActive(false); 
            }
            mTrans = transform.FindChild("2_Context/4_FullVip"); 
            if (mTrans != null)
            {
                mFullVip = mTrans.gameObject.AddComponent<UIPressed>();
                // The top-up button shares the upgrade handler because the operation sent comes
                // from VipUI.MOperType, not from the button pressed.
                mFullVip.onPress = OnUpGradePressed;
                mFullVip.gameObject.SetActive(false);
            }
            mTrans = transform.FindChild("2_Context/1_Title"); 
            if (mTrans != null)
            {
                mTitle = mTrans.gameObject.GetComponent<UILabel>(); 
            }
            isInit = true; 
            // Prices are filled before the replay, so a queued command 112 afterwards overwrites
            // the tip text with its own price.
            UpdateMsg(); 
            int nCount = MsgList.Count; 
            for (int i = 0; i < nCount; i++)
            {
                MessageObject msg = MsgList[i];
                UpdateUI(msg);
            }
            MsgList.Clear();

            if (JoyStick.JSHub.sEnableJs)
            {
                // This scene path must exist when the joystick hub is on.
                activityPanel = GameObject.Find("UI Root (2D)/Camera/ActivityPanel").gameObject.GetComponent<JoyStick.Depot.ActivityPanel>();
            }
	    }

        public void OnUpGradePressed()
        {
            MessageObject msg = new MessageObject(); 
            msg.mType = 58;
            msg.mCmd = 2;
            // The message is sent and the dialog hidden only when VipUI exists; the activity panel
            // is re-enabled whenever Vip.mVip exists.
            if (Vip.mVip)
            {
                if (Vip.mVip.mVipUI)
                {
                    PROTO_NEWVIP.TCM_VIP_OPERATION data = new PROTO_NEWVIP.TCM_VIP_OPERATION(); 
                    data.operation = Vip.mVip.mVipUI.MOperType; 
                    msg.mObj = data; 
                    GameManager.SendMessage(SendType.Send_Depot, msg); 
                    gameObject.SetActive(false); 
                }
                if (activityPanel != null)
                {
                    activityPanel.EnableObject(true);
                }
            }
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != 1002)
            {
                return;
            }
            if (Msg.mCmd == 111)
            {
                //< 补满Vip费用
                if (!isInit)
                {
                    MsgList.Add(Msg);
                    return;
                }
                UpdateMsg(); 
            }
            else if (Msg.mCmd == 112)
            {
                //< 补满升级UI
                if (!isInit)
                {
                    // Activating the object lets Start run, and Start then replays this queued
                    // message once the widgets are found.
                    gameObject.SetActive(true);
					if(activityPanel != null)
					{
						activityPanel.EnableObject(false);
					}
                    MsgList.Add(Msg);
                    return;
                }
				
                // mObj holds the MOperType sent by VipUI, 2 or 3; other values change nothing, and
                // text that is not an integer makes int.Parse throw.
                int nOpType = int.Parse(Msg.mObj.ToString()); 
                if (nOpType == 2)
                {
                    //< 补满
                    // 按钮换好后才显示：手柄面板（VipUpGradePanel）显示时按当时显示着的按钮取焦点
                    if (mFullVip)
                    {
                        mFullVip.gameObject.SetActive(true); 
                    }
                    if (mBtnUpGrade)
                    {
                        mBtnUpGrade.gameObject.SetActive(false); 
                    }
                    if (mNeedFullRmb)
                    {
                        mNeedFullRmb.gameObject.SetActive(true); 
                    }
                    if (mNeedUpGradeRmb)
                    {
                        mNeedUpGradeRmb.gameObject.SetActive(false); 
                    }
                    if (mTips && TankNetDataHolder.mVipPriceMsg != null)
                    {
                        // The top-up tip shows only supplementPrice and keeps its older text when
                        // no price message has arrived.
                        mTips.text = string.Format(Str.L("您确定花费{0}钻石补满当前VIP吗？"), TankNetDataHolder.mVipPriceMsg.supplementPrice);
                    }
                    if (mTitle)
                    {
                        mTitle.text = "[f4b620]" + Str.L("VIP补满"); 
                    }
                    gameObject.SetActive(true); 
                }
                else if (nOpType == 3)
                {
					if(activityPanel != null)
					{
						activityPanel.EnableObject(false);
					}
                    //< 升级
                    if (mFullVip)
                    {
                        mFullVip.gameObject.SetActive(false); 
                    }
                    if (mBtnUpGrade)
                    {
                        mBtnUpGrade.gameObject.SetActive(true); 
                    }
                    if (mNeedFullRmb)
                    {
                        mNeedFullRmb.gameObject.SetActive(false); 
                    }
                    if (mNeedUpGradeRmb)
                    {
                        mNeedUpGradeRmb.gameObject.SetActive(true); 
                    }
                    if (mTips && TankNetDataHolder.mVipPriceMsg != null)
                    {
                        // The upgrade tip names the level one above the current one: with VIP 2
                        // and a levelUpPrice of 100 it asks about spending 100 for VIP3.
                        mTips.text = string.Format(Str.L("您确定花费{0}钻石升级VIP{1}吗？"), TankNetDataHolder.mVipPriceMsg.levelUpPrice, TankNetDataHolder.sVipLv + 1);
                    }
                    if (mTitle)
                    {
                        mTitle.text = "[f4b620]" + Str.L("VIP升级"); 
                    }
                    gameObject.SetActive(true); 
                }
            }
        }

        //< 更新补满,升级Vip UI
        void UpdateMsg()
        {
            // nRmb adds supplementPrice and, for a VIP player, levelUpPrice: at level 2 with
            // prices 50 and 100 the upgrade label names Vip3 and the tip asks about 150 for VIP3.
            // The next level is capped at 5, and level 5 gets the top-level tip instead.
            uint nVip = TankNetDataHolder.sVipLv; 
            uint nRmb = 0; 
            if (mNeedFullRmb != null && TankNetDataHolder.mVipPriceMsg != null)
            {
                mNeedFullRmb.text = "[aeaeae]" + Str.L("补满所需钻石") + "：[a0a483]" + TankNetDataHolder.mVipPriceMsg.supplementPrice; 
                nRmb = TankNetDataHolder.mVipPriceMsg.supplementPrice; 
            }
            if (mNeedUpGradeRmb != null && TankNetDataHolder.mVipPriceMsg != null)
            {
                if (nVip > 0)
                {
                    // The localized text containing {0} is joined to the price before formatting,
                    // so only {0} is replaced, with the next level.
                    mNeedUpGradeRmb.text = string.Format("[aeaeae]" + Str.L("升级Vip{0}所需钻石") + "：[a0a483]" + TankNetDataHolder.mVipPriceMsg.levelUpPrice, Math.Min(nVip + 1, 5u)); 
                    nRmb += TankNetDataHolder.mVipPriceMsg.levelUpPrice; 
                }
                // The tip is set here only when both the upgrade label and the price message
                // exist.
                if (mTips != null)
                {
                    if (nVip == 5)
                    {
                        mTips.text = Str.L("您的vip已经升级到最高级！");
                    }
                    else
                    {
                        mTips.text = string.Format(Str.L("您确定花费{0}钻石升级VIP{1}吗？"), nRmb, Math.Min(++nVip, 5u));
                    }
                }
            }
        }
        /// <summary>
        /// Removes this IUIUpdate from GameManager's observers when the dialog is destroyed.
        /// </summary>
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this); 
        }
    }
}
