/*
 * Builds and runs the offline-message list. For each entry in TankNetDataHolder.sOfflineMsg it
 * pops a NewMessageItem from a pool, parents it under baseObject and stacks it downward. It then
 * keeps each item's reward strip clipped to the visible scroll area. Show either asks the server
 * for the next page, when the server's total exceeds what is loaded, or rebuilds the list at once.
 * After a rebuild, Update skips one call, then InitSubPanel measures each item's reward band, and
 * CheckSubPanel re-clips those bands on every later call. UpdateUI turns type 0x3ea messages into
 * claim, remove, delete-all, refresh and paging steps on the shared TankNetDataHolder lists.
 */
using UnityEngine;
using System.Collections.Generic;
using TankUnity;
using System;
using ICSharpCode.SharpZipLib.Zip;
namespace TankUnity
{
  public class NewMessage : MonoBehaviour, IUIUpdate
  {
	/// <summary>
	/// The first instance to wake becomes the shared instance; OnDestroy clears it again.
	/// </summary>
	public static NewMessage sNewMessageUI = null;
	public Transform sNewMessageObject = null;
    public UISprite m_NomsgSprite;
    public GameObject baseObject;
    public UIScrollBar mScrollbar;
    public GameObject mAllDelete;
    private int mType;
    private GameObjectPool m_MsgItemPool;
    public GameObjectPool m_DaojuItemPool;
    public static ActivityAwardDetail s_MsgAwardDetail;
    /// <summary>
    /// This class only reads it. UpdateUI treats it as the message whose items are claimed and
    /// which is removed from the list, so it must be set before those replies arrive.
    /// </summary>
    public PROTO_OFFLINEMSG.TOfflineMsg mData;
    /// <summary>
    /// Counts item-removal replies for mData and goes back to 0 once it reaches mData's item count.
    /// </summary>
    private int awardCountIndex;
    private bool isBCheck;
    private int mIndex;
    private bool openOrFalse;
    private Vector3 mBaseObjectPos;
    private Vector4 mBaseOjbectClip;
    public UIPanel mBaseOjbectPanle;
    private Vector4 m_temp;
    private UIPanel m_UIPanelObject;
    /// <summary>
    /// Upper and lower y bounds of each child's reward band, one entry per child of baseObject.
    /// InitSubPanel computes them from summed local y positions, and Set shifts them.
    /// </summary>
    private float[] m_MSGItemHighOffsetUp;
    private float[] m_MSGItemHighOffsetDown;
    /// <summary>
    /// Open state per item: -1 never toggled, 1 opened, 2 closed. Only Set advances it.
    /// </summary>
    private int[] m_MsgItemOpenOrFalse;
    private Transform[] m_MsgWard;
    private Transform[] m_MsgTween;
    private float m_CenterSizeHigh;
    private Transform m_MsgItem;
    private Transform m_MsgWardItem;
    private Transform m_baseBG;
    private float m_CenterHigh;
    private Transform tTween;
    /// <summary>
    /// Height returned by NewMessageItem.Init for each message, indexed like sOfflineMsg. Set uses
    /// it as the shift for every later item.
    /// </summary>
    private float[] m_MsgBaseHeight;
    private float m_MsgWardOffset;
    private float mBaseHighUp;
    private float mBaseHighDown;
    private bool isNotSendServerDataFreshMsg;
    /// <summary>
    /// Height of the zone at each band edge in which CheckSubPanel slides the reward clip instead
    /// of pinning it.
    /// </summary>
    private float m_baseBGHigh = 85f;
    /// <summary>
    /// Rebuild handshake with Update: -1 idle, 1 set by RefreshMsgByType, 2 set by the next Update.
    /// The Update after that runs InitSubPanel and returns the flag to -1.
    /// </summary>
    private int isRefreshFinish = -1;

