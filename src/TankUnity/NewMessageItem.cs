/*
 * Drives one expandable row in the offline-mail list. Awake caches child widgets by fixed paths;
 * Init fills the row from a TOfflineMsg, lays out the content, award items and status button, fits
 * the collider and returns the expanded height. OnClick switches between the collapsed and
 * expanded states, marks an unopened message as read, and tells NewMessage.sNewMessageUI so it can
 * reposition the list. Init fills three height fields that GetMaxHeight combines and Reset clears,
 * so Init must run before OnClick. Award rows come from a pool owned by NewMessage.sNewMessageUI.
 */
using UnityEngine;

namespace TankUnity
{
    public class NewMessageItem : MonoBehaviour
    {

        private UISprite mBg;
        private UISprite mGuanFang;
        private UISprite mIsRead;

        private UILabel mSendName;
        private UILabel mSendTime;
        private UILabel mSendTitle;
        
        private Transform mTween ;
        private Transform mDaojuItmePanle;
        private UILabel mContent;
        private UILabel mContentValue;
        private Transform mStatusTrans;
        private UIImageButton mStatusIma;
        private UISprite mStatusBg;
        private UISprite mLine;
        

        private TweenScale tScale;

        private PROTO_OFFLINEMSG.TOfflineMsg mData;
        

        /// <summary>
        /// Collapsed height of the background. When expanding, it is the base that the content
        /// height is added to.
        /// </summary>
        private float mBgHeight = 100f;

        private BoxCollider mBoxCollider;
        private UITable baseTable;
        
        /// <summary>
        /// Row index given to Init and passed to NewMessage.sNewMessageUI.Set on every toggle.
        /// </summary>
        private int mIndex;

        /// <summary>
        /// Awake captures the item panel's start position and clip range so ResetPos can restore
        /// them when the row is filled again.
        /// </summary>
        private Vector3 daojuBasePanelPos;
        private Vector4 daojuBasePanelCenter;
        private UIScrollBar mScroll;
        private UIDraggablePanel mDragPanel;

        private void Awake()
        {
            mBg = transform.FindChild("Background").GetComponent<UISprite>();
            mGuanFang = transform.FindChild("MsgIsGuanFangSprite").GetComponent<UISprite>();
            mIsRead = transform.FindChild("MsgIsReadSprite").GetComponent<UISprite>();
            
            mSendName = transform.FindChild("MsgSendByLabel").GetComponent<UILabel>();
            mSendTime = transform.FindChild("MsgSendTimeLabel").GetComponent<UILabel>();
            mSendTitle = transform.FindChild("MsgTitleLabel").GetComponent<UILabel>();

            mTween = transform.FindChild("Tween");
            tScale = mTween.GetComponent<TweenScale>();

            mDaojuItmePanle = mTween.FindChild("DaojuItemBasePanle");
            baseTable = mDaojuItmePanle.GetComponent<UITable>();
            mContent = mTween.FindChild("MsgContentLabel").GetComponent<UILabel>();

            mContentValue = mTween.FindChild("MsgContentValue").GetComponent<UILabel>();

            mStatusTrans = mTween.FindChild("StatusButton");
            mStatusIma = mStatusTrans.GetComponent<UIImageButton>();
            mStatusBg = mStatusTrans.FindChild("Background").GetComponent<UISprite>();

            mLine = mTween.FindChild("MsgLine").GetComponent<UISprite>();

            mBoxCollider = transform.GetComponent<BoxCollider>();

            // These must be read before Init moves the panel; otherwise ResetPos would restore an
            // already offset position.
            daojuBasePanelPos = mDaojuItmePanle.transform.localPosition;
            daojuBasePanelCenter = mDaojuItmePanle.GetComponent<UIPanel>().clipRange;

            mDragPanel = mDaojuItmePanle.GetComponent<UIDraggablePanel>();
            mScroll = mTween.FindChild("Scroll Bar").GetComponent<UIScrollBar>();
        }

