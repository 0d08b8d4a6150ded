/*
 * Renders one row of the chat list and clips it as the shared chat panel scrolls. Init lays out
 * the labels for the message type and VIP level, then sizes this row's own UIPanel clip to its
 * wrapped line count and returns the text's relative size. Once the caller has placed the row,
 * SetUpAndDownPos or SetUpAndDownPos1 derives scroll thresholds from ChatMSGData.basePanel and
 * turns on checking. From then on, Update shifts the row's clip each frame so a row at the edge of
 * the view is partly cut off. Init clears BeginCheck, so a reused row stops tracking until its
 * thresholds are set again.
 */
using UnityEngine;

namespace TankUnity
{
    public class ChatItem : MonoBehaviour
    {
        /// <summary>
        /// Wrap widths: width1 for the full-width text label used by tips, system and count
        /// messages, width2 for mTextInfo, which starts after the title.
        /// </summary>
        const int width1 = 790;
        const int width2 = 730;

        /// <summary>
        /// This row's own panel; Init and UpdatePos rewrite its clipRange y and w.
        /// </summary>
        UIPanel mPanle;
        UIDraggablePanel mDraggblePanle;
        UILabel text;
        UILabel mTextInfo;
        UILabel textName;
        UISprite msgLeft;
        UISprite msgRight;
        BoxCollider box;
        /// <summary>
        /// Object of the row's collider, renamed per index in Init.
        /// </summary>
        GameObject t_ColliderObject;

        //跟随GScroll滑动调整可见范围
        bool BeginCheck = false;
        /// <summary>
        /// Base-panel clip y values at which this row starts being cut at the top or bottom,
        /// computed by SetUpAndDownPos.
        /// </summary>
        float mUpOffset = 0;//偏移
        float mDownOffset = 0;
        /// <summary>
        /// Base-panel clip y read on the latest Update.
        /// </summary>
        float m_CenterHigh = 0;

        /// <summary>
        /// This row's clip y when the thresholds were set; UpdatePos returns to it when the row is
        /// fully inside the view.
        /// </summary>
        float mDefaultOffset = 0;
        /// <summary>
        /// Clip height set by Init (32 per wrapped row); it is the width of each edge band.
        /// </summary>
        float m_baseBGHigh = 0;

        /// <summary>
        /// clipRange is a Vector4 struct, so edits are made on this copy and assigned back.
        /// </summary>
        Vector4 m_temp = default(Vector4);

