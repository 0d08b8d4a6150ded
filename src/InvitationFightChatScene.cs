/// <summary>
/// 聊天页面
/// </summary>

using UnityEngine;
using System;
using TankUnity;
using PROTO_CORPS;
using PROTO_FRIEND;

using PROTO_CHALLENGE_ROOM;
using PROTO_USER_COMMON;

/// <summary>
/// Shows the room's chat log as a scrolling stack of pooled message rows and sends the player's
/// typed text. Server chat notices reach UpdateScene, which passes them through AddChatMsg to
/// ShowChatMsg. Each row is named Msg plus a running count and placed below the earlier rows by the
/// accumulated offset height. The SubPanel then scrolls up once the total line count passes the
/// visible limit. curMsgCount, curMsgTotalLines and mITotalOffHeight are shared layout state that
/// Reset and InitTeamChat zero together with the panel position. InitScene must run before the
/// other methods, since they use the transforms and pool it finds.
/// </summary>
public class InvitationFightChatScene : InvitationFightSceneBase
{
    /// <summary>
    /// Cap on stored chat entries. It is also passed to NPop and sets the gap in message indices
    /// that picks the row DeleteChatMsgByCount hides.
    /// </summary>
    private const int Max = 30;

    public const int ChatMaxWidth = 450;//聊天框最大宽度
    public const int ChatFont = 18;//聊天框字体大小

    private Transform transformCache = null;
    private GameObject gameObjectCache = null;

    private Transform sendBtnTransCache = null;
    private GameObject sendBtnObj = null;

    private Transform chatParentTransCache = null;
    private GameObject chatParentObj = null;
    private GameObjectPool chatMsgPool;

    private UILabel mInputText = null;

    private int curMsgCount = 0;//消息的当前条数
    private int curMsgTotalLines = 0;//消息的行数

    //聊天消息重排标题 
    private const float cBasePanlePosY = -20f;//Y坐标起始位置
    private const float mBasePanleHeight = 66.5f;//记录初始高度
    private const float mBasePanleCenterHeight = 0f;//定义中间高度值
    /// <summary>
    /// Height, in panel units, taken by all rows placed so far. Each new row is shifted down by
    /// this amount before it is counted, so rows stack downward from cBasePanlePosY.
    /// </summary>
    private float mITotalOffHeight = 0.0f;//记录偏移高度
    private const float cFongJianGe = 4f;
    private const float cJianGe = 4f;

    /// <summary>
    /// Compared with curMsgTotalLines, which counts text lines rather than messages, so scrolling
    /// starts once more than seven lines are shown.
    /// </summary>
    private int maxShowCount = 7;//可视区最大显示条数

    /// <summary>
    /// Arms DeleteChatMsgByCount for one trim. It is cleared while InitTeamChat replays the history
    /// and after each row is hidden.
    /// </summary>
    private bool isJudgeDelete = false;//是否进行判断删除最后一条聊天信息

    // 是否显示聊天记录
    private bool _isShowChatRecord = true;

    /// <summary>
    /// Read for its player count before sending; if still null it is looked up again when the send
    /// button is pressed.
    /// </summary>
    private InvitationFightMainScene _roomScene;

    public bool IsShowChatRecord
    {
        get { return _isShowChatRecord; }
        set { _isShowChatRecord = value; }
    }
    public InvitationFightChatScene()
    { }