        private void ResetPos()
        {
            // Restores both position and clipRange, because a scrolled draggable panel changes
            // both.
            mDaojuItmePanle.transform.localPosition = daojuBasePanelPos;
            mDaojuItmePanle.GetComponent<UIPanel>().clipRange = daojuBasePanelCenter;
        }
        /// <summary>
        /// Returns a reused row to its collapsed, idle state: it clears the heights, the animation
        /// targets and the expanded flag, and hides the detail tween.
        /// </summary>
        private void Reset()
        {
            mStatusButtonHeight = 0;
            mContentHeight = 0;
            mDetailHeight = 0;
            ChangeToValue = 0;
            ChangeFromValue = 0;
            changeType = -1;
            beginChange = false;
            mTween.gameObject.SetActive(false);
        }


        /// <summary>
        /// 设置邮件是否已读的显示样式
        /// </summary>
        /// <param name="data"></param>
        private void SetMsgReadColor(PROTO_OFFLINEMSG.TOfflineMsg data)
        {
            // The read and unread branches write the same labels with different NGUI colour tags.
            // The unread branch also sets the unread badge sprites.
            if (data.isopen)
            {
                mSendName.text = "[284D5A]" + Str.L("发件人:") + "[-][3F4F5A]" + Str.L("系统") + "[-]";
                mSendTitle.text = "[284D5A]" + Str.L("标题:") + "[-][3F4F5A]" + data.title + "[-]";
                mContent.text = "[284D5A]" + Str.L("内容:") + "[-]";
                mSendTime.text = "[284D5A]" + Str.L("时间:") + "[-][3F4F5A]" + data.SendTime + "[-]";

                mContentValue.text = "[3F4F5A]" + data.content + "[-]";

                mIsRead.spriteName = "mRead";
                mGuanFang.spriteName = "mguanfangRead";
            }
            else
            {
                mIsRead.spriteName = "mNotRead";
                mGuanFang.spriteName = "mguanfang";

                mSendName.text = "[84E7FF]" + Str.L("发件人:") + "[-][CACACA]" + Str.L("系统") + "[-]";
                mSendTitle.text = "[84E7FF]" + Str.L("标题:") + "[-][CACACA]" + data.title + "[-]";
                mContent.text = "[84E7FF]" + Str.L("内容:") + "[-]";
                mSendTime.text = "[84E7FF]" + Str.L("时间:") + "[-][CACACA]" + data.SendTime + "[-]";

                mContentValue.text = "[CACACA]" + data.content + "[-]";
            }
        }
        /// <summary>
        /// Heights computed by Init. GetMaxHeight picks the largest of them to size the expanded
        /// row.
        /// </summary>
        private float mStatusButtonHeight;
        private float mContentHeight;
        private float mDetailHeight;

