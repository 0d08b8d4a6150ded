/*
 * Drives the chat screen. While the screen is active, UpdateUI dispatches GameManager messages on
 * their command number to show chat and notices, switch channels, check and send typed text, and
 * run the name popup's actions. Each shown message is a pooled item named "Content" plus a running
 * number. ShowChatMsg places it below earlier items by their summed height, scrolls the base panel
 * and its clip range past MaxShowCount lines, and sizes the clickable name. Show must run first,
 * since it caches the input, pool and panel references, then rebuilds the view from ChatMSGData's
 * history. Update trims that history to MaxMsgCount each frame and hides the item that fell out.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using JoyStick;
using JoyStick.Depot;
using JoyStick.Depot.Chat;
using TankUnity;

namespace TankUnity
{
public class OnChatMessageUpdate : MonoBehaviour, IUIUpdate
{
    /// <summary>
    /// Number of laid-out lines that fit before the base panel starts scrolling up with each new
    /// message.
    /// </summary>
    const int MaxShowCount = 15;
    /// <summary>
    /// Local y the base panel is reset to; ShowChatMsg subtracts it from the current y to get how
    /// far the panel has scrolled.
    /// </summary>
    private const float mBasePanleHeight = 207.8f;
    /// <summary>
    /// Clip-range centre y restored together with the panel position in ResetPanlePosition.
    /// </summary>
    private const float mBasePanleCenterHeight = -187f;
    /// <summary>
    /// Starting local y of every new item, before UpperMsgItem pushes it down.
    /// </summary>
    private const float cBasePanlePosY = -25f;
    private const string cDatingBG1 = "didating1";
    private const string cDatingBG2 = "didating2";
    private const string cSiliaoBG1 = "disiliao1";
    private const string cSiliaoBG2 = "disiliao2";
    private const string cJuntuanBG1 = "dijuntuan1";
    private const string cJuntuanBG2 = "dijuntuan2";
    const string colliderName1 = "PindaoButton";


	public GameObject mCenter;                  //主界面
    public GameObject m_ChannleObject;          //频道选择面板
    public GameObject m_ChannleButton;          //频道选择按钮
    public GameObject m_InputObject;            //输入框
    public UILabel m_InputLabel;              //输入框文本
    public GameObject m_UpPanle;              //弹出面板（私聊GM 邀请 追加好友 军团邀请）
    GameObject mGMObject;
    GameObject mZdYaoQingObject;
    GameObject mTZObject;
    public GameObject baseObject;           //底部面板
    BoxCollider m_BoxCollider;              //底部面板碰撞器
    /// <summary>
    /// Enables the per-frame trimming in Update. It is raised after a message is shown and cleared
    /// once the dropped item is found and hidden.
    /// </summary>
    bool isJudgeDelete = false;
    string curSelName = string.Empty;
    /// <summary>
    /// Display filter for ShowChatMsg: 0 shows every type, 1 shows types 1 and 2, and any other
    /// value shows only its own type. Only command 57 and the first Show change it.
    /// </summary>
    int curSelectIndex = 0;
    /// <summary>
    /// Channel used for sending and as the type of local notices. Command 70 changes it without
    /// touching curSelectIndex, so the sending channel and the shown tab can differ.
    /// </summary>
    int curSelectChannle = 0;
    /// <summary>
    /// Running number of shown messages, used for item names, collider names and the item to hide
    /// when trimming; only InitChatAllMsg resets it.
    /// </summary>
    int curMsgCount = 0;
    int curMsgTotalLines = 0;               //目前已经显示了多少行
    /// <summary>
    /// Summed height of the items laid out since the last rebuild; the next item is pushed down by
    /// this amount.
    /// </summary>
    float mITotalOffHeight = 0;
    string mInputContent = string.Empty;
    GameObjectPool m_TextMsgPool;
    /// <summary>
    /// Player picked through the name popup; commands 62 to 72 act on this record.
    /// </summary>
    NameInfo m_SelInfo = new NameInfo();
    UIInput mInput;
    public GameObject m_LeftBase;
    public static OnChatMessageUpdate mIns;
    bool mFirst = false;

    void Awake()
    {
        // Registers for UpdateUI calls and publishes this instance through mIns.
        GameManager.RegisterUIUpdateObserver(this);
        mIns = this;
    }

    public void Show()
    {
        if (mCenter)
        {
            mCenter.gameObject.SetActive(true); 
        }

        // One-time setup of the input, pool and panel references that UpdateUI and ShowChatMsg
        // use, so Show has to run before any message is displayed.
        if (!mFirst)
        {
            //把 TWExt界面与Frname 界面拉开距离 ，以防止有些层级和在外面的TW一起
            this.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -50);

            if (!mInput)
            {
                mInput = m_InputObject.GetComponent<UIInput>();
            }

            curSelectIndex = 0;
            if (string.IsNullOrEmpty(mInputContent))
            {
                // The hint text also marks an empty input: command 71 refuses a message equal to
                // it.
                mInputContent = Str.L("点击输入聊天内容");
            }
            mFirst = true;
            if (null == m_TextMsgPool)
            {
                m_TextMsgPool = PoolManager.Instance().GetPool(PoolIndex.ChatTextMsgItemPool);
            }

            ChatMSGData.basePanel = baseObject.transform.GetComponent<UIPanel>();
            ChatMSGData.baseOb = baseObject;
        }
        // Runs on every Show, so each reopening rebuilds all items from the stored history.
        InitChatAllMsg(curSelectChannle);
    }

    public void Hiden()
    {
        if (mCenter)
        {
            mCenter.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        GameManager.UnRegisterUIUpdateObserver(this);
        PoolManager.ReleaseSinglePool(12);
        mIns = null;
    }

	/// <summary>
	/// Sets the input's useLabelTextAtStart flag, fetching and caching the UIInput on first use.
	/// </summary>
	void ResetInput(bool bIsUse){
		if(!mInput){
			mInput = m_InputObject.GetComponent<UIInput>();
		}
		mInput.useLabelTextAtStart = bIsUse;
	}

    public void UpdateUI(MessageObject Msg)
    {
        // Messages are dropped while the chat view is hidden, until Show reactivates it. The
        // checks below are separate ifs on distinct mCmd values, so one branch runs per message,
        // and any return ends the whole call.
        if (!mCenter.gameObject.activeSelf)
        {
            return;
        }
        if (Msg.mType == 1002)
        {
            //收到一条聊天消息
            if (Msg.mCmd == 49)
            {
                PROTO_CHAT.TSM_CHAT sData = (PROTO_CHAT.TSM_CHAT)Msg.mObj;
                ChatMsg mData;
                mData.isTips = false;
                // Records the number this message will be shown under; AddLabelLink passes it to
                // the name-click handler.
                mData.m_IndexId = curMsgCount;
                mData.serverData = sData;

                //向Message 添加Label跟 Link
                ShowChatMsg(mData);
                isJudgeDelete = true;

                ChatMSGData.curSelectChannle = curSelectChannle;
                // When the local player's own public message comes back, the input returns to the
                // hint text and the label flag is cleared.
                if (mData.serverData.Type == 0 && mData.serverData.Name == TankNetDataHolder.sPlayer.Name)
                {
                    if (m_InputLabel)
                    {
                        m_InputLabel.text = mInputContent;
                        ResetInput(false);
                    }
                }
                else if (mData.serverData.Type == 2 )
                {
                    if (m_InputLabel && GetStrIndex(m_InputLabel.text) != -1)
                    {
                        string strValue = m_InputLabel.text;
                        // For private chat keeps the "Name:" prefix so the next private message
                        // goes to the same player; a label without a colon (the hint, a line
                        // without a name) holds no name and is left as it is.
                        int index = GetStrIndex(strValue);
                        string strName = strValue.Substring(0, index);
                        m_InputLabel.text = strName + ":";
						ResetInput(true);
                    }
                }
                else if (mData.serverData.Type == 3)
                {
                    // Legion messages also restore the hint but leave the input flag unchanged.
                    if (m_InputLabel)
                    {
                        m_InputLabel.text = mInputContent;
                    }
                }
            }

            //收到一条系统提示消息
            if (Msg.mCmd == 51)
            {
                string msg = Msg.mObj.ToString();
                // SetSysMsgShow also stores the notice in ChatMSGData, so it reappears on rebuild;
                // it takes the sending channel as its type.
                ChatMsg mData = SetSysMsgShow(msg, curSelectChannle);
                ShowChatMsg(mData);
                isJudgeDelete = true;
            }

            //收到批量系统提示消息
            if (Msg.mCmd == 55)
            {
                PROTO_CHAT.TSM_SYSMESSAGE sMsg = (PROTO_CHAT.TSM_SYSMESSAGE)Msg.mObj;
                // Batch notices are typed 4, so ShowChatMsg shows them on tab 0 or on a tab whose
                // index is 4.
                ChatMsg mData = SetSysMsgShow(sMsg.Text, 4);
                ShowChatMsg(mData);
                isJudgeDelete = true;
            }

            //点击场景界面吧聊天界面叉掉
            if (Msg.mCmd == 56)
            {
                SetPopPanleVisible();
                ResetInput(false);
				PanelUIController.GetUI().ClosePanelUI(PanelUI.ChatPanelUI_35, true);
            }

            //切换显示的频道页面
            if (Msg.mCmd == 57)
            {
                SetPopPanleVisible();
                // Changes both the display filter and the sending channel, then rebuilds the view
                // for the new tab.
                curSelectIndex = (int)Msg.mObj;
                curSelectChannle = curSelectIndex;
                ChatMSGData.curSelectChannle = curSelectChannle;
                SetChannleButtonBG((int)Msg.mObj);
                InitChatAllMsg((int)Msg.mObj);
            }

            //聊天输入得到的回应
            if (Msg.mCmd == 71)
            {
                SetPopPanleVisible();
                string sMsg = Msg.mObj.ToString().Trim();
                // Checked on the trimmed text before character filtering; a refused message only
                // produces a local notice.
                if(!WordChecker.CanSend(sMsg))
                {
                    ChatMsg mData1 = SetSysMsgShow(Str.L("请不要发送重复消息"), curSelectChannle);
                    ShowChatMsg(mData1);
                    isJudgeDelete = true; return;
                }
                //For CharacterFilter Chat String.
                sMsg = GameUtil.CharacterFilter(sMsg);

                //如果发送的是初始化的内容，则提示报错
                if (sMsg == mInputContent || string.IsNullOrEmpty(sMsg))
                {
                    // The comparison runs after CharacterFilter, so input that filters down to the
                    // hint or to nothing is refused and the input is reset.
                    ChatMsg mData1 = SetSysMsgShow(Str.L("发送消息不能为空"), curSelectChannle);
                    ShowChatMsg(mData1);
                    isJudgeDelete = true;
                    m_InputLabel.text = mInputContent;
                    return;
                } 

                switch (curSelectChannle)
                {
                    case 0:
                        PROTO_CHAT.TCM_CHAT_PUBLIC chatPublic = new PROTO_CHAT.TCM_CHAT_PUBLIC();
                        // Text is passed through TrieFilter, replacing matches with '*', before it
                        // is sent on the chat protocol.
                        chatPublic.Text = TrieFilter.Instance().Replace(sMsg, '*');

                        MessageObject msgObj = new MessageObject();
                        msgObj.mType = (int)PROTO_PTC.chat_svr_proto;
                        msgObj.mCmd = (int)PROTO_CHAT.CMSG_CHAT.Value;
                        msgObj.mObj = chatPublic;
                        GameManager.SendMessage(SendType.Send_Depot, msgObj);
                        break;
                    case 1:
                        // Private chat needs "name:text"; an ASCII colon is looked for first, then
                        // a full-width one. "Tom:hi" gives index 3, name "Tom" and text "hi",
                        // while "Tom:" leaves empty text and is refused below.
                        int index = GetStrIndex(sMsg);
                        if (index == -1)
                        {
                            ChatMsg mData1 = SetSysMsgShow(Str.L("请输入正确的私聊格式，例如 玩家名字：欢迎来到3D坦克争霸！"), curSelectChannle);
                            ShowChatMsg(mData1);
                            isJudgeDelete = true;
                            return;
                        }
                        string Name = sMsg.Substring(0, index);
                        string strMsg = sMsg.Substring(index + 1, sMsg.Length - index - 1);

                        if (strMsg == string.Empty)
                        {
                            ChatMsg mData1 = SetSysMsgShow(Str.L("发送消息不能为空"), curSelectChannle);
                            ShowChatMsg(mData1);
                            isJudgeDelete = true;
                            return;
                        }

                        PROTO_CHAT.TCM_CHAT_PRIVATE_NAME chatPrivate = new PROTO_CHAT.TCM_CHAT_PRIVATE_NAME();
                        chatPrivate.Name = TrieFilter.Instance().Replace (Name, '*');
                        chatPrivate.Text = TrieFilter.Instance().Replace(strMsg, '*');

                        MessageObject msgObj1 = new MessageObject();
                        msgObj1.mType = (int)PROTO_PTC.chat_svr_proto;
                        msgObj1.mCmd = (int)PROTO_CHAT.CMSG_CHAT_PRIVATE_NAME.Value;
                        msgObj1.mObj = chatPrivate;
                        GameManager.SendMessage(SendType.Send_Depot, msgObj1);

                        // The last private recipient is kept both here and in the shared
                        // ChatMSGData field.
                        curSelName = Name;
                        ChatMSGData.curSelName = Name;
                        break;

                    case 3:

                        // Legion chat only shows a notice; channel 2 and any other value fall to
                        // default and send nothing.
                        ChatMsg mData10 = SetSysMsgShow(Str.L("对不起,军团功能尚未开放,请耐心等候!"), curSelectChannle);
                        ShowChatMsg(mData10);
                        isJudgeDelete = true;
                        m_UpPanle.SetActive(false);
                        break;

                    default:
                        break;
                }
            }

            //频道选择按钮
            if (Msg.mCmd == 59)
            {
                if (m_ChannleObject)
                {
                    m_ChannleObject.SetActive(!m_ChannleObject.activeSelf);
                }
            }

           
            //具体 频道选择按钮标题
            if (Msg.mCmd == 70)
            {
                // Only the sending channel and the button art change; the shown tab stays as it
                // was.
                curSelectChannle = (int)Msg.mObj;
                SetChannleButtonBG((int)Msg.mObj);
                if (m_ChannleObject)
                {
                    m_ChannleObject.SetActive(false);
                }
            }

            //消息弹出选择 面板
            if (Msg.mCmd == 60)
            {
                // For the two listed room code versions the popup does not open at all.
                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
                    return;
                
                if (m_UpPanle)
                {
                    // The popup toggles, so a second click closes it, but m_SelInfo is still
                    // replaced below.
                    m_UpPanle.SetActive(!m_UpPanle.activeSelf);

                    if (!mGMObject)
                    {
                        mGMObject = m_UpPanle.transform.FindChild("GM").gameObject;
                    }

                    if (mGMObject)
                    {
                        // The GM child is shown only while TrieFilter.bAdministrator is set.
                        mGMObject.SetActive(TrieFilter.bAdministrator);
					}



                    m_SelInfo = (NameInfo)Msg.mObj;

                    if (!mZdYaoQingObject)
                    {
                        mZdYaoQingObject = m_UpPanle.transform.FindChild("4ZDYaoqingButton").gameObject;
                    }
                    // The invite button's visibility follows TeamPanelController.CheckIsCamp for
                    // the local player.
                    mZdYaoQingObject.SetActive(TeamPanelController.CheckIsCamp(TankNetDataHolder.sPlayer.SummonerID));


                    // With JSHub.sEnableJs set the popup is centred; otherwise it sits beside the
                    // clicked object, 0.3 right and 0.05 down in world units, keeping its own z.
                    if (JSHub.sEnableJs)
                    {
                        m_UpPanle.transform.localPosition = new Vector3(0f, 0f, -20f);
                    }
                    else
                    {
                        Vector3 wpos = UICamera.selectedObject.transform.position;
                        wpos.x += 0.3f;
                        wpos.y -= 0.05f;
                        wpos.z = m_UpPanle.transform.position.z;
                        m_UpPanle.transform.position = wpos;
                    }
                }

            }

            //弹出面板：私聊
            if (Msg.mCmd == 62)
            {
                // On the listed room code versions, private chat, adding friends and corps invites
                // only show a not-open notice.
                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
                {
                    DepotMessage.SendGameMessage((int)GAMEPTC.UI_VALUE.UI_MSITSELECT, Str.L("此功能暂未开放"));
                    return;
                }

                // Friends get the social panel opened directly; for anyone else a request goes to
                // the room server. The chat view is hidden in both cases.
                if (TankNetDataHolder.CheckIsInFriendList(m_SelInfo.uId))
                {//判断是否在好友中
                    Hiden();
                    SocialUIPanel.mIns.Show(m_SelInfo.uId);
                }
                else
                {
                    //需要改变状态
                    Hiden();
                    PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT pData = new PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT();
                    pData.szID = m_SelInfo.uId;
                    DepotMessage.SendRoomMessage((int)PROTO_ROOM.Message_mode35.CMSG_ADD_FRIEND_ONLYBY_ID.Value, (int)JoyStick.PROTO_PTC.room_svr_proto, pData);
                }
                m_UpPanle.SetActive(false);
            }
            //鼠标点击聊天名称得到的回应
            if (Msg.mCmd == 61)
            {
                ChatMsg mData = SetSysMsgShow(Str.L("对不起,军团功能尚未开放,请耐心等候!"), curSelectChannle);
                ShowChatMsg(mData);
                isJudgeDelete = true;
                m_UpPanle.SetActive(false);
            }


            //弹出面板 挑战

            if (Msg.mCmd == 72)
            {
                RoomUIPanel.SendChallengeStartMsg(m_SelInfo.uId);
                m_UpPanle.SetActive(false);
            }
            //弹出面板：追加好友
            if (Msg.mCmd == 64)
            {
                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
                {
                    DepotMessage.SendGameMessage((int)GAMEPTC.UI_VALUE.UI_MSITSELECT, Str.L("此功能暂未开放"));
                    return;
                }

                // The current relation picks the request. None sends an append, and friend only
                // shows a tip with X replaced by the name. Blacklist moves the entry to friends;
                // any other relation asks for confirmation before the same move.
                uint mRelation = TankNetDataHolder.GetSocialRelationType(m_SelInfo.uId);//查询一下是否是好友
                //如果要添加为好友，第一先让服务器检测是否已经添加过该玩家
                if (mRelation == (uint)GameSocialRelation.SGSR_NONE)
                {
                    PROTO_FRIEND.TCM_FRIEND_APPEND pData = new PROTO_FRIEND.TCM_FRIEND_APPEND();
                    pData.szID = m_SelInfo.uId;
                    pData.eType = (uint)GameSocialRelation.SGSR_FRIEND;
                    DepotMessage.SendRoomMessage((int)PROTO_ROOM.Message_mode35.CMSG_FRIENDLIST_APPEND.Value, (int)JoyStick.PROTO_PTC.room_svr_proto, pData);
                } //如果玩家已经是好友
                else if (mRelation == (uint)GameSocialRelation.SGSR_FRIEND)
                {
                    string strTips = Str.L("你与X已经是好友关系");
                    strTips = strTips.Replace("X", m_SelInfo.name);
                    DepotMessage.SendGameMessage((int)GAMEPTC.UI_VALUE.UI_MSITSELECT, strTips);
                }   //如果已经是黑名单了：取消黑名单，加为好友
                else if (mRelation == (uint)GameSocialRelation.SGSR_BLACKLIST)
                {
                    PROTO_FRIEND.TCM_FRIEND_MOVE pData = new PROTO_FRIEND.TCM_FRIEND_MOVE();
                    pData.szID = m_SelInfo.uId;
                    pData.eType = (uint)GameSocialRelation.SGSR_FRIEND;
                    DepotMessage.SendRoomMessage((int)PROTO_ROOM.Message_mode35.CMSG_FRIENDLIST_MOVE.Value, (int)JoyStick.PROTO_PTC.room_svr_proto, pData);
                }
                else
                {
                    PROTO_FRIEND.TCM_FRIEND_MOVE pData = new PROTO_FRIEND.TCM_FRIEND_MOVE();
                    pData.szID = m_SelInfo.uId;
                    pData.eType = (uint)GameSocialRelation.SGSR_FRIEND;
                    string str = Str.L("是否取消屏蔽并加为好友");
                    DepotMessage.ShowSecondConfirm(str, (int)PROTO_ROOM.Message_mode35.CMSG_FRIENDLIST_MOVE.Value, (int)JoyStick.PROTO_PTC.room_svr_proto, pData);
                }
                m_UpPanle.SetActive(false);
            }

            //邀请 加入军团
            if (Msg.mCmd == 65)
            {
                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
                {
                    DepotMessage.SendGameMessage((int)GAMEPTC.UI_VALUE.UI_MSITSELECT, Str.L("此功能暂未开放"));
                    return;
                }

                // 下面爲命令邀請玩家到COPRS 營地
                PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_ADD msgData = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_ADD();
                msgData.id = m_SelInfo.uId;
                MessageObject msgObj = new MessageObject();
                msgObj.mCmd = (int)PROTO_CORPS.CMSG_CORPS_COMMOND_MEMBER_ADD.Value;
                // Sent on the corps protocol, unlike the friend requests above, which go to the
                // room server.
                msgObj.mType = (int)PROTO_PTC.corps_proto;
                msgObj.mObj = msgData;
                GameManager.SendMessage(SendType.Send_Depot, msgObj);
                m_UpPanle.SetActive(false);

            }

            //弹出面板：挑战
            if (Msg.mCmd == 66)
            {
                PanelUIController.GetUI().ClosePanelUI(PanelUI.ChatPanelUI_35, true);
                PROTO_TANK.TCltTankInfo tankData = TankNetDataHolder.GetCurTankInfo();
                // The challenge is sent only when current tank info exists; the chat panel is
                // closed either way.
                if (tankData != null)
                {
                    InvitationFightManager.SendChallengeStart(m_SelInfo.uId, tankData.Id, 0);
                }
                m_UpPanle.SetActive(false);
            }

            //弹出面板：禁言
            if (Msg.mCmd == 67)
            {
                // Commands 67 to 69 only prefill the input with "@", the localized command word, a
                // space and the selected name; nothing is sent here.
                mInput.text = "@" + Str.L("禁言") + " " + m_SelInfo.name;

                m_UpPanle.SetActive(false);
            }

            //弹出面板：封号
            if (Msg.mCmd == 68)
            {
                mInput.text = "@" + Str.L("封号") + " " + m_SelInfo.name;
                m_UpPanle.SetActive(false);
            }

            //弹出面板：踢人
            if (Msg.mCmd == 69)
            {
                mInput.text = "@" + Str.L("踢人") + " " + m_SelInfo.name;
                m_UpPanle.SetActive(false);
            }

            //打开社交面板
            if (Msg.mCmd == 63)
            {
                PanelUIController.GetUI().ClosePanelUI(PanelUI.ChatPanelUI_35, true);
                // Opens the social panel with the text form of mObj.
                SocialUIPanel.mIns.Show(Msg.mObj.ToString());
            }

        }
    }

    void Update()
    {
        // Does work only while isJudgeDelete is set.
        DeleteChatMsgByCount();
    }

    //初始化所有的聊天数据信息
    void InitChatAllMsg(int type)
    {
        // Counters, offset and panel position are reset first so the replay lays items out from
        // the top; trimming stays off until the replay is finished.
        curMsgTotalLines = 0;
        curMsgCount = 0;
        mITotalOffHeight = 0;
        isJudgeDelete = false;
        ResetPanlePosition();
        // NPut receives the number of stored messages whose type equals the channel. Every stored
        // message is then replayed, and ShowChatMsg decides which ones appear.
        m_TextMsgPool.NPut(GetMsgListCountByType(ChatMSGData.m_ChatAllMsgList,type));
        foreach (var item in ChatMSGData.m_ChatAllMsgList)
        {
                ShowChatMsg(item);
        }
        isJudgeDelete = true;
    }

    int GetMsgListCountByType(Queue<ChatMsg> tList,int type)
    {
        int mIUsableTotalCount = 0;
        foreach (var item in tList)
        {
            if (item.serverData.Type == type)
            {
                mIUsableTotalCount++;
            }
        }
        return mIUsableTotalCount;
    }

    //删除聊天中的内容，只取最新的50条聊天记录
    void DeleteChatMsgByCount()
    {
        if (!isJudgeDelete)
        {
            return;
        }
        // At most one entry is dropped per frame. The item to hide is named from curMsgCount, so
        // with 60 shown messages Content9 is hidden. If that item is not found, isJudgeDelete
        // stays set and later frames keep dropping entries while the queue holds more than 50.
        if (ChatMSGData.m_ChatAllMsgList.Count > ChatMSGData.MaxMsgCount)
        {

            ChatMSGData.m_ChatAllMsgList.Dequeue();
            string objectName = "Content" + (curMsgCount - ChatMSGData.MaxMsgCount - 1);

            Transform t_TFrm = baseObject.transform.FindChild(objectName);
            if (t_TFrm)
            {
                t_TFrm.gameObject.SetActive(false);
                isJudgeDelete = false;
            }
        }
    }

    void ShowChatMsg(ChatMsg data)
    {
        // Tab 1 also takes type 2, so both private types appear together. A filtered-out message
        // leaves curMsgCount unchanged.
        if (curSelectIndex == 0 || curSelectIndex == data.serverData.Type || (curSelectIndex == 1 && data.serverData.Type == 2))
        {
            GameObject msgObject = m_TextMsgPool.NPop("ui/Chat_ui/Content",50);
            if (msgObject)
            {
                msgObject.transform.parent = baseObject.transform;
                msgObject.transform.localPosition = new Vector3(0, cBasePanlePosY, -1);
                msgObject.transform.localScale = new Vector3(1, 1, 1);
                // UpperMsgItem and DeleteChatMsgByCount find this item later by this name.
                msgObject.name = "Content" + curMsgCount;

                //默认一条聊天内容占用一行

                ChatItem t_ChatObj = msgObject.GetComponent<ChatItem>();
                Vector2 msgNum = new Vector2();
                
                if (t_ChatObj)
                {
                     // Init returns the message size, whose y is the line count. Without a
                     // ChatItem the size stays zero and the item takes no height.
                     msgNum = t_ChatObj.Init(data, curMsgCount);
                }
                //获取总共有多少行 
                curMsgTotalLines += Mathf.FloorToInt( msgNum.y);
                //控制每条当前消息下面的消息往上提
                UpperMsgItem(msgObject.name, Mathf.FloorToInt( msgNum.y),baseObject);
                // Runs before curMsgCount is incremented, so the collider name it looks for
                // matches this item's number.
                AddLabelLink(data, curMsgTotalLines, msgObject , ChatMSGData.mTextNameSize.x);
                //开始控制 聊天消息区域
                if (curMsgTotalLines > MaxShowCount)
                {
                    // Once the view scrolls, the item is given how far the base panel has moved
                    // above its reset height.
                    float deposMsgHeight = baseObject.transform.localPosition.y - mBasePanleHeight;
                    t_ChatObj.SetUpAndDownPos1(deposMsgHeight, Mathf.FloorToInt(msgNum.y));
                }
                else
                {
					t_ChatObj.SetUpAndDownPos(Mathf.FloorToInt(msgNum.y));
                }
            }

            // Counted even when the pool returns no object, so names keep following message order.
            curMsgCount++;
            //UIScrollView的clipping为SoftBorder时需要重设置
            if (null != GhatPanel.mGhatPanel)
            {
                if (null != UpPanle.mUpPanle)
                {
                    if (UpPanle.mUpPanle.mUpPanelControl == false)
                    {
                        GhatPanel.mGhatPanel.OnLostFocus();
                        GhatPanel.mGhatPanel.OnFocus();
                    }

                }
                else
                {
                    GhatPanel.mGhatPanel.OnLostFocus();
                    GhatPanel.mGhatPanel.OnFocus();
                }
            }
        }
    }

    //重制底部面板的位置信息
    void ResetPanlePosition()
    {
        //重置面板的位置信息
        GameObject mFrameObject = baseObject.transform.gameObject;
        // The position and the clip centre are reset together because UpperMsgItem moves them in
        // opposite directions; resetting only one would shift the visible area.
        Vector3 mPosValue = mFrameObject.transform.localPosition;
        mPosValue.y = mBasePanleHeight;
        mFrameObject.transform.localPosition = mPosValue;

        //获取Panle的剪切框
        UIPanel mPanle = mFrameObject.GetComponent<UIPanel>();
        if (mPanle)
        {
            Vector4 mVec4 = mPanle.clipRange;
            mVec4.y = mBasePanleCenterHeight;
            mPanle.clipRange = mVec4;
        }
    }

    //频道选择按钮背景图替换
    void SetChannleButtonBG(int index)
    {
        if (m_ChannleButton)
        {
            UIImageButton LeftButton = m_ChannleButton.GetComponent<UIImageButton>();
            UISprite mBgSprite = m_ChannleButton.transform.FindChild("Background").GetComponent<UISprite>();
            if (LeftButton)
            {
                string normalValue = string.Empty;
                string selectValue = string.Empty;
                // Types 0, 1 and 3 have their own art; any other index sets empty sprite names.
                switch (index)
                {
                    case 0:
                        normalValue = cDatingBG1;
                        selectValue = cDatingBG2;
                        break;
                    case 3:
                        normalValue = cJuntuanBG1;
                        selectValue = cJuntuanBG2;
                        break;
                    case 1:
                        normalValue = cSiliaoBG1;
                        selectValue = cSiliaoBG2;
                        break;
                    default:
                        break;
                }
                mBgSprite.spriteName = normalValue;
                LeftButton.normalSprite = normalValue;
                LeftButton.hoverSprite = selectValue;
                LeftButton.pressedSprite = selectValue;
                LeftButton.disabledSprite = normalValue;
            }
        }
    }

    void AddLabelLink(ChatMsg data, float heightIndex, GameObject t_Object, float Width)
    {
        // The collider child is looked up by 10000 plus curMsgCount. The click handler then
        // receives the message's index, name and Id.
        GameObject myCollider = t_Object.transform.FindChild("TextCollider" + (10000 + curMsgCount)).gameObject;
        if (myCollider)
        {
            OnClickChatName clickChatName = myCollider.GetComponent<OnClickChatName>();
            if (clickChatName)
            {
                clickChatName.mInfo.index = data.m_IndexId;
                clickChatName.mInfo.name = data.serverData.Name;
                clickChatName.mInfo.uId = data.serverData.Id;
            }
            BoxCollider mBoxClider = myCollider.GetComponent<BoxCollider>();

            //关闭自己消息的名字事件处理
            if (data.serverData.Name == TankNetDataHolder.sPlayer.Name)
            {
                // For the local player's own messages the collider is no longer a trigger and
                // shrinks to a 1-unit cube away from the name.
                mBoxClider.isTrigger = false;
                mBoxClider.size = new Vector3(1, 1, 1);
                mBoxClider.center = new Vector3(1, 1, 1);
            }
            else
            {
                //此处是调整响应范围为当前发消息的名字响应，而不是整条消息
                mBoxClider.isTrigger = true;
				float iBeignIndex = 2.4f;
                // The area covers only the name: Width characters wide, one line high, starting
                // 2.4 cells in. Width 4 gives size x 72 and centre x 2.4*18 + 36 = 79.2, with
                // centre y 9.
                mBoxClider.size = new Vector3(Width * ChatMSGData.cFontX, ChatMSGData.cFontY, 1);
                mBoxClider.center = new Vector3(iBeignIndex * ChatMSGData.cFontX + mBoxClider.size.x / 2, mBoxClider.size.y / 2, 0);

            }
        }
    }




    //上方消息项目上移
    void UpperMsgItem(string name, int count, GameObject t_Object)
    {
        // Only an active child with the given name is moved, and it moves down by the height of
        // all earlier items.
        for (int i = 0; i < t_Object.transform.childCount; i++)
        {
            Transform t_Form = t_Object.transform.GetChild(i);
            if (t_Form)
            {
                if (t_Form.gameObject.activeSelf && t_Form.name == name)
                {
                    t_Form.localPosition = new Vector3(t_Form.localPosition.x, t_Form.localPosition.y - mITotalOffHeight, 0);
                    break;
                }
            }
        }
        //聊天界面随着新的消息提示上移
        if (curMsgTotalLines > MaxShowCount)
        {
            // The scroll covers only the lines over the visible count, at most this message's
            // whole line count.
            int curMsgLines = Math.Min(count, curMsgTotalLines - MaxShowCount);

            //FrameBase上移
            GameObject mFrameObject = baseObject.transform.gameObject;
            Vector3 mPosValue = mFrameObject.transform.localPosition;
            // The panel moves up and the clip centre down by the same amount, keeping the window
            // over the newest lines. From 14 lines, a 3-line message gives 17 in total and
            // curMsgLines = min(3, 2) = 2. The move is then 18*2 + 6*1 + 6 = 48.
            mPosValue.y += (ChatMSGData.cFontY * curMsgLines + ChatMSGData.cFongJianGe * (curMsgLines - 1) + ChatMSGData.cJianGe);
            mFrameObject.transform.localPosition = mPosValue;

            UIPanel mPanle = mFrameObject.GetComponent<UIPanel>();
            if (mPanle)
            {
                Vector4 mVec4 = mPanle.clipRange;
                mVec4.y -= (ChatMSGData.cFontY * curMsgLines + ChatMSGData.cFongJianGe * (curMsgLines - 1) + ChatMSGData.cJianGe);
                mPanle.clipRange = mVec4;
            }
        }
        // Added after placing, so an item's own height only pushes later items. A 3-line message
        // adds 18*3 + 6*2 + 6 = 72, and a zero-line item adds 0.
        mITotalOffHeight += (ChatMSGData.cFontY * count + ChatMSGData.cFongJianGe * (count - 1) + ChatMSGData.cJianGe);
    }

    //选中变高亮
    void SetHaveSelectYeMian(int yemianIndex)
    {
        // Calls SetisChecked through SendMessage on the tab object for the channel; channels other
        // than 0, 1 and 3 have no tab here.
        GameObject selectControl = null;
        switch (yemianIndex)
        {
            //表示大厅
            case 0:
                selectControl = m_LeftBase.transform.FindChild("DatingTab").gameObject;
                break;
            //表示军团
            case 3:
                selectControl = m_LeftBase.transform.FindChild("JuntuanTab").gameObject;
                break;
            //表示私聊
            case 1:
                selectControl = m_LeftBase.transform.FindChild("SiliaoTab").gameObject;
                break;
          
            default:
                break;
        }
        if (selectControl)
        {
            selectControl.SendMessage("SetisChecked", true);
        }
    }


    #region  弹出面板的隐藏

    /// <summary>
    /// Called before most popup and channel commands so neither panel stays open.
    /// </summary>
    void SetPopPanleVisible()
    {
        if (m_UpPanle && m_UpPanle.activeSelf)
        {
            m_UpPanle.SetActive(false);
        }

        if (m_ChannleObject && m_ChannleObject.activeSelf)
        {
            m_ChannleObject.SetActive(false);
        }
    }
    #endregion

    #region 字符串截取数据

    int GetStrIndex(string str)
    {
        // An ASCII colon wins even when a full-width one comes first: "A：b:c" returns 3.
        int index = str.IndexOf(":");
        if (index == -1)
        {
            index = str.IndexOf("：");
        }
        return index;
    }

    string GetStrName(string str)
    {
        // Without a colon the whole string counts as the name.
        if (GetStrIndex(str) == -1)
        {
            return str;
        }
        return str.Substring(0, GetStrIndex(str));
    }

    string GetStrMsg(string str)
    {
        int index = GetStrIndex(str);
        // With no colon the index is -1, so the whole string is returned.
        return str.Substring(index + 1, str.Length - index - 1);
    }

    #endregion

    #region 玩家自定义提示信息发送接口

    /// <summary>
    /// Builds a tip with empty Id and Name, numbered with curMsgCount. It is stored in ChatMSGData
    /// so it enters the history and is replayed on rebuild; the caller shows the returned copy.
    /// </summary>
    ChatMsg SetSysMsgShow(string msg, int type)
    {
        ChatMsg mData;
        mData.m_IndexId = curMsgCount;
        mData.isTips = true;
        PROTO_CHAT.TSM_CHAT tData = new PROTO_CHAT.TSM_CHAT();

        tData.Id = string.Empty;
        tData.Name = string.Empty;
        tData.Type = Convert.ToUInt32(type);
        tData.Vip = 0;
        tData.Text = msg;
        mData.serverData = tData;

        ChatMSGData.AddMsg(mData.serverData, true);
        return mData;
    }
    #endregion

}
}