    //初始化
    public override void InitScene()
    {
        transformCache = this.parentTransCache.FindChild("InvitationChat");
        if (transformCache != null)//聊天背景
        {
            gameObjectCache = transformCache.gameObject;
            sendBtnTransCache = transformCache.FindChild("SendButton");

            if (sendBtnTransCache != null)
            {
                sendBtnObj = sendBtnTransCache.gameObject;
            }

            // The press handler is attached only if the button has none yet, so running InitScene
            // again does not register OnSendBtnClick twice.
            bool bIsCreate = FightTeamUtil.IsCreatePressedDelegate(sendBtnTransCache);

            if (!bIsCreate)
            {
                UIPressed script = FightTeamUtil.CreateObjecPressedDelegate(sendBtnTransCache);
                script.onPress = OnSendBtnClick;
            }

            chatParentTransCache = transformCache.FindChild("SubPanel");

            if (chatParentTransCache != null)
            {
                chatParentObj = chatParentTransCache.gameObject;
            }
         
            // The pool is fetched once and kept for all later rows.
            if(chatMsgPool == null)
                chatMsgPool = PoolManager.Instance().GetPool(PoolIndex.InvitationFightChatPool);
        }

        if (_roomScene == null)
        {
            _roomScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.Main) as InvitationFightMainScene;
        }
    }

    //显示
    public override void Show()
    {
        if (gameObjectCache != null)
        {
            gameObjectCache.SetActive(true);
        }
    }

    //隐藏
    public override void Hide()
    {
        if (gameObjectCache != null)
        {
            gameObjectCache.SetActive(false);
        }
    }
    //定时器
    public override void Update()
    {

    }
    //初始化用
    public override void Awake()
    {

    }
    #region 服务器通知
    /// <summary>
    /// 服务器通知
    /// </summary>
    /// <param name="dateType"></param>
    /// <param name="obj"></param>
    public override void UpdateScene(InvitationFightSceneBase.InvitationFightDataType dateType, object obj)
    {
        switch (dateType)
        {
            case InvitationFightSceneBase.InvitationFightDataType.AddChatMsg:
                {
                    // Payloads of another type, or null, are ignored.
                    TSM_CHALLENGE_CHAT data = obj as TSM_CHALLENGE_CHAT;
                    //增加信息
                    if (data != null)
                        this.AddChatMsg(data);
                    break;
                }

        }

    }
    #endregion

    /// <summary>
    /// 发送按钮（组队版）
    /// </summary>
    void OnSendBtnClick()
    {
        if(_roomScene == null)
        {
            _roomScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.Main) as InvitationFightMainScene;
        }

        // Sending is allowed only when the room holds more than one player; otherwise a localized
        // tip is shown instead.
        if (_roomScene.PlayerCount >1)
        {
            SendMessage();
        }
        else
        {
            string str = Str.L("一个人不可以聊天");
            ShowTipText(str);
        }
    }

    /// <summary>
    /// 弹出提示
    /// </summary>
    /// <param name="msg"></param>
    void ShowTipText(string msg)
    {
        DepotMessage.SendGameMessage(211, msg);
    }

    void SendMessage()
    {
        // The input label is found on the first send and cached.
        if (null == mInputText )
        {
            Transform t = transformCache.FindChild("Input/Label");
            if (t != null)
                mInputText = t.GetComponent<UILabel>();
        }
        
        if (mInputText != null )
        {
            string str = mInputText.text;

            // Only an exactly empty string is skipped, so whitespace-only text is still sent. The
            // field is cleared after the text is handed to the manager.
            if (str == string.Empty)
            {
                return;
            }

            InvitationFightManager.SendChatMessage(str);
            
            mInputText.text = string.Empty;
        }        
    }
    //初始化队伍聊天
    void InitTeamChat()
    {
        // Rebuilds the log from InvitationFightManager.ChatMessageList. Layout state and the panel
        // are reset first so replayed rows start from the top, and trimming stays disarmed until
        // every stored message has been shown.
        curMsgTotalLines = 0;
        curMsgCount = 0;
        mITotalOffHeight = 0f;
        isJudgeDelete = false;

        ResetPanlePosition();

        chatMsgPool.NPut(InvitationFightManager.ChatMessageList.Count);

        for (int i = 0; i < InvitationFightManager.ChatMessageList.Count; i++)
        {
            ShowChatMsg(InvitationFightManager.ChatMessageList[i]);
        }
        isJudgeDelete = true;
    }

    /// <summary>
    /// 按条数进行删除聊天信息
    /// </summary>
    void DeleteChatMsgByCount()
    {
        if (!isJudgeDelete)
            return;

      

        // Trims only when the shared queue holds more than Max entries. The hidden row is found by
        // name from the message counter: with curMsgCount 35 and Max 30 it is Msg4. Hiding a row
        // disarms the trim until the next message arrives.
        if (TankNetDataHolder.sChatDataList != null && TankNetDataHolder.sChatDataList.Count > Max)
        {
            TankNetDataHolder.sChatDataList.Dequeue();

            String objName = "Msg" + (curMsgCount - Max - 1);

            Transform trans = chatParentTransCache.FindChild(objName);

            if (trans)
            {
                trans.gameObject.SetActive(false);
                isJudgeDelete = false;
            }


        }

    }

    /// <summary>
    ///  重置聊天框标题父物体所在位置和裁剪区域
    /// </summary>
    void ResetPanlePosition()
    {
        // Puts SubPanel back at its start height and restores its fixed clip rectangle, undoing
        // every scroll shift that UpperMsgItem added.
        GameObject chatPanel = chatParentTransCache.gameObject;
        Vector3 pos = chatPanel.transform.localPosition;
        pos.y = mBasePanleHeight;
        chatPanel.transform.localPosition = pos;

        UIPanel panel = chatPanel.GetComponent<UIPanel>();
        if (panel)
        {
            Vector4 clipRange = new Vector4();
            clipRange.x = 225.1f;
            clipRange.y = -150.4f;
            clipRange.z = 435.6f;
            clipRange.w = 149.8f;
            panel.clipRange = clipRange;
        }
    }

    /// 添加聊天消息
    public void AddChatMsg(TSM_CHALLENGE_CHAT data)
    {
        // When the record is hidden, incoming messages are dropped here rather than kept for
        // later.
        if (this.IsShowChatRecord)
        {
            ShowChatMsg(data);
            isJudgeDelete = true;
        }
    }

    /// <summary>
    /// 显示聊天信息
    /// </summary>
    /// <param name="data"></param>
    private void ShowChatMsg(TSM_CHALLENGE_CHAT data)
    {
        if (!this.IsShowChatRecord)
            return;

        GameObject msgObj = null;
        if (chatMsgPool != null)
        {
            msgObj = chatMsgPool.NPop("ui/InvitationFight_ui/ChatMsg", Max);
            if (msgObj)
            {
                // The row is parented under SubPanel at the start Y; UpperMsgItem then moves it
                // down by the height of the earlier rows.
                msgObj.transform.parent = chatParentTransCache;
                msgObj.transform.localPosition = new Vector3(0f, cBasePanlePosY, -1f);
                msgObj.transform.localScale = new Vector3(1f, 1f, 1f);
                // UpperMsgItem and DeleteChatMsgByCount find this row later by this name.
                msgObj.name = "Msg" + curMsgCount;

                {
                    InviteChatItem item = msgObj.GetComponent<InviteChatItem>();
                    if (null == item)
                    { item = msgObj.AddComponent<InviteChatItem>(); }

                    // Init returns how many text lines the message takes. The total is updated
                    // before UpperMsgItem runs, because its scroll check reads it.
                    int curLines = item.Init(data);
                    curMsgTotalLines += curLines;
                    
                    //底部消息 自动往上移动
                    UpperMsgItem(msgObj.name, curLines,chatParentObj);
                }

            }

            // Counted even when NPop returned nothing, so a row name can be skipped.
            curMsgCount++;
        }
    }

    /// <summary>
    /// 底部消息 自动往上移动
    /// </summary>
    /// <param name="name"></param>
    void UpperMsgItem(string name, int count,GameObject t_Object)
    {
        // Only an active child with the matching name is moved. Rows hidden by Reset, whose names
        // restart at Msg0, are therefore not matched.
        for (int idx = 0; idx < t_Object.transform.childCount; idx++)
        {
            Transform trans = t_Object.transform.GetChild(idx);
            if (trans && trans.gameObject.activeSelf && trans.name == name)
            {
                trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y - mITotalOffHeight, 0f);
                break;
            }

        }

        // Example: with 6 lines shown and a new 2-line message, curMsgTotalLines is 8 and c is
        // min(2, 1) = 1. The panel then moves up 18 + 0 + 4 = 22 and the clip centre moves down
        // 22, so the content scrolls while the visible window stays in place.
        if (curMsgTotalLines > maxShowCount)
        {
            // The scroll covers only the lines over the visible count, at most this message's
            // whole line count.
            int c = Math.Min(count, curMsgTotalLines - maxShowCount);
            GameObject chatPanel =chatParentTransCache.gameObject;
            Vector3 pos = chatPanel.transform.localPosition;
            pos.y += ChatFont * c + cJianGe * (c - 1) + cJianGe;
            chatPanel.transform.localPosition = pos;

            UIPanel panel = chatPanel.GetComponent<UIPanel>();
            if (panel)
            {
                Vector4 clipRange = panel.clipRange;
                clipRange.y -= ChatFont * c + cJianGe * (c - 1) + cJianGe;
                panel.clipRange = clipRange;
            }
        }

        // Each line takes the font height plus one gap. A 2-line message adds 18*2 + 4*1 + 4 = 44,
        // so the next row is placed 44 lower.
        mITotalOffHeight += ChatFont * count + cJianGe * (count - 1) + cJianGe;
    }

    /// <summary>
    /// 重置聊天框
    /// </summary>
    public void Reset()
    {
        // Clears the layout state and hides every row under SubPanel. Rows are hidden rather than
        // removed, and later names start again at Msg0.
        curMsgCount = 0;
        curMsgTotalLines = 0;
        mITotalOffHeight = 0f;
        isJudgeDelete = false;
        ResetPanlePosition();


        Transform trans;
        int count = chatParentTransCache.childCount;
        for (int idx = 0; idx < count; idx++)
        {
            trans = chatParentTransCache.GetChild(idx);
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }
    }
}