        public float Init(PROTO_OFFLINEMSG.TOfflineMsg data,int tt)
        {
            // ResetPos runs first because the item panel's y is later set relative to the content
            // label.
            ResetPos();
            mIndex = tt;
            this.mData = data;
            Reset();
            if (data.isopen)
            {
                mBg.spriteName = "mReadBg";
            }
            else
            {
                mBg.spriteName = "mNotReadBg";
            }
            // The background starts at the collapsed height, whatever height it was left at from
            // earlier use.
            mBg.transform.localScale = new Vector3(mBg.transform.localScale.x, mBgHeight, mBg.transform.localScale.z);

            SetMsgReadColor(data);
            Vector3 pos = mSendName.transform.localPosition;
            // Puts the official badge to the right of the sender label, at relativeSize.x scaled
            // by 16 plus a 10-unit gap. For example, a relativeSize.x of 5 moves it 5*16+10 = 90
            // units right.
            pos.x += (mSendName.relativeSize.x * 16.0f)+10.0f;
            // The badge is shown only for EOfflineLAN messages.
            mGuanFang.gameObject.SetActive(data.msgtype == PROTO_OFFLINEMSG.EOfflineMsgType.EOfflineLAN);
            mGuanFang.transform.localPosition = pos;


            // Content height is relativeSize.y*16+15. For example, 3 gives 63, so the divider line
            // lands at the content y minus 63 plus 15.
            mContentHeight = (mContentValue.relativeSize.y*16.0f+15.0f);
            Vector3 linePos = mLine.transform.localPosition;
            linePos.y = mContentValue.transform.localPosition.y - mContentHeight+15.0f;
            mLine.transform.localPosition = linePos;

            linePos = mDaojuItmePanle.transform.localPosition;
            // The award panel sits 5 units above the content bottom, just below the divider line.
            linePos.y = mContentValue.transform.localPosition.y - mContentHeight + 5.0f;
            mDaojuItmePanle.transform.localPosition = linePos;

            // SetStatusButton reads the divider's y, so it must follow the line placement above.
            // Messages with items get button type 1 and 80 extra units of detail height for the
            // award row. The status-button height is the same in both branches.
            if (data.items!=null && data.items.Count>0)
            {
                SetStatusButton(1);
                mDetailHeight = mContentHeight + 80;
                mStatusButtonHeight = mStatusBg.transform.localScale.y + 45;
            }
            else
            {
                SetStatusButton(0);
                mStatusButtonHeight = mStatusBg.transform.localScale.y + 45;
                mDetailHeight = mContentHeight;
            }

            // The null check in the loop condition makes a null items list loop zero times.
            for (int p = 0; data.items != null && p < data.items.Count; p++)
            {
                GameObject go = NewMessage.sNewMessageUI.m_DaojuItemPool.NPop
                                                             ("ui/Message_ui/NewDaojuItem", 0);
                // Items the pool fails to supply are skipped; the other items are still shown.
                if (go)
                {
                    UIDragPanelContents dragContents = go.GetComponent<UIDragPanelContents>();
                    if (dragContents)
                    {
                        // Binding the drag contents to this row's panel lets a drag on an award
                        // item scroll the award panel.
                        dragContents.draggablePanel = mDragPanel;
                    }

                    go.transform.parent = this.mDaojuItmePanle;
                    go.name = "DaojuItem" + p;
                    go.transform.localPosition = new Vector3(0, 0, -1f);
                    go.transform.localScale = Vector3.one;

                    NewMessageAwardItem itemPop = go.GetComponent<NewMessageAwardItem>();
                    if (itemPop)
                    {
                        itemPop.Init(data.items[p]);
                    }
                    // This flags the table for a layout pass, which puts every item placed at the
                    // origin into its table slot.
                    baseTable.repositionNow = true;
                }

            }

            // The collider is fitted to the collapsed background: the fixed centre fCenterHeight
            // and the background height.
            Vector3 targetCenter = mBoxCollider.center;
            targetCenter.y = fCenterHeight;
            mBoxCollider.center = targetCenter;
            targetCenter = mBoxCollider.size;
            targetCenter.y = mBg.transform.localScale.y;
            mBoxCollider.size = targetCenter;
            // For example, content 63 with items gives detail 143. With a status background of 40,
            // the button height is 85, so the max is 143 and the method returns 133.
            return GetMaxHeight() - 10;
        }

        /// <param name="type">0代表要删除按钮  1表示要领取按钮</param>
        private void SetStatusButton(int type)
        {
            Vector3 btnPos = mStatusTrans.localPosition;
            btnPos.y = mLine.transform.localPosition.y - 30f;
            mStatusTrans.localPosition = btnPos;

            mStatusTrans.gameObject.SetActive(true);
            OnNewMessageStatusButtonClick statrButton = mStatusTrans.GetComponent<OnNewMessageStatusButtonClick>();
            if (statrButton)
            {
                statrButton.type = type;
            }

            if (type == 0)
            {
                mStatusIma.hoverSprite = "mdel2";
                mStatusIma.normalSprite = "mdel1";
                mStatusIma.pressedSprite = "mdel2";
                mStatusIma.disabledSprite = "mdel1";
                mStatusBg.spriteName = "mdel1";
            }
            else
            {
                mStatusIma.hoverSprite = "mallget2";
                mStatusIma.normalSprite = "mallget1";
                mStatusIma.pressedSprite = "mallget2";
                mStatusIma.disabledSprite = "mallget1";
                mStatusBg.spriteName = "mallget1";
            }
        }


