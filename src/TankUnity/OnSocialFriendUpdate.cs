/*
 * UpdateUI takes the friend-page messages and hands them to the list, selection, menu and chat
 * handlers. The list is rebuilt from TankNetDataHolder.sFriendsList into reused rows, and every
 * rebuild clears the selection. Menu actions act on mMenuButton.mId, set by SelectItem or
 * OpenChat, and send friend, team or corps requests to the room server. mChatFriendId names the
 * open private chat and decides whether an incoming message redraws the bubbles or only adds a
 * quick-chat tab.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTO_FRIEND;

namespace TankUnity
{
    /// <summary>
    /// 社交界面（PanelUI.SocialPanel_26）的好友页：好友列表（按关系分页）、选中的玩家与菜单、
    /// 搜索结果、玩家信息、与好友的私聊（气泡）。服务器的好友消息由 DepotManager 记进
    /// TankNetDataHolder 后以本地消息（GameMessageEvent UI_Social_*）交到这里。
    /// </summary>
    public class OnSocialFriendUpdate : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no friend page object
        /// exists.
        /// </summary>
        public static OnSocialSearchFriendDetail mSearchFriendDetail = null;

        public OnSocialSearchFriendDetail mSearchPanel;    //搜索面板
        public OnSocialRoleInfoDetail mRoleInfoPanel;      //玩家信息面板
        public OnClickSocialMenu mMenuButton;              //菜单按钮：mId 为选中的玩家，mType 为菜单的种类
        public UIGrid mFriendGrid;                         //好友列表
        public GameObject mChatPanel;                      //私聊面板
        public UILabel mChatName;                          //私聊对象的名字
        public UITable mChatTable;                         //私聊的气泡

        private const int cMenuKuaiJie = 4;                //快捷聊天的菜单

        /// <summary>
        /// The relation the list shows; it starts as friends and is replaced by
        /// UI_Social_FirendType.
        /// </summary>
        private int mListType = (int)GameSocialRelation.SGSR_FRIEND;
        /// <summary>
        /// Empty means no chat is open: SendChat then refuses to send, and OnFriendChat only adds
        /// tabs.
        /// </summary>
        private string mChatFriendId = string.Empty;
        /// <summary>
        /// Rows are kept and reused across rebuilds; extra rows are hidden, never destroyed.
        /// </summary>
        private List<SocialFriendItem> mItems = new List<SocialFriendItem>();
        /// <summary>
        /// Chat bubble rows follow the same reuse rule as the list rows.
        /// </summary>
        private List<SocialChat> mChatRows = new List<SocialChat>();

        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
            mSearchFriendDetail = mSearchPanel;
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            mSearchFriendDetail = null;
        }

        /// <summary>
        /// The page rebuilds every time it is shown, so a list that changed while it was hidden is
        /// current again.
        /// </summary>
        void OnEnable()
        {
            RefreshList();
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Only UI messages are handled. Each case casts mObj to the type its sender puts
            // there, so a payload of another type throws an invalid cast exception.
            if (Msg.mType != (int)GameMessageType.Game_UI_Message)
            {
                return;
            }
            switch (Msg.mCmd)
            {
                case (int)GameMessageEvent.UI_Social_FirendType:           //切换列表
                    mListType = (int)Msg.mObj;
                    RefreshList();
                    break;
                case (int)GameMessageEvent.UI_Social_SearchFriendResult:   //搜索结果，null 为没有这个玩家
                    // Search results are dropped while the search panel is not shown.
                    if (mSearchFriendDetail && mSearchFriendDetail.gameObject.activeInHierarchy)
                    {
                        mSearchFriendDetail.Refresh((TCltFriendInfo)Msg.mObj, FriendItemType.SearchFriend);
                    }
                    break;
                case (int)GameMessageEvent.UI_Social_MenuItemHandle:       //菜单项
                    OnMenuItem((int)Msg.mObj);
                    break;
                case (int)GameMessageEvent.UI_Social_ModifySelectFriend:   //选中列表中的一行
                    SelectItem((SocialFriendItem)Msg.mObj);
                    break;
                case (int)GameMessageEvent.UI_Social_KuaiJieChat_Append:   //收到一条私聊
                    OnFriendChat((TSM_FRIEND_CHAT)Msg.mObj);
                    break;
                case (int)GameMessageEvent.UI_Social_FriendListRefresh:    //好友列表改变
                    RefreshList();
                    break;
                case (int)GameMessageEvent.UI_Social_RoleInfoDetail:       //玩家信息
                    // Role details open only while this page is visible in the hierarchy.
                    if (gameObject.activeInHierarchy && mRoleInfoPanel)
                    {
                        mRoleInfoPanel.gameObject.SetActive(true);
                        mRoleInfoPanel.InitRoleInfo((TSM_FRIEND_DETAIL)Msg.mObj);
                    }
                    break;
                case (int)GameMessageEvent.UI_Social_FriendSendMsg:        //发送私聊
                    SendChat((string)Msg.mObj);
                    break;
                case (int)GameMessageEvent.UI_social_FriendChat:           //打开与这个玩家的私聊
                    OpenChat((string)Msg.mObj);
                    break;
                case (int)GameMessageEvent.UI_Social_Chat_Refresh:         //气泡排好
                    if (mChatTable)
                    {
                        mChatTable.repositionNow = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// 当前页的好友（关系为 mListType 的玩家）一人一行，多出的行隐藏。
        /// </summary>
        private void RefreshList()
        {
            // Without a grid or a friend list nothing changes, not even the selection.
            if (!mFriendGrid || TankNetDataHolder.sFriendsList == null)
            {
                return;
            }
            int lCount = 0;
            for (int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
            {
                TCltFriendInfo lInfo = TankNetDataHolder.sFriendsList[i];
                if (lInfo.eType != mListType)
                {
                    continue;
                }
                // A row is created only when there are more matches than rows; for example, 3 rows
                // and 5 matches adds rows 3 and 4.
                if (lCount >= mItems.Count)
                {
                    mItems.Add(NewRow("ui/Social/friendItem", mFriendGrid.transform).GetComponent<SocialFriendItem>());
                }
                SocialFriendItem lItem = mItems[lCount];
                lItem.gameObject.SetActive(true);
                lItem.name = "friendItem" + lCount;
                lItem.Init(lInfo, FriendItemType.CommonFriend);
                lCount++;
            }
            for (int i = lCount; i < mItems.Count; i++)
            {
                mItems[i].gameObject.SetActive(false);
            }
            // Hidden rows stay under the grid; repositionNow makes the grid lay its children out
            // again on its next update.
            mFriendGrid.repositionNow = true;
            // The selection is cleared after every rebuild, because a reused row may now show a
            // different player.
            SelectItem(null);
        }

        /// <summary>
        /// 选中一行：菜单对着这个玩家，菜单的种类是当前的列表。
        /// </summary>
        private void SelectItem(SocialFriendItem Item)
        {
            for (int i = 0; i < mItems.Count; i++)
            {
                // Only the row equal to Item is highlighted; a null Item highlights none.
                mItems[i].SetBg(mItems[i] == Item);
            }
            if (mMenuButton)
            {
                // Clearing mId makes every menu action show the select-a-player prompt.
                mMenuButton.mId = Item != null ? Item.mID : string.Empty;
                mMenuButton.mType = (uint)mListType;
            }
        }

        /// <summary>
        /// 一行：预制 Path 的一个拷贝，放在 Parent 下。
        /// </summary>
        private static GameObject NewRow(string Path, Transform Parent)
        {
            // Each call makes a new instance of the prefab loaded through ResourceManager; the
            // caller keeps the row for reuse.
            GameObject lObj = (GameObject)Object.Instantiate(ResourceManager.LoadResource<GameObject>(Path));
            lObj.transform.parent = Parent;
            lObj.transform.localScale = Vector3.one;
            return lObj;
        }

        /// <summary>
        /// Searches the friend list first, then the quick-chat list; an id found in neither gives
        /// an empty name.
        /// </summary>
        private string GetRoleName(string Id)
        {
            for (int i = 0; TankNetDataHolder.sFriendsList != null && i < TankNetDataHolder.sFriendsList.Count; i++)
            {
                if (TankNetDataHolder.sFriendsList[i].szID == Id)
                {
                    return TankNetDataHolder.sFriendsList[i].szName;
                }
            }
            for (int i = 0; TankNetDataHolder.sFriendKuaiJieList != null && i < TankNetDataHolder.sFriendKuaiJieList.Count; i++)
            {
                if (TankNetDataHolder.sFriendKuaiJieList[i].mId == Id)
                {
                    return TankNetDataHolder.sFriendKuaiJieList[i].mName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 菜单项（OnClickSocialMenu 给各项的编号）对菜单按钮选中的玩家。
        /// </summary>
        private void OnMenuItem(int Type)
        {
            // Menu actions work only on mMenuButton.mId; with no menu button or no selection, they
            // only show a prompt.
            string lId = mMenuButton ? mMenuButton.mId : string.Empty;
            if (string.IsNullOrEmpty(lId))
            {
                DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("请选择玩家"));
                return;
            }
            switch (Type)
            {
                case 0:     //查看玩家信息
                    DepotMessage.UILeague_RoleInfoPanel(lId);
                    break;
                case 1:     //删除好友
                    {
                        TCM_FRIEND_REMOVE lData = new TCM_FRIEND_REMOVE();
                        lData.szID = lId;
                        DepotMessage.SendRoomMessage(4, (int)eGameMessageType.PROTO_TYPE_FRIEND, lData);
                    }
                    break;
                case 2:     //屏蔽
                    SendMove(lId, GameSocialRelation.SGSR_BLACKLIST);
                    break;
                // Cases 3 and 9 both send a team invite, and only when s_InATeam is true.
                case 3:     //组队邀请
                case 9:
                    {
                        if (!TankNetDataHolder.s_InATeam)
                        {
                            DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("你不是队长或者需要创建一个队伍"));
                            return;
                        }
                        PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND lData = new PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND();
                        lData.friendID.Add(lId);
                        DepotMessage.SendRoomMessage(2, 64, lData);
                    }
                    break;
                case 4:     //战队邀请
                    {
                        PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_ADD lData = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_ADD();
                        lData.id = lId;
                        DepotMessage.SendRoomMessage((int)enCorpsMessageType.TCM_CORPS_COMMOND_MEMBER_ADD, (int)eGameMessageType.PROTO_TYPE_CORPS, lData);
                    }
                    break;
                case 7:     //删除快捷聊天
                    // If the deleted tab is the open chat, the chat panel closes as well.
                    TankNetDataHolder.DeleteSocialKuaiJieChat(lId);
                    if (lId == mChatFriendId)
                    {
                        CloseChat();
                    }
                    break;
                case 8:     //加为好友
                    {
                        // The relation decides the request. A player who is already a friend only
                        // gets a notice, no relation sends an append, and any other relation, such
                        // as blacklist, is moved to friends.
                        uint lRelation = TankNetDataHolder.GetSocialRelationType(lId);
                        if (lRelation == (uint)GameSocialRelation.SGSR_FRIEND)
                        {
                            // The X in the localized text is replaced by the player's name, which
                            // is empty when the id is unknown.
                            DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("你与X已经是好友关系").Replace("X", GetRoleName(lId)));
                        }
                        else if (lRelation == (uint)GameSocialRelation.SGSR_NONE)
                        {
                            TCM_FRIEND_APPEND lData = new TCM_FRIEND_APPEND();
                            lData.szID = lId;
                            lData.eType = (uint)GameSocialRelation.SGSR_FRIEND;
                            DepotMessage.SendRoomMessage((int)TFRIEND_CMD.GSC_FRIEND_APPEND, (int)eGameMessageType.PROTO_TYPE_FRIEND, lData);
                        }
                        else
                        {
                            SendMove(lId, GameSocialRelation.SGSR_FRIEND);
                        }
                    }
                    break;
            }
        }

        private void SendMove(string Id, GameSocialRelation Relation)
        {
            TCM_FRIEND_MOVE lData = new TCM_FRIEND_MOVE();
            lData.szID = Id;
            lData.eType = (uint)Relation;
            // Changes the relation of an existing entry to Relation; used for blocking and for
            // turning another relation into friendship.
            DepotMessage.SendRoomMessage((int)RoomClient.SendType.SendType_Game, (int)eGameMessageType.PROTO_TYPE_FRIEND, lData);
        }

        /// <summary>
        /// 打开与这个玩家的私聊：加一个快捷聊天页签，去掉他的未读，显示聊过的话。
        /// </summary>
        private void OpenChat(string Id)
        {
            // A null or empty id leaves all chat state unchanged.
            if (string.IsNullOrEmpty(Id))
            {
                return;
            }
            string lName = GetRoleName(Id);
            mChatFriendId = Id;
            // The quick-chat tab gets the name from the lists, which is empty for an id found in
            // neither.
            TankNetDataHolder.AddSocialKuaiJieChat(lName, Id);
            TankNetDataHolder.SetSocialChatMsgCorner(Id);
            // The menu now targets the chat partner with the quick-chat menu type, replacing any
            // list selection.
            if (mMenuButton)
            {
                mMenuButton.mId = Id;
                mMenuButton.mType = cMenuKuaiJie;
            }
            if (mChatPanel)
            {
                mChatPanel.SetActive(true);
            }
            if (mChatName)
            {
                mChatName.text = lName;
            }
            // Bubbles are rebuilt from sFriendChatMsgList in stored order, filtered by id, and
            // extra bubble rows are hidden; for example, 10 stored messages with 3 from this id
            // use rows 0 to 2.
            int lCount = 0;
            for (int i = 0; i < TankNetDataHolder.sFriendChatMsgList.Count; i++)
            {
                if (TankNetDataHolder.sFriendChatMsgList[i].szID == Id)
                {
                    ShowChatRow(lCount++, TankNetDataHolder.sFriendChatMsgList[i]);
                }
            }
            for (int i = lCount; i < mChatRows.Count; i++)
            {
                mChatRows[i].gameObject.SetActive(false);
            }
        }

        private void CloseChat()
        {
            mChatFriendId = string.Empty;
            if (mChatPanel)
            {
                mChatPanel.SetActive(false);
            }
        }

        /// <summary>
        /// 一条私聊：自己说的（发送者是自己）在右边，对方说的在左边。
        /// </summary>
        private void ShowChatRow(int Index, TSM_FRIEND_CHAT Data)
        {
            if (!mChatTable)
            {
                return;
            }
            if (Index >= mChatRows.Count)
            {
                GameObject lObj = NewRow("ui/TeamUI/SocialChat", mChatTable.transform);
                SocialChat lRow = lObj.GetComponent<SocialChat>();
                if (lRow == null)
                {
                    lRow = lObj.AddComponent<SocialChat>();
                }
                mChatRows.Add(lRow);
            }
            SocialChat lChat = mChatRows[Index];
            lChat.gameObject.SetActive(true);
            // The names 1000, 1001 and so on keep four digits for indexes up to 8999, so their
            // text order matches message order.
            lChat.name = (1000 + Index).ToString();
            // The side is chosen by comparing the sender name with the player's name, not the id;
            // with no player data, every bubble shows on the other side.
            bool lSelf = TankNetDataHolder.sPlayer != null && Data.szName == TankNetDataHolder.sPlayer.Name;
            lChat.InitChat(Data.szName, Data.szText, lSelf);
            mChatTable.repositionNow = true;
        }

        private void OnFriendChat(TSM_FRIEND_CHAT Data)
        {
            // A message for the open chat, while the page is visible, clears the unread mark and
            // redraws the whole conversation; any other message only makes sure a quick-chat tab
            // exists.
            if (Data.szID == mChatFriendId && gameObject.activeInHierarchy)
            {
                TankNetDataHolder.SetSocialChatMsgCorner(Data.szID);
                OpenChat(Data.szID);
            }
            else
            {
                TankNetDataHolder.AddSocialKuaiJieChat(Data.szName, Data.szID);
            }
        }

        /// <summary>
        /// 发给正在私聊的玩家；文字与大厅聊天一样过滤后，屏蔽字换成 *。
        /// </summary>
        private void SendChat(string Text)
        {
            if (string.IsNullOrEmpty(mChatFriendId))
            {
                DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("请选择要私聊的玩家"));
                return;
            }
            if (string.IsNullOrEmpty(Text))
            {
                DepotMessage.SendGameMessage((int)UIPanelType.General_Panel_2, Str.L("发送消息不能为空"));
                return;
            }
            TCM_FRIEND_CHAT lData = new TCM_FRIEND_CHAT();
            lData.szID = mChatFriendId;
            lData.szText = TrieFilter.Instance().Replace(GameUtil.CharacterFilter(Text), '*');
            // Nothing is added to the chat view here; bubbles come only from sFriendChatMsgList
            // when OpenChat redraws.
            DepotMessage.SendRoomMessage(5, (int)eGameMessageType.PROTO_TYPE_FRIEND, lData);
        }
    }
}