    private void Awake()
    {
	  // Subscribes UpdateUI to game messages; OnDestroy unsubscribes.
	  GameManager.RegisterUIUpdateObserver(this);

	  if (null == NewMessage.sNewMessageUI)
		  NewMessage.sNewMessageUI = this;

      if (this.m_MsgItemPool == null)
      {
        this.m_MsgItemPool = PoolManager.Instance().GetPool(PoolIndex.MessageItemPool);
      }
      if (this.m_DaojuItemPool == null)
      {
        this.m_DaojuItemPool = PoolManager.Instance().GetPool(PoolIndex.Message_DaojuItemPool);
      }
      // The detail panel is looked up once under CenterAnchor/DetailPanel and kept static so
      // NewMessageAwardItem.OnClick can open it. It starts hidden.
      if (!s_MsgAwardDetail)
      {
        s_MsgAwardDetail = base.transform.FindChild("CenterAnchor").FindChild("DetailPanel").GetComponent<ActivityAwardDetail>();
      }
      s_MsgAwardDetail.gameObject.SetActive(false);
      // The starting position and clip are saved so RefreshMsgByType can scroll the list back to
      // the top on every rebuild.
      this.mBaseObjectPos = this.baseObject.transform.localPosition;
      this.mBaseOjbectClip = this.mBaseOjbectPanle.clipRange;
    }

    private void Start()
    {
	  // Only z changes, moving the panel to -50 while keeping its x and y.
	  this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, -50.0f);
    }

    private void OnDestroy()
    {
	  GameManager.UnRegisterUIUpdateObserver(this);
      UnityEngine.Object.Destroy(NewMessage.sNewMessageUI);
      NewMessage.sNewMessageUI = null;
      PoolManager.ReleaseSinglePool(9);
      PoolManager.ReleaseSinglePool(10);
    }

    private void SendAllMsg()
    {
      // Paging is anchored on the last loaded message id, so an empty list sends nothing.
      if (TankNetDataHolder.sOfflineMsg.Count <= 0)
      {
        return;
      }
      PROTO_OFFLINEMSG.TCM_NEXTPAGE tcm_nextpage = new PROTO_OFFLINEMSG.TCM_NEXTPAGE();
      // Asks for the page after the last loaded message; judgeSendServerDataFreshMsg sends the
      // same request.
      tcm_nextpage.msgid = TankNetDataHolder.sOfflineMsg[TankNetDataHolder.sOfflineMsg.Count - 1].id;
      MessageObject msg = new MessageObject();
      msg.mType = 0x2d;
      msg.mCmd = 0x1;
      msg.mObj = tcm_nextpage;
      GameManager.SendMessage(SendType.Send_Depot, msg);
    }

    public void Show()
    {
	  sNewMessageObject.gameObject.SetActive(true);

      // When the server holds more messages than are loaded, a page is requested instead of
      // drawing a partial list; otherwise the loaded messages are drawn.
      if (TankNetDataHolder.sCurOfflineMsgTotalCount > TankNetDataHolder.sOfflineMsg.Count)
      {
        SendAllMsg();
      }
      else
      {
        RefreshMsgByType();
      }
    }

	public void Hiden()
	{
		sNewMessageObject.gameObject.SetActive(false);
		// Clearing isBCheck stops CheckSubPanel and paging until the next InitSubPanel.
		isBCheck = false;
	}

    public void RepositionNow()
    {
      // Restacks children top-down with a gap of 4. With item heights 60 and 80, the children land
      // at y -28 and -92, and a third child at -176. Children without a NewMessageItem are still
      // placed but add no height.
      float num = 0f;
      for (int i = 0; i < this.baseObject.transform.childCount; i++)
      {
        Transform child = this.baseObject.transform.GetChild(i);
        if (child)
        {
          child.transform.localPosition = new Vector3(15f, -28f + num, -1f);
          NewMessageItem component = child.GetComponent<NewMessageItem>();
          if (component)
          {
            num -= component.GetLocalHeight() + 4f;
          }
        }
      }
    }