        /// <summary>
        /// Returns the largest absolute value among the status-button, content and detail heights.
        /// All three are 0 after Reset.
        /// </summary>
        private float GetMaxHeight()
        {
            float maxHeight = 0;
            if (Mathf.Abs(mStatusButtonHeight) > Mathf.Abs(mContentHeight))
            {
                maxHeight = Mathf.Abs(mStatusButtonHeight);
            }
            else
            {
                maxHeight = Mathf.Abs(mContentHeight);
            }
            if (maxHeight < Mathf.Abs(mDetailHeight))
            {
                maxHeight = Mathf.Abs(mDetailHeight);
            }

            return maxHeight;
        }


        /// <summary>
        /// Lights the read badge and sends a TCM_SETOPEN request over the depot channel. The
        /// request takes its id from NewMessage.sNewMessageUI.mData, so OnClick must set that field
        /// first.
        /// </summary>
        private void SendSeverMsgIsRead()
        {
            mIsRead.spriteName = "mReadLight";
            //发送读取Server
            PROTO_OFFLINEMSG.TCM_SETOPEN m = new PROTO_OFFLINEMSG.TCM_SETOPEN();
            m.msgid = NewMessage.sNewMessageUI.mData.id;

            MessageObject mMsg = new MessageObject();
            mMsg.mType = 45;
            mMsg.mCmd = 5;
            mMsg.mObj = m;

            GameManager.SendMessage(SendType.Send_Depot, mMsg);
        }

        /// <summary>
        /// Finds the first cached offline message with the current id, sets its isopen flag and
        /// writes it back into the list. If no id matches, the list is unchanged.
        /// </summary>
        private void SetIsRead()
        {
            for (int p = 0; p < TankNetDataHolder.sOfflineMsg.Count; p++)
            {
                if (NewMessage.sNewMessageUI.mData.id == TankNetDataHolder.sOfflineMsg[p].id)
                {
                    NewMessage.sNewMessageUI.mData.isopen = true;
                    TankNetDataHolder.sOfflineMsg[p] = NewMessage.sNewMessageUI.mData;
                    break;
                }
            }
        }
        