        /// <summary>
        /// Caches children by name; if any named child is missing, the GetComponent call on the
        /// null result throws.
        /// </summary>
        void Awake()
        {
            mPanle = transform.GetComponent<UIPanel>();
            mDraggblePanle = transform.GetComponent<UIDraggablePanel>();

            text = transform.FindChild("Msg").GetComponent<UILabel>();
            mTextInfo = transform.FindChild("MsgInfo").GetComponent<UILabel>();
            textName = transform.FindChild("MsgName").GetComponent<UILabel>();
            msgLeft = transform.FindChild("MsgLeftBG").GetComponent<UISprite>();
            msgRight = transform.FindChild("MsgRightBG").GetComponent<UISprite>();
            box = transform.FindChild("TextCollider").GetComponent<BoxCollider>();
        }
        void Start()
        {

        }
        void Update()
        {
            // Runs every frame, but does nothing until thresholds are set.
            UpdatePos();
        }
        void UpdatePos()
        {
            // Set by SetUpAndDownPos and cleared by Init, so a reused row keeps no stale
            // thresholds.
            if (!(BeginCheck))
            {
                return;
            }

            if (!(ChatMSGData.basePanel))
            {
                return;
            }

            // Base panel clip y is compared against the thresholds to place this row's clip.
            m_CenterHigh = ChatMSGData.basePanel.clipRange.y;
            // Upper band: the clip moves by the same amount the base panel passes mUpOffset, e.g.
            // mUpOffset 100, default 9 and centre 80 give y = 9 + 80 - 100 = -11.
            if (m_CenterHigh > mUpOffset - m_baseBGHigh && m_CenterHigh < mUpOffset)//滚动到上部
            {
                m_temp = mPanle.clipRange;
                m_temp.y = mDefaultOffset + m_CenterHigh - mUpOffset;
                mPanle.clipRange = m_temp;
            }
            else if (m_CenterHigh > mDownOffset && m_CenterHigh < mDownOffset + m_baseBGHigh)//滚动到下部
            {
                // Lower band: y = default + centre - mDownOffset, e.g. mDownOffset -200 and centre
                // -180 give default + 20.
                m_temp = mPanle.clipRange;
                m_temp.y = mDefaultOffset + m_CenterHigh - mDownOffset;
                mPanle.clipRange = m_temp;
            }
            else if (m_CenterHigh <= mUpOffset - m_baseBGHigh)//滚动到上边界以外
            {
                // Scrolled past the upper band: the clip is moved a full row height below its
                // default, hiding the row.
                m_temp = mPanle.clipRange;
                m_temp.y = -(m_baseBGHigh + mDefaultOffset);
                mPanle.clipRange = m_temp;
            }
            else if (m_CenterHigh >= mDownOffset + m_baseBGHigh)//滚动到下边界以外
            {
                // Scrolled past the lower band: the clip is moved a full height plus 2 above its
                // default, hiding the row.
                m_temp = mPanle.clipRange;
                m_temp.y = mDefaultOffset + m_baseBGHigh + 2;
                mPanle.clipRange = m_temp;
            }
            else
            {
                // Between the bands the row is fully visible at its default clip.
                m_temp = mPanle.clipRange;
                m_temp.y = mDefaultOffset;
                mPanle.clipRange = m_temp;
            }
        }
        public void SetUpAndDownPos(int line)
        {
       
            mUpOffset = transform.localPosition.y
                + mTextInfo.transform.localPosition.y
                + ChatMSGData.basePanel.clipRange.y
                +m_baseBGHigh / 2 - 5 - (line - 1) * 13;
            mDownOffset = transform.localPosition.y
              + mTextInfo.transform.localPosition.y
              - ChatMSGData.basePanel.clipRange.y
               - m_baseBGHigh / 2 - 10 - (line - 1) * 13;
            BeginCheck = true;
            mDefaultOffset = mPanle.clipRange.y;
        }