    private void RefreshMsgByType()
    {
      // A null list only shows the empty sprite and leaves isRefreshFinish unchanged, so no band
      // measuring follows.
      if (TankNetDataHolder.sOfflineMsg == null)
      {
        this.m_NomsgSprite.enabled = true;
      }
      else
      {
        if (this.mScrollbar)
        {
          this.mScrollbar.scrollValue = 0f;
        }
        // Restoring the saved position and clip starts the rebuilt list scrolled to the top.
        this.baseObject.transform.localPosition = this.mBaseObjectPos;
        this.mBaseOjbectPanle.clipRange = this.mBaseOjbectClip;
        this.m_MsgBaseHeight = new float[TankNetDataHolder.sOfflineMsg.Count];
        float num = 0f;
        for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
        {
          PROTO_OFFLINEMSG.TOfflineMsg msg = TankNetDataHolder.sOfflineMsg[i];
          GameObject obj2 = this.m_MsgItemPool.NPop("ui/Message_ui/NewMsgItem", 0);
          if (obj2)
          {
            obj2.transform.parent = this.baseObject.transform;
            // InitSubPanel looks items up as MsgItem0, MsgItem1 and so on, so this name must carry
            // the item's index in sOfflineMsg.
            obj2.name = "MsgItem" + i;
            obj2.transform.localScale = Vector3.one;
            NewMessageItem component = obj2.GetComponent<NewMessageItem>();
            if (component)
            {
              this.m_MsgBaseHeight[i] = component.Init(msg, i);
            }
            // Same stacking rule as RepositionNow: start at y -28 and step down by each item's
            // height plus 4.
            obj2.transform.localPosition = new Vector3(15f, -28f + num, -1f);
            num -= component.GetLocalHeight() + 4f;
            UIPanel panel = obj2.GetComponent<UIPanel>();
            if (panel)
            {
              UnityEngine.Object.Destroy(panel);
            }
          }
        }
        this.m_MsgItemPool.NPut(-1);
        this.m_DaojuItemPool.NPut(-1);
        // The delete-all button is shown only when at least one message is loaded.
        if (TankNetDataHolder.sOfflineMsg.Count <= 0)
        {
          this.m_NomsgSprite.enabled = true;
          this.mAllDelete.SetActive(false);
        }
        else
        {
          this.m_NomsgSprite.enabled = false;
          this.mAllDelete.SetActive(true);
        }
        if (JoyStick.JSHub.sEnableJs)
        {
          base.gameObject.GetComponentInChildren<JoyStick.Depot.Message>().SetPanel();
        }
        // Starts the Update handshake that measures the bands after the new items are placed.
        this.isRefreshFinish = 1;
      }
    }

    /// <summary>
    /// Builds a TCM_GETITEM request (type 45, command 3) for one item slot. Convert.ToUInt32 throws
    /// OverflowException if pos is negative.
    /// </summary>
    private void SendSeverMsgItemGet(Info t_Info)
    {
      PROTO_OFFLINEMSG.TCM_GETITEM gitem;
      gitem = new PROTO_OFFLINEMSG.TCM_GETITEM();
      gitem.msgid = t_Info.msgId;
      gitem.position = Convert.ToUInt32(t_Info.pos);

      MessageObject msg;
      msg = new MessageObject();
      msg.mType = 45;
      msg.mCmd = 3;
      msg.mObj = gitem;

      GameManager.SendMessage(SendType.Send_Depot, msg);
    }

    private void DeleteAllMsg()
    {
      // Counts messages that still carry items.
      int totalCount = 0;
      for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
      {
        if (TankNetDataHolder.sOfflineMsg[i].items.Count > 0)
        {
          totalCount++;
        }
      }
      // Delete-all (type 45, command 4) is sent only if some loaded message has no items. If every
      // message has items, or none is loaded, a local notice is shown with the count replaced by
      // 0. Example: 3 messages, 2 with items, gives 2 != 3, so the request is sent.
      if((TankNetDataHolder.sOfflineMsg.Count > 0) && (totalCount != TankNetDataHolder.sOfflineMsg.Count))
      {
          MessageObject msg;
          msg = new MessageObject();
          msg.mType = 45;
          msg.mCmd = 4;

          GameManager.SendMessage(SendType.Send_Depot, msg);
      }
      else
      {
          string descStr = Str.L("成功删除X条消息");
          descStr = descStr.Replace("X", "0");
          DepotMessage.SendGameMessage(211, descStr);
      }
    }