        /// <summary>
        /// In joystick mode this behaves like a click, which toggles the row.
        /// </summary>
        public void CloseSecondPanel()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                OnClick();
            }
        }

        public void OnClick()
        {
            // The shared current message is set first, because the read helpers below read it
            // rather than this row's field.
            NewMessage.sNewMessageUI.mData = this.mData;
            if (NewMessage.sNewMessageUI.mData.isopen == false)
            {
                SendSeverMsgIsRead();
                SetIsRead();
                // The unread counter goes down only on the branch that sends the read request.
                TankNetDataHolder.sMessageCornertipsCount--;
            }
            // Expanded height is the max content height plus the collapsed height minus 10. For
            // example, 143+100-10 = 233.
            ChangeToValue = GetMaxHeight() + mBgHeight - 10;
            // When beginChange is true the row is currently expanded, so this branch collapses it.
            if (beginChange)
            {
                // Labels are repainted, and the tween is shrunk to 0.01 and hidden, before the
                // background and collider return to mBgHeight.
                SetMsgReadColor(mData);
                Vector3 pos = mTween.localScale;
                pos.y = 0.01f;
                mTween.localScale = pos;
                mTween.gameObject.SetActive(false);
                if (NewMessage.sNewMessageUI.mData.isopen)
                {
                    mBg.spriteName = "mReadBg";
                }
                else
                {
                    mBg.spriteName = "mNotReadBg";
                }
                ChangeFromValue = mBgHeight;

                Vector3 colider = mBoxCollider.center;
                colider.y = fCenterHeight;
                mBoxCollider.center = colider;
                colider = mBoxCollider.size;
                colider.y = mBgHeight;
                mBoxCollider.size = colider;


                mBg.transform.localScale = new Vector3(mBg.transform.localScale.x, ChangeFromValue, mBg.transform.localScale.z);
            }
            else
            {
                // Expand branch: the detail tween is shown at full scale and the background
                // switches to the expanded sprite.
                mTween.gameObject.SetActive(true);
                Vector3 pos = mTween.localScale;
                pos.y = 1;
                mTween.localScale = pos;

                mBg.spriteName = "mBbZhan";
                ChangeFromValue = ChangeToValue;

                Vector3 coilectro = mBoxCollider.center;
                // The centre moves down by half the added height so the top edge stays put. For
                // example, with 233, centre y = -28-(233-100)/2 = -94.5 and size = 233.
                coilectro.y = fCenterHeight - (ChangeFromValue - mBgHeight) / 2f;
                mBoxCollider.center = coilectro;
                coilectro = mBoxCollider.size;
                coilectro.y = ChangeFromValue;
                mBoxCollider.size = coilectro;

                mBg.transform.localScale = new Vector3(mBg.transform.localScale.x, ChangeFromValue, mBg.transform.localScale.z);

                if (JoyStick.JSHub.sEnableJs)
                {
                    // In joystick mode, this row's drag panel and scroll bar are handed to the
                    // Message controller found by its scene path.
                    GameObject.Find("UI Root (2D)/Camera/MessageUINew/CenterAnchor").gameObject.GetComponent<JoyStick.Depot.Message>().SetSecondPanel(this.mDragPanel, this.mScroll);
                }
            }
            // Set receives the state from before the toggle. The flag then flips and the list is
            // repositioned.
            NewMessage.sNewMessageUI.Set(mIndex,beginChange);
            
            beginChange = !beginChange;
            NewMessage.sNewMessageUI.RepositionNow();
        }
        /// <summary>
        /// Collider centre y for the collapsed row. The expanded centre is offset from it.
        /// </summary>
        private float fCenterHeight = -28;

        /// <summary>
        /// Animation mode for Update: -1 means idle, 1 eases toward ChangeToValue, 2 eases toward
        /// mBgHeight.
        /// </summary>
        private int changeType = -1;

        private float ChangeToValue;
        private float ChangeFromValue;
        /// <summary>
        /// Each frame in an active mode, Lerp moves the background height by deltaTime*5 of the
        /// remaining gap. The mode returns to idle once the gap is within 0.1.
        /// </summary>
        private void Update()
        {
            if (changeType==1)
            {
                ChangeFromValue = Mathf.Lerp(ChangeFromValue, ChangeToValue, GameManager.GetDeltaTime() * 5);
                
                mBg.transform.localScale = new Vector3(mBg.transform.localScale.x, ChangeFromValue, mBg.transform.localScale.z);

                if (Mathf.Abs(ChangeToValue - ChangeFromValue) <= 0.1)
                {
                    changeType = -1;
                }
            }
            else if (changeType==2)
            {
                ChangeFromValue = Mathf.Lerp(ChangeFromValue, mBgHeight, GameManager.GetDeltaTime() * 5);

                mBg.transform.localScale = new Vector3(mBg.transform.localScale.x, ChangeFromValue, mBg.transform.localScale.z);
                if (Mathf.Abs(ChangeToValue - ChangeFromValue) <= 0.1)
                {
                    changeType = -1;
                }
            }
        }
        /// <summary>
        /// Collects the tweeners on mTween the first time it is called, then resets each of them.
        /// </summary>
        private void ResetAll()
        {
            if (mTweens == null)
            {
                mTweens = mTween.GetComponents<UITweener>();
            }
            for (int i = 0, imax = mTweens.Length; i < imax; ++i)
            {
                UITweener tw = mTweens[i];
                tw.Reset();
            }
        }

        /// <summary>
        /// Current background y scale, which is the row's collapsed or expanded height.
        /// </summary>
        public float GetLocalHeight()
        {
            return mBg.transform.localScale.y;
        }

        /// <summary>
        /// True while the row is expanded. Each OnClick flips it after handling the click.
        /// </summary>
        private bool beginChange = false;
        private UITweener[] mTweens;
    }
}