        /// <summary>
        /// Same thresholds as SetUpAndDownPos, with offset added to mUpOffset and subtracted from
        /// mDownOffset, pushing the two bands apart by offset on each side.
        /// </summary>
        public void SetUpAndDownPos1(float offset, int line)
        {

            mUpOffset = transform.localPosition.y
                + mTextInfo.transform.localPosition.y
                + ChatMSGData.basePanel.clipRange.y
                + m_baseBGHigh / 2 - 5 + offset - (line - 1) * 13;
            mDownOffset = transform.localPosition.y
              + mTextInfo.transform.localPosition.y
              - ChatMSGData.basePanel.clipRange.y
               - m_baseBGHigh / 2 - 10 - offset - (line - 1) * 13;
            BeginCheck = true;
            mDefaultOffset = mPanle.clipRange.y;
        }
        /// <summary>
        /// Resets tracking, fills the row for data and returns the relative size of the label
        /// actually used, for the caller's layout; the collider is renamed from index, e.g. index 5
        /// gives "TextCollider10005".
        /// </summary>
        public Vector2 Init(ChatMsg data,int index)
        {
            BeginCheck = false;
            t_ColliderObject = box.gameObject;
          
            t_ColliderObject.gameObject.name = "TextCollider" + (10000 + index);

            textName.text = data.serverData.Name;
            // Name size is published for other chat code through ChatMSGData.
            ChatMSGData.mTextNameSize = textName.relativeSize;
            //行从池中取出重用，只有部分类型写 text，先清掉上一次的内容
            text.text = string.Empty;

            string vipText = string.Empty;
            // In the old room version the VIP badge sprites are left as they were.
            if (GlobalNetDataHolder.IsRoomOldVersion())
            {
                vipText = string.Empty;
            }
            else
            {
                if (data.serverData.Vip != 0)
                {
                    vipText = "[F4B620]"+Str.L("VIP")+"[-]";
                }
                else
                {
                    vipText = string.Empty;
                }
                // Ordinary messages of type 3 or below get a "cV"+Vip badge after the name. The x
                // position is begin index * 18 + name width * 18 - 17, e.g. 2 and 4 give 91. Other
                // messages hide both badges.
                if (data.serverData.Type <= 3 && !data.isTips)
                {
                    Vector3 curPos = Vector3.zero;
                    msgRight.gameObject.SetActive(data.serverData.Vip != 0);
                    msgRight.spriteName = "cV" + data.serverData.Vip;
                    msgRight.MakePixelPerfect();

                    curPos = Vector3.zero;
                    curPos.x = ChatMSGData.GetBeginIndex(data.serverData.Type) * 18 + textName.relativeSize.x * 18 - 17;
                    curPos.y = 10;
                    curPos.z = -1;
                    msgRight.transform.localPosition = curPos;
                }
                else
                {
                    msgLeft.gameObject.SetActive(false);
                    msgRight.gameObject.SetActive(false);
                }
            }
            // Wrapped row count; it stays 0 for a type not handled below, which gives a
            // zero-height clip.
            int tCol = 0;
            Vector2 size = new Vector2();
            switch (data.serverData.Type)
            {
                case (int)ChatMsgType.ALL://世界
                    {
                        if (data.isTips)
                        {
                            // Width is set to 0 so GetRow measures the unwrapped text against
                            // width1 at size 18; the wrap width is applied only afterwards.
                            text.lineWidth = 0;
                            text.text = "[FF0000]" + data.serverData.Text + "[-]";
                            mTextInfo.text = string.Empty;

                            tCol = text.GetRow(width1, 18);
                            text.lineWidth = width1;
                            size = text.relativeSize;
                        }
                        else
                        {
                            text.lineWidth = 0;
                            // The title goes on text, and mTextInfo is moved to start right after
                            // it: x = text x + title width * 18.
                            text.text = "[C4C4C4]" + ChatMSGData.TitleSet(data.serverData.Type);

                            Vector3 pos = mTextInfo.transform.localPosition;
                            pos.x = text.transform.localPosition.x + text.relativeSize.x * 18;
                            mTextInfo.transform.localPosition = pos;
                            // VIP tier picks the colour of the message body: 0-2 keep the name
                            // colour throughout, and higher pairs get their own tag; a tier above
                            // 15 leaves mTextInfo with whatever it held before.
                            switch (data.serverData.Vip)
                            {
                                case 0:
                                case 1:
                                case 2:
                                   
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":" + data.serverData.Text + "[-]";
                                    break;
                                case 3:
                                case 4:
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][AED95C]" + data.serverData.Text + "[-]";
                                    break;
                                case 5:
                                case 6:
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][9CCBD8]" + data.serverData.Text + "[-]";
                                    break;
                                case 7:
                                case 8:
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][B59BCB]" + data.serverData.Text + "[-]";
                                    break;
                                case 9:
                                case 10:
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][D2BC55]" + data.serverData.Text + "[-]";
                                    break;
                                case 11:
                                case 12:
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][C97272]" + data.serverData.Text + "[-]";
                                    break;
                                case 13:
                                case 14:
                                case 15:
                                    mTextInfo.text = ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + ChatMSGData.GetSapceNum(data.serverData.Vip) + ":[-][E1A875]" + data.serverData.Text + "[-]";
                                    break;
                                default:
                                    break;
                            }