    /// <summary>
    /// Measures one band per baseObject child by walking MsgItem i, Tween, DaojuItemBasePanle,
    /// DaojuItem0 and baseBG and summing their local y. The top bound subtracts 8 and adds the clip
    /// centre, half of baseBG's y scale and 14. The bottom bound adds 8 and subtracts the clip
    /// centre, half the scale and 14. Example: summed y -100, clip y 0 and scale 60 give top
    /// -108+30+14 = -64 and bottom -92-30-14 = -136.
    /// </summary>
    private void InitSubPanel()
    {
      m_temp = new Vector4();
      this.m_UIPanelObject = this.baseObject.GetComponent<UIPanel>();
      this.m_MSGItemHighOffsetUp = new float[this.baseObject.transform.childCount];
      this.m_MSGItemHighOffsetDown = new float[this.baseObject.transform.childCount];
      this.m_MsgWard = new Transform[this.baseObject.transform.childCount];
      this.m_MsgTween = new Transform[this.baseObject.transform.childCount];
      this.m_MsgItemOpenOrFalse = new int[this.baseObject.transform.childCount];
      this.m_CenterSizeHigh = this.m_UIPanelObject.clipRange.w;
      float m_MsgOffset = 0f;
      for (int i = 0; i < this.baseObject.transform.childCount; i++)
      {
        // Every item starts in state -1, so the first Set on it counts as opening.
        this.m_MsgItemOpenOrFalse[i] = -1;
        this.m_MsgItem = this.baseObject.transform.FindChild("MsgItem" + i);
        this.m_MsgTween[i] = this.m_MsgItem.transform.FindChild("Tween");
        this.m_MsgWard[i] = this.m_MsgTween[i].FindChild("DaojuItemBasePanle");
        this.m_MsgWardItem = this.m_MsgWard[i].FindChild("DaojuItem0");
        if (null == this.m_MsgWardItem)
        {
          // Items without a DaojuItem0 keep both bounds at 0. Their Tween and reward transforms
          // are already stored, so CheckSubPanel can still reach them.
          continue;
        }
        this.m_baseBG = this.m_MsgWardItem.FindChild("baseBG");
        this.mBaseHighUp = (((this.m_MsgItem.localPosition.y + this.m_MsgTween[i].localPosition.y) + this.m_MsgWard[i].localPosition.y) + this.m_MsgWardItem.localPosition.y) + this.m_baseBG.localPosition.y - m_MsgOffset - 8f + this.m_UIPanelObject.clipRange.y;
        this.mBaseHighDown = (((this.m_MsgItem.localPosition.y + this.m_MsgTween[i].localPosition.y) + this.m_MsgWard[i].localPosition.y) + this.m_MsgWardItem.localPosition.y) + this.m_baseBG.localPosition.y - m_MsgOffset + 8f - this.m_UIPanelObject.clipRange.y;
        this.m_MSGItemHighOffsetUp[i] = this.mBaseHighUp + (this.m_baseBG.localScale.y / 2f) + 14f;
        this.m_MSGItemHighOffsetDown[i] = this.mBaseHighDown - (this.m_baseBG.localScale.y / 2f) - 14f;
      }
    }

