/*
 * Runs the offline-mail panel. Awake registers the component as a UI observer, and UpdateUI then
 * sends each MSG_OFFLINEMSG command to its handler: list refresh, filter change, open,
 * previous/next, delete or item claim. The handlers read and change the shared list
 * TankNetDataHolder.sOfflineMsg and the unread counter sMessageCornertipsCount. Requests to the
 * server go out through GameManager.SendMessage as MSG_SHOP commands. List rows and reward icons
 * are popped from two pools, and each build ends with an NPut(-1) call. Update watches for a mouse
 * release near the end of the scrolled list to request the next page, and it sets a flag so the
 * following list reply is appended rather than rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
  public class OnMessageDataUpdate : MonoBehaviour, IUIUpdate
  {
    /// <summary>
    /// The "h" pair skins rows of messages already opened and the "b" pair skins unread rows. In
    /// each pair, 1 is the normal look and 2 is the hover/pressed look.
    /// </summary>
    private const String bgHSprite1 = "mitemh1";
    private const String bgHSprite2 = "mitemh2";
    private const String bgBSprite1 = "mitemb1";
    private const String bgBSprite2 = "mitemb2";

    public GameObject mCenter;

    public GameObject m_Content;
    public GameObject m_DaojuObject;
    public GameObject m_WenbenObject;
    public GameObject m_YaoqingObject;
    public GameObject m_DaojuItemBase;
    public GameObject m_AllDeleteButton;
    public GameObject m_DeleteButton;

    private GameObjectPool m_MsgItemPool;
    private GameObjectPool m_DaojuItemPool;

    public GameObject baseObject;
    /// <summary>
    /// Holds the active list filter (0–3). Previous/next navigation sets it to -1, so the next
    /// filter change never matches it and is never skipped. The refresh methods treat any negative
    /// value as TYPE_ALL.
    /// </summary>
    private int m_SelectMsgIndex;
    public UILabel msgNumLabel;
    public UISprite m_NomsgSprite;

    /// <summary>
    /// Holds the message last opened by OpenMsgUIByType. The AllGetItem and GetItem handlers take
    /// its items list as the set to claim and count.
    /// </summary>
    private PROTO_OFFLINEMSG.TOfflineMsg cur_Data;
    /// <summary>
    /// Counts the rows already laid out. When a next page arrives, the appending refresh uses this
    /// count as the index offset for the new rows.
    /// </summary>
    private int curShowMsgCount;
    private BoxCollider m_BoxCollider;
    /// <summary>
    /// Set after a next-page request is sent. The next list reply is then appended through the list
    /// overload, and the flag is cleared. Without the flag, the reply would rebuild the whole list
    /// from sOfflineMsg.
    /// </summary>
    private bool isNotSendServerDataFreshMsg = false;

    /// <summary>
    /// These four widgets are looked up once, from the first panel passed to SetMsgUIByType, and
    /// are reused for every later call.
    /// </summary>
    private UILabel mDaojuInfoLabel;
    private UILabel mDaojuTipsLabel;
    private UISprite mDaojuNoMsg;
    private GameObject mDaojuAllGetButton;
    public ActivityAwardDetail s_MsgAwardDetail;
    public static OnMessageDataUpdate mIns;
    /// <summary>
    /// Counts GetItem replies. When the count equals cur_Data.items.Count, the message is taken out
    /// of the list and the counter is reset to 0.
    /// </summary>
    int awardCountIndex = 0;
    string awardName = string.Empty;
    /// <summary>
    /// Publishes the instance through mIns, subscribes to UI updates, and fetches the two pools and
    /// the collider only if they are not already set. It also locates the award detail panel and
    /// hides it.
    /// </summary>
    void Awake()
    {
      mIns = this;
      GameManager.RegisterUIUpdateObserver(this);
      if(m_MsgItemPool == null)
      {
        m_MsgItemPool = PoolManager.Instance().GetPool(PoolIndex.MessageItemPool);
      }

      if (m_DaojuItemPool == null)
      {
        m_DaojuItemPool = PoolManager.Instance().GetPool(PoolIndex.Message_DaojuItemPool);
      }

      if (!m_BoxCollider)
      {
          m_BoxCollider = transform.GetComponent<BoxCollider>();
      }
      if (!s_MsgAwardDetail)
      {
          s_MsgAwardDetail = transform.FindChild("CenterAnchor").FindChild("DetailPanel").GetComponent<ActivityAwardDetail>();
      }

      s_MsgAwardDetail.gameObject.SetActive(false);
    }
    public void Show()
    {
        if (mCenter)
        {
            mCenter.gameObject.SetActive(true);
        }
    }
    public void Hiden()
    {
        if (mCenter)
        {
            mCenter.gameObject.SetActive(false);
        }
    }
    // Use this for destroy.
    void OnDestroy()
    {
      // Unsubscribes first so no UpdateUI call arrives during teardown. It then releases both
      // pools fetched in Awake.
      GameManager.UnRegisterUIUpdateObserver(this);
 
      PoolManager.ReleaseSinglePool(PoolIndex.MessageItemPool);
      PoolManager.ReleaseSinglePool(PoolIndex.Message_DaojuItemPool);
      mIns = null;
    }
    // Use this for initialization.
    void Start()
    {
        // Keeps x and y and places the panel at z = -50.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -50);
        if (!baseObject)
      {
        // Rows are parented under this object. The appending refresh repeats this lookup in case
        // it runs before Start.
        baseObject = transform.FindChild("CenterAnchor").FindChild("Center").FindChild("Content").FindChild("ContentBasePanel").FindChild("Base").gameObject;
      }
    }

    // Use this for continuous update.
    void Update()
    {
        // Polled every frame, because the paging check depends on Input.GetMouseButtonUp, which is
        // true only in the frame the button is released.
        judgeSendServerDataFreshMsg();
    }
    public void UpdateUI(MessageObject Msg)
    {
      // Commands that arrive while the object is inactive are dropped entirely, including list and
      // removal updates.
      if(!this.transform.gameObject.activeSelf)
      {
        return;
      }
      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_OfflineMsgList)
      {
        List<PROTO_OFFLINEMSG.TOfflineMsg> t_OfflineMsgList = (List<PROTO_OFFLINEMSG.TOfflineMsg>)Msg.mObj;

        if (m_Content && !m_Content.activeSelf)
        {
          m_Content.SetActive(true);
        }
        // A normal list reply rebuilds every row from sOfflineMsg. A reply to a next-page request
        // only lays out the rows it carries, after the existing ones.
        if(!isNotSendServerDataFreshMsg)
        {
          RefreshMsgByType(m_SelectMsgIndex);
        }
        else
        {
          isNotSendServerDataFreshMsg = false;
          RefreshMsgByType(t_OfflineMsgList, m_SelectMsgIndex);
        }
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_NewOfflineMsg)
      {
            // A new incoming message closes MessageUI_23 and raises the corner-tip notice.
            PanelUIController.GetUI().ClosePanelUI(PanelUI.MessageUI_23, true);
            DepotMessage.SendGameMessage(ActionIndex.GET_NEW_MESSAGE_CORNERTIPS);
      }

     
      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_ListFilterChanged)
      {
        if (m_Content && !m_Content.activeSelf)
        {
          m_Content.SetActive(true);
        }
        // The detail panels close before the equality check, so they close even when the same
        // filter is chosen again; the return below then leaves the whole method.
        ResetAllPanel();
        int filter = (int)Msg.mObj;
        if(m_SelectMsgIndex == filter)
        {
          return;
        }
       
        // 0–3 switch the list filter. 4 and 5 are actions (delete all, show per-row delete
        // buttons) and leave m_SelectMsgIndex unchanged. Any other value does nothing.
        switch (filter)
        {
          case 0:
          case 1:
          case 2:
          case 3:
            m_SelectMsgIndex = filter;
            RefreshMsgByType(filter);
            break;
          case 4:
            DeleteAllMsg();
            break;
          case 5:
            ShowDeleteMsgIdenty();
            break;
        }
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_ItemClicked)
      {
        PROTO_OFFLINEMSG.TOfflineMsg data = (PROTO_OFFLINEMSG.TOfflineMsg)Msg.mObj;
        // The first open of an unread message tells the server it has been read and lowers the
        // unread counter.
        if(!data.isopen)
        {
          SendSeverMsgIsRead(data.id);
          TankNetDataHolder.sMessageCornertipsCount--;
        }
        OpenMsgUIByType(data, 1);

        // Writes this instance, now marked opened, into the list slot that has the same id, so
        // later refreshes draw the row as read.
        for(int i=0;i<TankNetDataHolder.sOfflineMsg.Count;i++)
        {
          if(data.id == TankNetDataHolder.sOfflineMsg[i].id)
          {
            data.isopen = true;
            TankNetDataHolder.sOfflineMsg[i] = data;
            break;
          }
        }
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_DelItem)
      {
        
        PROTO_OFFLINEMSG.TOfflineMsg data = (PROTO_OFFLINEMSG.TOfflineMsg)Msg.mObj;
        // Only sends the remove request; the entry leaves the list when the RemoveItem reply
        // arrives.
        DeleteMsg(data);
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_PrevMsg)
      {
        for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
        {
          // mObj carries the id of the message shown now (stored on LeftB in SetMsgUIByType). The
          // handler opens the entry just before it, and does nothing on the first entry or when
          // the id is not found.
          if (Msg.mObj.ToString() == TankNetDataHolder.sOfflineMsg[i].id)
          {
              if (i - 1 >= 0)
              {
                  if (!TankNetDataHolder.sOfflineMsg[i - 1].isopen)
                  {
                      SendSeverMsgIsRead(TankNetDataHolder.sOfflineMsg[i - 1].id);
                      TankNetDataHolder.sMessageCornertipsCount--;
                      // The entry is updated in place, so the TOfflineMsg elements are reference
                      // types here.
                      TankNetDataHolder.sOfflineMsg[i - 1].isopen = true;
                      m_SelectMsgIndex = -1;
                  }
                  OpenMsgUIByType(TankNetDataHolder.sOfflineMsg[i - 1], 1);
              }
            break;
          }
        }
        
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_NextMsg)
      {
        // Mirrors the previous-message handler: it opens the entry after the current id, and does
        // nothing on the last entry.
        for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
        {
          if (Msg.mObj.ToString() == TankNetDataHolder.sOfflineMsg[i].id)
          {
              if (i + 1 < TankNetDataHolder.sOfflineMsg.Count)
              {
                  if (!TankNetDataHolder.sOfflineMsg[i + 1].isopen)
                  {
                      SendSeverMsgIsRead(TankNetDataHolder.sOfflineMsg[i + 1].id);
                      TankNetDataHolder.sMessageCornertipsCount--;
                      TankNetDataHolder.sOfflineMsg[i + 1].isopen = true;
                      m_SelectMsgIndex = -1;
                  }
                  OpenMsgUIByType(TankNetDataHolder.sOfflineMsg[i + 1], 1);
              }
            break;
          }
        }
      }
      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_RemoveItem)
      {
          // Removes the entry whose id matches mObj. It lowers the unread counter if the entry was
          // unopened and shows a toast.
          for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
          {
              if (Msg.mObj.ToString() == TankNetDataHolder.sOfflineMsg[i].id)
              {
                  if (!TankNetDataHolder.sOfflineMsg[i].isopen)
                  {
                      TankNetDataHolder.sMessageCornertipsCount--;
                  }
                  TankNetDataHolder.sOfflineMsg.Remove(TankNetDataHolder.sOfflineMsg[i]);
                  DepotMessage.SendGameMessage(ActionIndex.MESSAGE_NORMAL, Str.L("消息已删除"));
                  break;
              }
          }
          // With the total set to the local count, the paging check (total > count) becomes false,
          // so no further pages are requested after a removal.
          TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
          RefreshMsgByType(m_SelectMsgIndex);
      }
      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_SetOpen)
      {
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_AllGetItem)
      {
          // Sends one claim request per attachment of the opened message, each with its slot
          // position. Every request is answered by a separate GetItem reply.
          for (int i = 0; i < this.cur_Data.items.Count; i++)
          {
              Info t_Info= new Info();
              t_Info.msgId = cur_Data.id;
              t_Info.pos = Convert.ToInt32(cur_Data.items[i].position);
              SendSeverMsgItemGet(t_Info);
            
          }
      }

      if(Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_GetItem)
      {
          //发道具
          PROTO_OFFLINEMSG.TSM_REMOVEITEM t_Data = (PROTO_OFFLINEMSG.TSM_REMOVEITEM)Msg.mObj;
          awardCountIndex++;
          // Waits for one reply per attachment: with 3 items, only the third reply removes the
          // message and rebuilds the list. The counter is not tied to msgid, so replies for
          // another message also advance it.
          if (awardCountIndex == this.cur_Data.items.Count)
          {
              awardName = string.Empty;
              awardCountIndex = 0;
              for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
              {
                  if (t_Data.msgid == TankNetDataHolder.sOfflineMsg[i].id)
                  {
                      // Lowers the unread count only if the message was still unread.
                      if (!TankNetDataHolder.sOfflineMsg[i].isopen)
                      {
                          TankNetDataHolder.sMessageCornertipsCount--;
                      }
                      TankNetDataHolder.sOfflineMsg.Remove(TankNetDataHolder.sOfflineMsg[i]);
                      break;
                  }
              }
              TankNetDataHolder.sCurOfflineMsgTotalCount = TankNetDataHolder.sOfflineMsg.Count;
              if (m_Content && !m_Content.activeSelf)
              {
                  m_Content.SetActive(true);
              }
              RefreshMsgByType(m_SelectMsgIndex);
          }
        
      }
      if(Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_UpdateNotice)
      {
          
          RefreshMsgByType(m_SelectMsgIndex);
      }

      if (Msg.mType == (int)GameManager.ReceiveMsgType.MSG_OFFLINEMSG
        && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_Delete_Success)
      {
        int t_Count = (int)Msg.mObj;
        // Shows a toast only when at least one message was deleted, with X replaced by the count.
        if(t_Count > 0)
        {
            string content = Str.L("成功删除X条消息");
            content = content.Replace("X", t_Count.ToString());
            DepotMessage.SendGameMessage(ActionIndex.MESSAGE_NORMAL, content);
        }
      }
      if(Msg.mType == (int )GameManager.ReceiveMsgType.MSG_OFFLINEMSG
          && Msg.mCmd == (int)GameManager.OffLineMessageNetRequest.Light_NetRecv_RefreshListEnable)
      {
            if (!m_BoxCollider)
            {
                m_BoxCollider = transform.GetComponent<BoxCollider>();
            }
          // Leaves delete mode: it turns off the collider that ShowDeleteMsgIdenty enabled and
          // hides the per-row delete buttons.
          m_BoxCollider.enabled = false;
          CloseDeleteMsgIdenty();
      }
    }
    /// <summary>
    /// Hides all three detail panels, leaving the list content as the only view.
    /// </summary>
    private void ResetAllPanel()
    {
      if (m_WenbenObject && m_WenbenObject.activeSelf)
      {
        m_WenbenObject.SetActive(false);
      }

      if (m_DaojuObject && m_DaojuObject.activeSelf)
      {
        m_DaojuObject.SetActive(false);
      }

      if (m_YaoqingObject && m_YaoqingObject.activeSelf)
      {
        m_YaoqingObject.SetActive(false);
      }
    }
    private void DeleteAllMsg()
    {

      // Counts the messages that carry items. The remove-all request is sent only when at least
      // one message has none. For example, 5 messages with 3 of them carrying items sends the
      // request, while 5 of 5 shows "0 deleted" locally.
      int NoAwardCount = 0;
      for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
      {
          if(TankNetDataHolder.sOfflineMsg[i].items.Count > 0)
          {
              NoAwardCount++;
          }
      }
      if (TankNetDataHolder.sOfflineMsg.Count > 0 && NoAwardCount != TankNetDataHolder.sOfflineMsg.Count)
      {
          MessageObject Ms = new MessageObject();
          Ms.mType = (int)GameManager.ReceiveMsgType.MSG_SHOP;
          Ms.mCmd = (int)GameManager.MessageShopNetRequest.Light_Send_RemoveAll;
          GameManager.SendMessage(SendType.Send_Depot, Ms);
      }
      else
      {
          string content = Str.L("成功删除X条消息");
          content = content.Replace("X", "0");
          DepotMessage.SendGameMessage(ActionIndex.MESSAGE_NORMAL, content);
      }
    }
    private void SendSeverMsgItemGet(Info t_Info)
    {
      PROTO_OFFLINEMSG.TCM_GETITEM t_Data = new PROTO_OFFLINEMSG.TCM_GETITEM();
      t_Data.msgid = t_Info.msgId;
      // Convert.ToUInt32 throws OverflowException for a negative pos.
      t_Data.position = Convert.ToUInt32(t_Info.pos);
      MessageObject Ms = new MessageObject();
      Ms.mType = (int)GameManager.ReceiveMsgType.MSG_SHOP;
      Ms.mCmd = (int)GameManager.MessageShopNetRequest.Light_Send_GetItem;
      Ms.mObj = t_Data;
      GameManager.SendMessage(SendType.Send_Depot, Ms);
    }
    /// <summary>
    /// Asks the server to mark one message as opened. Callers update the local isopen flag and the
    /// unread counter themselves.
    /// </summary>
    private void SendSeverMsgIsRead(string id)
    {
      PROTO_OFFLINEMSG.TCM_SETOPEN t_Data = new PROTO_OFFLINEMSG.TCM_SETOPEN();
      t_Data.msgid = id;
      MessageObject Ms = new MessageObject();
      Ms.mType = (int)GameManager.ReceiveMsgType.MSG_SHOP;
      Ms.mCmd = (int)GameManager.MessageShopNetRequest.Light_Send_SetOpen;
      Ms.mObj = t_Data;
      GameManager.SendMessage(SendType.Send_Depot, Ms);
    }
    private void DeleteMsg(PROTO_OFFLINEMSG.TOfflineMsg data)
    {
      //邮件删除
      PROTO_OFFLINEMSG.TCM_REMOVE t_Data = new PROTO_OFFLINEMSG.TCM_REMOVE();
      t_Data.msgid = data.id;
      MessageObject Ms = new MessageObject();
      Ms.mType = (int)GameManager.ReceiveMsgType.MSG_SHOP;
      Ms.mCmd = (int)GameManager.MessageShopNetRequest.Light_Send_Remove;
      Ms.mObj = t_Data;
      GameManager.SendMessage(SendType.Send_Depot, Ms);
    }

    private void CloseDeleteMsgIdenty()
    {
      // GetComponentsInChildren without includeInactive returns only active descendants. Rows are
      // found by the "MsgItem" name that ShowMsgListItem gives them.
      Transform[] t_Transforms = baseObject.GetComponentsInChildren<Transform>();

      foreach (Transform t_Obj in t_Transforms)
      {
        if (t_Obj.name.Contains("MsgItem"))
        {
          GameObject t_DeleteButton = t_Obj.FindChild("CloseItemButton").gameObject;

          OnClickMessageItem msg = t_Obj.GetComponent<OnClickMessageItem>();
          // Only rows without items ever get a delete button, matching what ShowDeleteMsgIdenty
          // shows.
          if (t_DeleteButton && msg.offmsg.items.Count <= 0)
          {
            t_DeleteButton.SetActive(false);
          }
        }
      }
    }
    private void ShowDeleteMsgIdenty()
    {
      bool hashow = false;
      Transform[] t_Transforms = baseObject.GetComponentsInChildren<Transform>();
      foreach (Transform t_Obj in t_Transforms)
      {
        if (t_Obj.name.Contains("MsgItem"))
        {
          GameObject t_DeleteButton = t_Obj.FindChild("CloseItemButton").gameObject;

          var msg = t_Obj.GetComponent<OnClickMessageItem>();
          // Shows delete buttons on item-less rows only. If none exist, it shows a toast instead
          // of enabling the collider.
          if (t_DeleteButton && msg.offmsg.items.Count <= 0)
          {
            t_DeleteButton.SetActive(true);
            if (!hashow)
            {
              hashow = true;
            }
          }
        }
      }
      if (!hashow)
      {
        DepotMessage.SendGameMessage(ActionIndex.MESSAGE_NORMAL, Str.L("无可删除邮件"));
      }
      else
      {
        m_BoxCollider.enabled = true;
      }
    }
    /// <summary>
    /// Appending build used for next-page replies. It lays out the page's rows after the
    /// curShowMsgCount rows already shown. For example, with 20 rows shown, a page of 10 becomes
    /// rows 20–29, the first at y = -20*60 - 28 = -1228.
    /// </summary>
    private void RefreshMsgByType(List<PROTO_OFFLINEMSG.TOfflineMsg> t_OfflineMsgList, int type)
    {
      if (t_OfflineMsgList == null)
      {
        m_NomsgSprite.enabled = true;
        return;
      }

      if (type<0)
      {
        type = (int)OfflineMsgType.TYPE_ALL;
      }

      if (!baseObject)
      {
        baseObject = transform.FindChild("CenterAnchor").FindChild("Center").FindChild("Content").FindChild("ContentBasePanel").FindChild("Base").gameObject;
      }

       ResetAllPanel();
        for (int i = 0; i < t_OfflineMsgList.Count; i++)
        {
            PROTO_OFFLINEMSG.TOfflineMsg t_Offline = t_OfflineMsgList[i];
            // Only TYPE_ALL and TYPE_PERSONAL produce rows. Any other filter draws nothing, but
            // the page is still added to curShowMsgCount.
            if (type == (int)OfflineMsgType.TYPE_ALL || type == (int)OfflineMsgType.TYPE_PERSONAL)
            {
                ShowMsgListItem(i + curShowMsgCount, t_Offline);
            }
        }
        m_MsgItemPool.NPut(-1);
        curShowMsgCount += t_OfflineMsgList.Count;


      // The empty-state and delete-button choice here is based on this page's size.
      if (t_OfflineMsgList.Count <= 0)
      {
        m_NomsgSprite.enabled = true;
        if (m_AllDeleteButton && m_AllDeleteButton.activeSelf)
        {
          m_AllDeleteButton.SetActive(false);
        }
        if (m_DeleteButton && m_DeleteButton.activeSelf)
        {
          m_DeleteButton.SetActive(false);
        }

      }
      else
      {
        if (m_AllDeleteButton && !m_AllDeleteButton.activeSelf)
        {
          m_AllDeleteButton.SetActive(true);
        }
        if (m_DeleteButton && !m_DeleteButton.activeSelf)
        {
          m_DeleteButton.SetActive(true);
        }
        m_NomsgSprite.enabled = false;
      }
    }
    /// <summary>
    /// Full rebuild from sOfflineMsg with indices from 0. It also turns the collider off, which
    /// ends delete mode, and resets curShowMsgCount to the list length.
    /// </summary>
    private void RefreshMsgByType(int type)
    {
      if (TankNetDataHolder.sOfflineMsg == null)
      {
        m_NomsgSprite.enabled = true;
        return;
      }
      if (type < 0)
      {
        type = (int)OfflineMsgType.TYPE_ALL;
      }
 
      if (!m_BoxCollider)
      {
          m_BoxCollider = transform.GetComponent<BoxCollider>();
      }
      m_BoxCollider.enabled = false;
       ResetAllPanel();
        for (int i = 0; i < TankNetDataHolder.sOfflineMsg.Count; i++)
        {
            PROTO_OFFLINEMSG.TOfflineMsg t_Offline = TankNetDataHolder.sOfflineMsg[i];
            if (type == (int)OfflineMsgType.TYPE_ALL || type == (int)OfflineMsgType.TYPE_PERSONAL)
            {
                ShowMsgListItem(i, t_Offline);
            }
        }
        m_MsgItemPool.NPut(-1);
      // This count becomes the offset for the next appended page.
      curShowMsgCount = TankNetDataHolder.sOfflineMsg.Count;
      if (TankNetDataHolder.sOfflineMsg.Count <= 0)
      {
        m_NomsgSprite.enabled = true;
        if (m_AllDeleteButton && m_AllDeleteButton.activeSelf)
        {
          m_AllDeleteButton.SetActive(false);
        }

        if (m_DeleteButton && m_DeleteButton.activeSelf)
        {
          m_DeleteButton.SetActive(false);
        }
      }
      else
      {
        if (m_AllDeleteButton && !m_AllDeleteButton.activeSelf)
        {
          m_AllDeleteButton.SetActive(true);
        }

        if (m_DeleteButton && !m_DeleteButton.activeSelf)
        {
          m_DeleteButton.SetActive(true);
        }
        m_NomsgSprite.enabled = false;
      }
    }
    private void ShowMsgListItem(int index, PROTO_OFFLINEMSG.TOfflineMsg data)
    {
      // Each row is named MsgItem plus its index for the delete-button scans, and is stacked 60
      // units apart: index 2 sits at y = -2*60 - 28 = -148. The same 60 spacing appears in the
      // paging threshold.
      GameObject t_Obj = m_MsgItemPool.NPop("ui/Message_ui/MsgItem", 0);
      if (t_Obj)
      {
        t_Obj.transform.parent = baseObject.transform;
        t_Obj.name = "MsgItem" + index;
        t_Obj.transform.localPosition = new Vector3(340, -index * 60 - 28, -1);
        t_Obj.transform.localScale = new Vector3(1, 1, 1);
        
        UISprite bgSprite = t_Obj.transform.FindChild("Background").GetComponent<UISprite>();
        UIImageButton ImageButton = t_Obj.GetComponent<UIImageButton>();
        // Opened rows use the "h" sprites and a grey title. Unread rows use the "b" sprites, the
        // unread marker and a green title, written in NGUI [RRGGBB]…[-] colour markup.
        if (data.isopen)
        {
          if (bgSprite)
          {
              bgSprite.spriteName = bgHSprite1;
          }
          if (ImageButton)
          {
              ImageButton.normalSprite = bgHSprite1;
              ImageButton.hoverSprite = bgHSprite2;
              ImageButton.pressedSprite = bgHSprite2;
              ImageButton.disabledSprite = bgHSprite1;
          }
        }
        else
        {
          if (bgSprite)
          {
              bgSprite.spriteName = bgBSprite1;
          }
          if (ImageButton)
          {
              ImageButton.normalSprite = bgBSprite1;
              ImageButton.hoverSprite = bgBSprite2;
              ImageButton.pressedSprite = bgBSprite2;
              ImageButton.disabledSprite = bgBSprite1;
          }
        }
       
        UISprite mMRSprite = t_Obj.transform.FindChild("MsgIsReadSprite").GetComponent<UISprite>();
        if (mMRSprite)
        {
          mMRSprite.enabled = !data.isopen;
        }
        UILabel mMRL = t_Obj.transform.FindChild("MsgHaveReadLabel").GetComponent<UILabel>();
        if (mMRL)
        {
          mMRL.enabled = data.isopen;
          mMRL.text = Str.L("已读");
        }
        UISprite mMISprite = t_Obj.transform.FindChild("MsgIdentySprite").GetComponent<UISprite>();
        if (mMISprite)
        {
          // The attachment marker shows only when the message has items.
          mMISprite.enabled = data.items.Count <= 0 ? false : true;
        }
        UISprite mMIGSprite = t_Obj.transform.FindChild("MsgIsGuanFangSprite").GetComponent<UISprite>();
        if (mMIGSprite)
        {
          mMIGSprite.enabled = data.msgtype == PROTO_OFFLINEMSG.EOfflineMsgType.MSG_OFFICAL;
        }

        UILabel mMTL = t_Obj.transform.FindChild("MsgTitleLabel").GetComponent<UILabel>();
        if (mMTL)
        {
          if(data.isopen)
          {
            mMTL.text = "[" + "A4A4A4" + "]" + data.title + "[" + "-" + "]";
          }
          else
          {
            mMTL.text = "[" + "8FBE72" + "]" + data.title + "[" + "-" + "]";
          }
        }
        GameObject mDeleteTitle = t_Obj.transform.FindChild("CloseItemButton").gameObject;
        if (mDeleteTitle)
        {
          // A row starts without its delete button; ShowDeleteMsgIdenty reveals it later.
          mDeleteTitle.SetActive(false);
        }

        OnClickMessageItem t_Click = t_Obj.GetComponent<OnClickMessageItem>();
        if (t_Click)
        {
          // The click handler keeps the message so that the ItemClicked command and the delete
          // scans can read it back.
          t_Click.offmsg = data;
        }

        UIPanel t_UIPanel = t_Obj.GetComponent<UIPanel>();
        if (t_UIPanel)
        {
          // Destroys any UIPanel component on the pooled row.
          GameObject.Destroy(t_UIPanel);
        }
      }
    }
    private void SetMsgNum()
    {
      if (!msgNumLabel)
      {
          msgNumLabel = transform.FindChild("CenterAnchor").FindChild("Center").FindChild("Content").FindChild("MsgNumLabel").GetComponent<UILabel>();
      }
      msgNumLabel.text = TankNetDataHolder.sOfflineMsg.Count.ToString() + "/" + TankNetDataHolder.sCurOfflineMsgTotalCount.ToString();
    }
    /// <summary>
    /// Hides the list content, records the message in cur_Data, and shows one detail panel: 1 for
    /// the item panel, 2 for the text panel, 3 for the invite panel. Every call in this class
    /// passes 1.
    /// </summary>
    private void OpenMsgUIByType(PROTO_OFFLINEMSG.TOfflineMsg data, int type)
    {
      if (m_Content && m_Content.activeSelf)
      {
        m_Content.SetActive(false);
      }
      cur_Data = data;
      switch(type)
      {
        case 1:
          if(m_WenbenObject && m_WenbenObject.activeSelf)
          {
            m_WenbenObject.SetActive(false);
          }
          if(m_YaoqingObject && m_YaoqingObject.activeSelf)
          {
            m_YaoqingObject.SetActive(false);
          }
          SetMsgUIByType(m_DaojuObject, data);
          break;
        case 2:
          if(m_DaojuObject && m_DaojuObject.activeSelf)
          {
            m_DaojuObject.SetActive(false);
          }
          if(m_YaoqingObject && m_YaoqingObject.activeSelf)
          {
            m_YaoqingObject.SetActive(false);
          }
          SetMsgUIByType(m_WenbenObject, data);
          break;
        case 3:
          if(m_DaojuObject && m_DaojuObject.activeSelf)
          {
            m_DaojuObject.SetActive(false);
          }
          if(m_WenbenObject && m_WenbenObject.activeSelf)
          {
            m_WenbenObject.SetActive(false);
          }
          SetMsgUIByType(m_YaoqingObject, data);
          break;
      }
    }

    private void SetMsgUIByType(GameObject t_BaseObject, PROTO_OFFLINEMSG.TOfflineMsg data)
    {
      if (!t_BaseObject.activeSelf)
      {
        t_BaseObject.SetActive(true);
      }

      // The labels, sprite and button are cached from whichever panel is passed first, and are
      // then written on every later call even when another panel is passed.
      if (!mDaojuInfoLabel)
      {
        mDaojuInfoLabel = t_BaseObject.transform.FindChild("InfoLabel").GetComponent<UILabel>();
      }
      if (!mDaojuTipsLabel)
      {
        mDaojuTipsLabel = t_BaseObject.transform.FindChild("TipInfoLabel").GetComponent<UILabel>();
      }
      if (!mDaojuNoMsg)
      {
        mDaojuNoMsg = t_BaseObject.transform.FindChild("NoFujian").GetComponent<UISprite>();
      }
      if (!mDaojuAllGetButton)
      {
        mDaojuAllGetButton = t_BaseObject.transform.FindChild("AllGetButton").gameObject;
      }

      mDaojuInfoLabel.text = data.content;
      mDaojuTipsLabel.text = data.title;

      // With no items, the no-attachment sprite shows and the claim-all button hides. Otherwise it
      // is the reverse.
      if (data.items.Count <= 0)
      {
        mDaojuNoMsg.enabled = true;
        mDaojuAllGetButton.SetActive(false);
      }
      else
      {
        mDaojuNoMsg.enabled = false;
        mDaojuAllGetButton.SetActive(true);
      }
      // Without an item container, the method stops here. Item icons are not built, and the
      // previous/next buttons keep their old message id.
      if (!m_DaojuItemBase)
      {
        return;
      }
      RefreshDaojuItem(data);
      // The ids stored on LeftB and RightB come back as mObj in the PrevMsg and NextMsg commands.
      OnClickPreMsg t_PreMsg = t_BaseObject.transform.FindChild("LeftB").GetComponent<OnClickPreMsg>();
      if (t_PreMsg)
      {
        t_PreMsg.msgId = data.id;
      }

      OnClickNextMsg t_NextMsg = t_BaseObject.transform.FindChild("RightB").GetComponent<OnClickNextMsg>();
      if (t_NextMsg)
      {
        t_NextMsg.msgId = data.id;
      }
    }
    private void RefreshDaojuItem(PROTO_OFFLINEMSG.TOfflineMsg data)
    {
      for (int i = 0; i < data.items.Count; i++)
      {
        GameObject t_Obj = m_DaojuItemPool.NPop("ui/Message_ui/DaojuItem1", 0);
        if (t_Obj)
        {
          t_Obj.transform.parent = m_DaojuItemBase.transform;
          t_Obj.name = "DaojuItem" + (i + 1).ToString();
          // Icons are placed by slot position, not by loop index: position 0 goes to x = -295, and
          // position 3 goes to x = -295 + 300 = 5.
          t_Obj.transform.localPosition = new Vector3(-295 + 100 * (int)data.items[i].position, 94f, 0);
          t_Obj.transform.localScale = new Vector3(1, 1, 1);
          OnClickDaojuMsgGet t_ClickItem = t_Obj.GetComponent<OnClickDaojuMsgGet>();
          if(t_ClickItem)
          {
            t_ClickItem.mInfo.msgId = data.id;
            t_ClickItem.mInfo.pos = Convert.ToInt32(data.items[i].position);
            // The click component gets the message id, slot and resource id that
            // SendSeverMsgItemGet needs for a single claim.
            t_ClickItem.mInfo.sResid = data.items[i].id + string.Empty;
          }
          UILabel daojuCount = t_Obj.transform.FindChild("Count").GetComponent<UILabel>();
          if (daojuCount)
          {
            daojuCount.text = Convert.ToString(data.items[i].count);
          }
          string id = data.items[i].id + string.Empty;
          // Looks up the item row by id string. Column 8 is parsed as an int and used as the
          // sprite name, and column 1 is kept in awardName. int.Parse throws if column 8 is not
          // numeric.
          string[] name = (string[])DataManager.s_ItemData[id];
          if (name != null)
          {
            int icon_id = int.Parse(name[8]);
            awardName = name[1];
            UISprite daojuIcom = t_Obj.transform.FindChild("Icon").GetComponent<UISprite>();
            if (daojuIcom)
            {
              daojuIcom.spriteName = icon_id.ToString() ;
            }
          }
        }
      }
      m_DaojuItemPool.NPut(-1);
    }
    private void judgeSendServerDataFreshMsg()
    {
      // Runs only in the frame the left mouse button is released, and only when the list holder
      // and the message list exist.
      if(baseObject && baseObject.transform.parent && TankNetDataHolder.sOfflineMsg != null && Input.GetMouseButtonUp(0))
      {
        // Compares the list's scroll offset with count*60 - 149 (10 loaded rows give 451), and
        // asks for more only while the server total exceeds the loaded count.
        if (baseObject.transform.parent.localPosition.y >= TankNetDataHolder.sOfflineMsg.Count * 60 - 149 && TankNetDataHolder.sCurOfflineMsgTotalCount > TankNetDataHolder.sOfflineMsg.Count)
        {
          PROTO_OFFLINEMSG.TCM_NEXTPAGE t_Data = new PROTO_OFFLINEMSG.TCM_NEXTPAGE();
          // The next page is requested relative to the id of the last loaded message.
          t_Data.msgid = TankNetDataHolder.sOfflineMsg[TankNetDataHolder.sOfflineMsg.Count - 1].id;
          MessageObject Ms = new MessageObject();
          Ms.mType = (int)GameManager.ReceiveMsgType.MSG_SHOP;
          Ms.mCmd = (int)GameManager.MessageShopNetRequest.Light_Send_NextPage;
          Ms.mObj = t_Data;
          GameManager.SendMessage(SendType.Send_Depot, Ms);
          isNotSendServerDataFreshMsg = true;
        }
      }
    }
  }
}