                            // Same measure-then-wrap step as the tip branch, but on mTextInfo at
                            // width2.
                            mTextInfo.lineWidth = 0;
                            tCol = mTextInfo.GetRow(width2, 18);
                            mTextInfo.lineWidth = width2;
                            size = mTextInfo.relativeSize;
                        }
                        break;
                    }
                case (int)ChatMsgType.To_ME://对我说
                    {
                        if (data.isTips)
                        {
                            text.lineWidth = 0;
                            text.text ="[FF0000]" + data.serverData.Text + "[-]";
                            mTextInfo.text = string.Empty;

                            tCol = text.GetRow(width1, 18);
                            text.lineWidth = width1;

                            size = text.relativeSize;
                        }
                        else
                        {
                            // Incoming whisper: title, sender name and the localised "said to you"
                            // text in one blue string.
                            mTextInfo.text = "[60CDFF]" + ChatMSGData.TitleSet(data.serverData.Type) + string.Empty + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + data.serverData.Name + "[-]" + Str.L("对你说")+":" + data.serverData.Text + "[-]";
                            mTextInfo.lineWidth = 0;
                            tCol = mTextInfo.GetRow(width2, 18);
                            mTextInfo.lineWidth = width2;

                            size = mTextInfo.relativeSize;
                        }
                        break;
                    }
                case (int)ChatMsgType.Me_To://我对
                    {
                        if (data.isTips)
                        {
                            text.lineWidth = 0;
                           text.text = "[FF0000]" + data.serverData.Text + "[-]";
                            mTextInfo.text = string.Empty;

                            tCol = text.GetRow(width1, 18);
                            text.lineWidth = width1;

                            size = text.relativeSize;
                        }
                        else
                        {
                            // Outgoing whisper names ChatMSGData.curSelName as the target rather
                            // than anything in data.
                            mTextInfo.text = "[60CDFF]" + ChatMSGData.TitleSet(data.serverData.Type) + string.Empty + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + Str.L("你对") + " " + ChatMSGData.curSelName + "[-]" + ChatMSGData.GetSapceNum(data.serverData.Vip) + Str.L("说") + ":" + data.serverData.Text + "[-]";
                            mTextInfo.lineWidth = 0;
                            tCol = mTextInfo.GetRow(width2, 18);
                            mTextInfo.lineWidth = width2;

                            size = mTextInfo.relativeSize;
                        }
                        break;
                    }
                case (int)ChatMsgType.FRIEND://好友
                    {
                         if (data.isTips)
                        {
                            text.lineWidth = 0;
                            text.text = "[FF0000]" + data.serverData.Text + "[-]";
                            mTextInfo.text = string.Empty;

                            tCol = text.GetRow(width1, 18);
                            text.lineWidth = width1;

                            size = text.relativeSize;
                        }
                        else
                        {
                            // Friend lines also use curSelName, not data.serverData.Name.
                            mTextInfo.text ="[A8FF00]"+ ChatMSGData.TitleSet(data.serverData.Type) + string.Empty + ChatMSGData.GetRoleNameColor(data.serverData.Vip) + ChatMSGData.curSelName + "[-]" + ChatMSGData.GetSapceNum(data.serverData.Vip) + Str.L("说") + ": " + data.serverData.Text + "[-]";
                            mTextInfo.lineWidth = 0;
                            tCol = mTextInfo.GetRow(width2, 18);
                            mTextInfo.lineWidth = width2;
                            size = mTextInfo.relativeSize;
                        }
                        break;
                    }
                case (int)ChatMsgType.SYSTEM://系统
                    {
                        text.lineWidth = 0;
                        // System messages are red title plus text on the full-width label,
                        // whatever isTips says.
                        text.text = "[FF0000]" + ChatMSGData.TitleSet(data.serverData.Type) + string.Empty + data.serverData.Text + "[-]";
                        mTextInfo.text = string.Empty;
                        tCol = text.GetRow(width1, 18);
                        text.lineWidth = width1;

                        size = text.relativeSize;
                        break;
                    }
                    
                case (int)ChatMsgType.COUNTNOTICE:         //计数
                    {
                        text.lineWidth = 0;
                       // Count notices are plain red text on the full-width label.
                       text.text = "[FF0000]" + data.serverData.Text + "[-]";
                        mTextInfo.text = string.Empty;

                        tCol = text.GetRow(width1, 18);
                        text.lineWidth = width1;
                        size = text.relativeSize;
                        break;
                    }
            }


            //计算背景长度
            Vector4 bgWH = mPanle.clipRange;
            // Clip height is 32 per row and its y shifts 16 per extra row, e.g. tCol 3 gives y = 9
            // - 32 = -23 and w = 96, while tCol 1 gives y 9 and w 32.
            bgWH.y = 9 - (tCol - 1) * (32 / 2);
            bgWH.w = tCol * 32;
            mPanle.clipRange = bgWH;

            // Stored for SetUpAndDownPos and UpdatePos, which use it as half-height and band
            // width.
            m_baseBGHigh = bgWH.w;
            return size;
        }
    }
}