    /// <summary>
    /// For every item whose Tween is active, compares the list's current clip centre with that
    /// item's band and moves the reward panel's clip y. Dragging the strip is allowed only in the
    /// last case, away from both edge zones. Example: top -64, bottom -136 and centre -100 put the
    /// centre between -149 and -64, so clip y becomes -100 + 64 - 45 = -81 and dragging is off.
    /// </summary>
    private void CheckSubPanel()
    {
      if (!this.m_UIPanelObject)
      {
        return;
      }
      this.m_CenterHigh = this.m_UIPanelObject.clipRange.y;
      // Base clip offset used by every case; the free case sets clip y to exactly -45.
      float m_MsgHeight = 45f;
      for (int i = 0; i < this.m_MSGItemHighOffsetUp.Length; i++)
      {
        if (this.m_MsgTween[i].gameObject.activeSelf)
        {
          if ((this.m_CenterHigh > (this.m_MSGItemHighOffsetUp[i] - this.m_baseBGHigh)) && (this.m_CenterHigh < this.m_MSGItemHighOffsetUp[i]))
          {
            this.m_temp = this.m_MsgWard[i].GetComponent<UIPanel>().clipRange;
            this.m_temp.y = (this.m_CenterHigh - this.m_MSGItemHighOffsetUp[i]) - m_MsgHeight;
            this.m_MsgWard[i].GetComponent<UIPanel>().clipRange = this.m_temp;
            this.m_MsgWard[i].GetComponent<UIDraggablePanel>().enabled = false;
          }
          else if ((this.m_CenterHigh > this.m_MSGItemHighOffsetDown[i]) && (this.m_CenterHigh < (this.m_MSGItemHighOffsetDown[i] + this.m_baseBGHigh)))
          {
            this.m_temp = this.m_MsgWard[i].GetComponent<UIPanel>().clipRange;
            this.m_temp.y = (this.m_CenterHigh - this.m_MSGItemHighOffsetDown[i]) - m_MsgHeight;
            this.m_MsgWard[i].GetComponent<UIPanel>().clipRange = this.m_temp;
            this.m_MsgWard[i].GetComponent<UIDraggablePanel>().enabled = false;
          }
          else if (this.m_CenterHigh <= (this.m_MSGItemHighOffsetUp[i] - this.m_baseBGHigh))
          {
            this.m_temp = this.m_MsgWard[i].GetComponent<UIPanel>().clipRange;
            // Past the top zone the clip is pinned at -(85 + 45) = -130.
            this.m_temp.y = -(this.m_baseBGHigh + m_MsgHeight);
            this.m_MsgWard[i].GetComponent<UIPanel>().clipRange = this.m_temp;
            this.m_MsgWard[i].GetComponent<UIDraggablePanel>().enabled = false;
          }
          else if (this.m_CenterHigh >= (this.m_MSGItemHighOffsetDown[i] + this.m_baseBGHigh))
          {
            this.m_temp = this.m_MsgWard[i].GetComponent<UIPanel>().clipRange;
            // Past the bottom zone the clip is pinned at 85 - 45 = 40.
            this.m_temp.y = this.m_baseBGHigh - m_MsgHeight;
            this.m_MsgWard[i].GetComponent<UIPanel>().clipRange = this.m_temp;
            this.m_MsgWard[i].GetComponent<UIDraggablePanel>().enabled = false;
          }
          else
          {
            this.m_temp = this.m_MsgWard[i].GetComponent<UIPanel>().clipRange;
            this.m_temp.y = -m_MsgHeight;
            this.m_MsgWard[i].GetComponent<UIPanel>().clipRange = this.m_temp;
            this.m_MsgWard[i].GetComponent<UIDraggablePanel>().enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Called when item tt opens or closes; it advances tt's state (-1 first time, then 1 and 2 in
    /// turn), then moves the bands of every later item by that item's height.
    /// </summary>
    public void Set(int tt, bool openOrFalse)
    {
      // num2 stays 0 up to and including index tt, so item tt and earlier items keep their bands;
      // once set, the same shift is added to every later item. Example: with m_MsgBaseHeight[1] =
      // 120 and a first call with tt = 1, the state goes from -1 to 1 at i = 1, so items 2 and on
      // shift by -120. A second call sets state 2 and shifts them back by +120.
      float num2 = 0f;
      for (int i = 0; i < this.m_MSGItemHighOffsetUp.Length; i++)
      {
        // The shift is taken from tt's state as advanced at i == tt: 1 (just opened) moves later
        // items down, 2 (just closed) moves them back up.
        if (i > tt)
        {
          switch (this.m_MsgItemOpenOrFalse[tt])
          {
            case -1:
              num2 = -this.m_MsgBaseHeight[tt];
              break;

            case 1:
              num2 = -this.m_MsgBaseHeight[tt];
              break;

            case 2:
              num2 = this.m_MsgBaseHeight[tt];
              break;

            default:
              break;
          }
        }
        this.m_MSGItemHighOffsetUp[i] += num2;
        this.m_MSGItemHighOffsetDown[i] += num2;
        if (tt == i)
        {
          switch (this.m_MsgItemOpenOrFalse[i])
          {
            case -1:
              this.m_MsgItemOpenOrFalse[i] = 1;
              break;

            case 1:
              this.m_MsgItemOpenOrFalse[i] = 2;
              break;

            case 2:
              this.m_MsgItemOpenOrFalse[i] = 1;
              break;

            default:
              break;
          }
        }
      }
    }

    private void Update()
    {
      // Testing for 2 before 1 means the call that sees 1 only advances it, so InitSubPanel runs
      // on the following Update rather than the same one.
      if (this.isRefreshFinish == 2)
      {
        this.isRefreshFinish = -1;
        this.InitSubPanel();
        this.isBCheck = true;
      }
      if (this.isRefreshFinish == 1)
      {
        this.isRefreshFinish = 2;
      }
      if (this.isBCheck)
      {
        this.CheckSubPanel();
      }
      // Paging is checked on every Update, not only while the list is being dragged.
      this.judgeSendServerDataFreshMsg();
    }

    private void judgeSendServerDataFreshMsg()
    {
      // Requests the next page only when all of these hold: the list is parented, messages are
      // loaded, the primary mouse button was released this frame, the server total exceeds the
      // loaded count, the scrollbar is at its end (scrollValue >= 1) and the bands are measured.
      if ((((this.baseObject && this.baseObject.transform.parent) && ((TankNetDataHolder.sOfflineMsg != null) && Input.GetMouseButtonUp(0))) && (((TankNetDataHolder.sCurOfflineMsgTotalCount > TankNetDataHolder.sOfflineMsg.Count) && (this.mScrollbar.scrollValue >= 1f)) && this.isBCheck)))
      {
        PROTO_OFFLINEMSG.TCM_NEXTPAGE tcm_nextpage = new PROTO_OFFLINEMSG.TCM_NEXTPAGE();
        tcm_nextpage.msgid = TankNetDataHolder.sOfflineMsg[TankNetDataHolder.sOfflineMsg.Count - 1].id;
        MessageObject msg = new MessageObject();
        msg.mType = 0x2d;
        msg.mCmd = 0x1;
        msg.mObj = tcm_nextpage;
        GameManager.SendMessage(SendType.Send_Depot, msg);
        this.isNotSendServerDataFreshMsg = true;
      }
    }

	public void UpdateUI(MessageObject Msg)
	{
      // Replies are ignored while the message panel is hidden.
      if (!sNewMessageObject.gameObject.activeSelf)
      {
        return;
      }
      // The branches are separate ifs, but each command value matches only one of them.
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xbe))
      {
        // Sends one claim request per item of mData, each carrying mData's id and that item's slot
        // position.
        for (int i = 0; i < this.mData.items.Count; i++)
        {
          Info info;
          info = new Info();
          info.msgId = this.mData.id;
          info.pos = Convert.ToInt32(this.mData.items[i].position);
          this.SendSeverMsgItemGet(info);
        }
      }
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xbb))
      {
        PROTO_OFFLINEMSG.TSM_REMOVEITEM tsm_removeitem = (PROTO_OFFLINEMSG.TSM_REMOVEITEM) Msg.mObj;
        // After the reply for mData's last item, for example the third reply for three items,
        // resets the counter and asks to remove the message named in that reply.
        this.awardCountIndex++;
        if (this.awardCountIndex == this.mData.items.Count)
        {
          this.awardCountIndex = 0;
          PROTO_OFFLINEMSG.TCM_REMOVE tcm_remove = new PROTO_OFFLINEMSG.TCM_REMOVE();
          tcm_remove.msgid = tsm_removeitem.msgid;
          DepotMessage.SendRoomMessage(2, 45, tcm_remove);
        }
      }
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xba))
      {
        for (int j = 0; j < TankNetDataHolder.sOfflineMsg.Count; j++)
        {
          // Finds mData by id. An unopened message also lowers the corner badge count, and only
          // the first match is removed.
          if (this.mData.id == TankNetDataHolder.sOfflineMsg[j].id)
          {
            if (!TankNetDataHolder.sOfflineMsg[j].isopen)
            {
              TankNetDataHolder.sMessageCornertipsCount--;
            }
            TankNetDataHolder.sOfflineMsg.Remove(TankNetDataHolder.sOfflineMsg[j]);
            DepotMessage.SendGameMessage(0xd3, Str.L("消息已删除"));
            break;
          }
        }
        // Setting the total to the loaded count makes Show and the 0xb3 branch rebuild instead of
        // paging, and stops judgeSendServerDataFreshMsg from paging.
        TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
        this.RefreshMsgByType();
      }
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xc2))
      {
        PROTO_OFFLINEMSG.TCM_REMOVE tcm_remove2 = new PROTO_OFFLINEMSG.TCM_REMOVE();
        // Removes mData directly, without claiming its items first.
        tcm_remove2.msgid = this.mData.id;
        DepotMessage.SendRoomMessage(2, 0x2d, tcm_remove2);
      }
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xc3))
      {
        this.DeleteAllMsg();
      }
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xbf))
      {
        // mObj must hold a boxed int, or the cast throws InvalidCastException. A count of zero or
        // less rebuilds without a notice.
        int num3 = (int) Msg.mObj;
        if (num3 > 0)
        {
          string str = Str.L("成功删除X条消息");
          str = str.Replace("X", num3.ToString());
          DepotMessage.SendGameMessage(0xd3, str);
        }
        this.RefreshMsgByType();
      }
      if ((Msg.mType == 0x3ea) && (Msg.mCmd == 0xb3))
      {
        // Same choice as Show: page when more remain on the server, otherwise rebuild.
        if (TankNetDataHolder.sCurOfflineMsgTotalCount > TankNetDataHolder.sOfflineMsg.Count)
        {
          this.SendAllMsg();
        }
        else
        {
          this.RefreshMsgByType();
        }
      }
	}
  }
}
