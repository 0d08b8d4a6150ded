/*
 * Shows the squad the player belongs to and keeps a static copy of squad state that network
 * handlers update even while the panel is closed. The static handlers edit sData and
 * sChatDataList. Only when sTeamPanelOpen is set do they post Game messages (268, 274, 275, 292)
 * that UpdateUI or TeamPanelTotalController consume. The instance builds member rows in InitList,
 * reusing the SocialFriendItem objects held in the static sItem by list index, and remembers the
 * leader's id and the selected row. Menu and confirmation commands arriving in UpdateUI are turned
 * into type 67, 63 or 64 requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class TeamPanelController : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Squad snapshot. Null means the player is in no squad, and most handlers return early on
        /// null.
        /// </summary>
        public static PROTO_CORPS.TSM_CORPS_UPDATE_ALL sData;
        /// <summary>
        /// Chat history shared across panel instances; AddChatItem caps it at
        /// SocialChatController.MAX_COUNT.
        /// </summary>
        public static List<PROTO_CORPS.TSM_CORPS_CHAT> sChatDataList = null;
        /// <summary>
        /// Row components by index, aligned with the order of sData.players.
        /// </summary>
        public static List<SocialFriendItem> sItem;
        /// <summary>
        /// Set by Start and OnEnable, and cleared by DestoryTeam and by TeamPanelTotalController
        /// command 277. It decides whether static handlers post UI messages.
        /// </summary>
        public static bool sTeamPanelOpen = false;
        /// <summary>
        /// Chat messages received while the panel was closed; reset when it opens or a message is
        /// delivered.
        /// </summary>
        public static int sChatCount = 0;

        public SocialChatController mChatPanelController;
        public List<SocialChat> mChatList;
        private UITable mMemberTable;

        private UILabel mTeamName;
        private UILabel mName;
        private UILabel mMember;
        private UILabel mScore;
        private UILabel mRank;

        private GameObject mListMenu;
        private GameObject mMenu;
        public GameObject mSurePanel;

        private SocialFriendItem mSelectItem;
        /// <summary>
        /// Id of the member with corps_level 1, set by InitList. It is compared with the local
        /// player's id to choose the leader menu and to stop the leader from quitting.
        /// </summary>
        private string mCampId;

        private UIScrollBar mBar;
        private UIScrollBar mBar1;
        private UILabel mInput;

        /// <summary>
        /// League state of the local player, kept even when sData is null; see UpdateMemberInfo.
        /// </summary>
        public static int sLeagueState;

        /// <summary>
        /// Resets chat, snapshot and unread count; the rows in sItem and sTeamPanelOpen are left
        /// untouched.
        /// </summary>
        public static void Clear()
        {
            sChatDataList = null;
            sData = null;
            sChatCount = 0;
        }

        private void Awake()
        {
            // The list must exist before OnEnable hands it to InitAllChatItem.
            if (sChatDataList == null)
            {
                sChatDataList = new List<PROTO_CORPS.TSM_CORPS_CHAT>();
            }
            
            GameManager.RegisterUIUpdateObserver(this);

            Transform[] AllChildTransforms = GetComponentsInChildren<Transform>(); ;
            for (int i = 0, imax = AllChildTransforms.Length; i < imax; i++)
            {
                if(AllChildTransforms[i].name.Equals("Name"))
                {
                    mName = AllChildTransforms[i].GetComponent<UILabel>();
                }
                else if(AllChildTransforms[i].name.Equals("Number"))
                {
                    mMember = AllChildTransforms[i].gameObject.GetComponent<UILabel>();
                }
                else if (AllChildTransforms[i].name.Equals("Score"))
                {
                    // Score and Rank take the label from a child of the matched object, while
                    // Name, Number and TeamName use the object itself.
                    mScore = AllChildTransforms[i].GetComponentInChildren<UILabel>();
                }
                else if(AllChildTransforms[i].name.Equals("Rank"))
                {
                    mRank = AllChildTransforms[i].GetComponentInChildren<UILabel>();
                }
                else if (AllChildTransforms[i].name.Equals("TeamName"))
                {
                    mTeamName = AllChildTransforms[i].gameObject.GetComponent<UILabel>();
                }
            }

            // These are direct children; if one is absent, FindChild returns null and the
            // .gameObject access throws.
            mMemberTable = gameObject.transform.FindChild("MemberPanel").gameObject.GetComponent<UITable>();
            mListMenu = gameObject.transform.FindChild("ListMenu").gameObject;
            mMenu = gameObject.transform.FindChild("Menu").gameObject;

            if (sItem == null)
            {
                sItem = new List<SocialFriendItem>();
            }
        }

        private void OnDestroy()
        {
            // Rows are children of this panel and go with it, so their references are dropped. The
            // list object itself is kept for the next instance.
            if (sItem != null)
            {
                sItem.Clear();
            }

            GameManager.UnRegisterUIUpdateObserver(this);
        }

        private void Start()
        {
            sTeamPanelOpen = true;
            if (sChatDataList == null)
            {
                sChatDataList = new List<PROTO_CORPS.TSM_CORPS_CHAT>();
            }
        }

        private void OnEnable()
        {
            sTeamPanelOpen = true;
            // Opening the panel counts as having read all chat.
            sChatCount = 0;

            if (mChatList == null)
            {
                // Passing the previous list lets the chat controller reuse existing entries; on
                // the first enable there is nothing to reuse.
                mChatList = mChatPanelController.InitAllChatItem(sChatDataList, null);
            }
            else
            {
                mChatList = mChatPanelController.InitAllChatItem(sChatDataList, mChatList);
            }

            // Labels and rows are refreshed from the cached snapshot first, then a fresh ranking
            // is requested.
            InitPanel();
            SendShuaXinRank();
        }

        private void SendShuaXinRank()
        {
            // Requests only while in a squad, sending type 67, command 8 with no payload.
            if (sData == null)
            {
                return;
            }

            MessageObject Mesg = new MessageObject();
            Mesg.mCmd = 8;
            Mesg.mType = (ushort)67;
            Mesg.mObj = null;
            GameManager.SendMessage(SendType.Send_Depot, Mesg);
        }

        /// <summary>
        /// Returns true as soon as any member's league_state reaches sConfig.limit_count. For
        /// example, limit 3 with states 1 and 3 gives true. With no squad or an empty member list
        /// it returns false.
        /// </summary>
        public static bool CanEnterLeague()
        {
            if (sData == null)
            {
                return false;
            }

            List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
            for (int i = 0; i < MemberList.Count; i++)
            {
                if (MemberList[i].league_state >= TeamPanelTotalController.sConfig.limit_count)
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// The result depends only on FightTeamManager.CurrentAuthority: false for team-member
        /// authority, true for any other. The id argument is not read.
        /// </summary>
        public static bool CheckIsCamp(string id)
        {
            if (FightTeamManager.CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_TeamMember)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// At MAX_COUNT the entry at index 0 is removed before appending, so the list never grows
        /// past the cap. With the panel open, command 268 makes UpdateUI add the chat row. With it
        /// closed, the unread count grows instead.
        /// </summary>
        public static void AddChatItem(PROTO_CORPS.TSM_CORPS_CHAT data)
        {
            if(sChatDataList == null)
            {
                sChatDataList  = new List<PROTO_CORPS.TSM_CORPS_CHAT>();
            }
            if (sChatDataList.Count == SocialChatController.MAX_COUNT)
            {
                sChatDataList.RemoveAt(0);
            }

            sChatDataList.Add(data);
            if (sTeamPanelOpen)
            {
                MessageObject Mesg = new MessageObject((int)ProtoType.Game, 268, data);
                GameManager.SendMessage(SendType.Send_Game, Mesg);
                sChatCount = 0;

            }
            else
            {
                sChatCount++;
            }
        }

        /// <summary>
        /// Leaves sData unchanged and only posts 292, which UpdateUI answers by rebuilding the rows
        /// from sData.
        /// </summary>
        public static void AddMember(PROTO_CORPS.MemberCorpsInfo data)
        {
            if(sTeamPanelOpen)
            {
                MessageObject Mesg = new MessageObject((int)ProtoType.Game, 292, data);
                GameManager.SendMessage(SendType.Send_Game, Mesg);
            }
            
        }

        /// <summary>
        /// For the local id, this clears squad state and chat. If the panel is open, it posts 275
        /// after sData is nulled, so TeamPanelTotalController switches to the not-in-team panel.
        /// For another id, it removes the first matching member and posts 292 to rebuild the rows;
        /// an unknown id removes nothing.
        /// </summary>
        public static void SelfQuit(string id)
        {
            if (sData == null)
            {
                return;
            }

            if(id.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                UpdateUIInfo.sZhanDuiNameSeted = false;
                DepotMessage.SendGameMessage(211, Str.L("你已退出战队"));
                sData = null;
                sChatDataList.Clear();
                if(sTeamPanelOpen)
                {
                    MessageObject Mesg = new MessageObject((int)ProtoType.Game, 275, null);
                    GameManager.SendMessage(SendType.Send_Game, Mesg);
                }
            }
            else
            {
                List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
                for (int i = 0; i < MemberList.Count; i++)
                {
                    if (MemberList[i].id.Equals(id))
                    {
                        DepotMessage.SendGameMessage(211, string.Format("{0}{1}", MemberList[i].name, Str.L("已退出战队")));
                        MemberList.RemoveAt(i);
                        break;
                    }

                }

                if (sTeamPanelOpen)
                {
                    MessageObject Mesg = new MessageObject((int)ProtoType.Game, 292, id);
                    GameManager.SendMessage(SendType.Send_Game, Mesg);
                }
            }

            // The friend flag is cleared only when CheckIsCamp is true, and only on the first
            // friend whose szID matches.
            if(CheckIsCamp(TankNetDataHolder.sPlayer.SummonerID))
            {
                for(int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
                {
                    if(id.Equals(TankNetDataHolder.sFriendsList[i].szID))
                    {
                        TankNetDataHolder.sFriendsList[i].bteam = false;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Clears bteam on each friend whose szID matches a member, and leaves sData set. The open
        /// flag and unread count are reset even when the method returns early.
        /// </summary>
        public static void DestoryTeam()
        {
            sTeamPanelOpen = false;
            sChatCount = 0;

            if (sData == null || TankNetDataHolder.sFriendsList == null)
            {
                return;
            }

            List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
            for (int i = 0; i < MemberList.Count; i++)
            {
                string id = MemberList[i].id;
                for (int j = 0; j < TankNetDataHolder.sFriendsList.Count; j++)
			    {
			        if(id.Equals(TankNetDataHolder.sFriendsList[j].szID))
                    {
                        TankNetDataHolder.sFriendsList[j].bteam = false;
                        break;
                    }
			    }
            }
        }

        /// <summary>
        /// Follows the same steps as SelfQuit but with removal notices.
        /// </summary>
        public static void MemberQuit(string id)
        {
            if (sData == null)
            {
                return;
            }

            if (id.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                UpdateUIInfo.sZhanDuiNameSeted = false;
                // The notice reads sData.name, so it has to be built before sData is nulled below.
                DepotMessage.SendGameMessage(211, string.Format("{0}{1}{2}", Str.L("你已被请离"), sData.name, Str.L("战队")));
                sData = null;
                sChatDataList.Clear();
                if (sTeamPanelOpen)
                {
                    MessageObject Mesg = new MessageObject((int)ProtoType.Game, 275, null);
                    GameManager.SendMessage(SendType.Send_Game, Mesg);
                }
            }
            else
            {
                List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
                for (int i = 0; i < MemberList.Count; i++)
                {
                    if (MemberList[i].id.Equals(id))
                    {
                        DepotMessage.SendGameMessage(211, string.Format("{0}{1}", MemberList[i].name, Str.L("已被请离战队")));
                        MemberList.RemoveAt(i);
                        break;
                    }

                }

                if (sTeamPanelOpen)
                {
                    MessageObject Mesg = new MessageObject((int)ProtoType.Game, 292, null);
                    GameManager.SendMessage(SendType.Send_Game, Mesg);
                }
            }

            if (CheckIsCamp(TankNetDataHolder.sPlayer.SummonerID))
            {
                for (int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
                {
                    if (id.Equals(TankNetDataHolder.sFriendsList[i].szID))
                    {
                        TankNetDataHolder.sFriendsList[i].bteam = false;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Runs two passes. The first demotes the first member with corps_level 1; the second
        /// promotes the member whose id matches. For example, A(1), B(0) and ChangeCamp(B) give A
        /// 0, B 1. If no id matches, no member is left at level 1. Posting 292 makes InitList pick
        /// up the new mCampId.
        /// </summary>
        public static void ChangeCamp(string id)
        {
            if (sData == null)
            {
                return;
            }

            List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
            for (int i = 0; i < MemberList.Count; i++)
            {
                if (MemberList[i].corps_level == 1)
                {
                    MemberList[i].corps_level = 0;
                    break;
                }
            }

            for (int i = 0; i < MemberList.Count; i++)
            {
                if (MemberList[i].id.Equals(id))
                {
                    MemberList[i].corps_level = 1;
                    DepotMessage.SendGameMessage(211, string.Format("{0}{1}", MemberList[i].name, Str.L("成为战队队长")));
                    break;
                }

            }

            if (sTeamPanelOpen)
            {
                MessageObject Mesg = new MessageObject((int)ProtoType.Game, 292, null);
                GameManager.SendMessage(SendType.Send_Game, Mesg);
            }
        }

        /// <summary>
        /// Outside a squad, only sLeagueState is updated, whatever the type. Inside a squad it is
        /// updated only by a TPMI_League change whose id is the local player's.
        /// </summary>
        public static void UpdateMemberInfo(string id, int type, int value)
        {
            if (sData == null)
            {
                sLeagueState = value;
                return;
            }

            List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
            // Only the first member with a matching id is updated; an unknown id changes nothing
            // and posts nothing.
            for (int i = 0; i < MemberList.Count; i++)
            {
                if (MemberList[i].id.Equals(id))
                {
                    switch ((TeamPanelMemberInfo)type)
                    {
                        case TeamPanelMemberInfo.TPMI_Level:
                            // Every field except point receives value cast to uint, so -1 becomes
                            // 4294967295 there, while point keeps -1.
                            MemberList[i].level = (uint)value;
                            break;
                        case TeamPanelMemberInfo.TPMI_Rd:
                            MemberList[i].rd_level = (uint)value;
                            break;
                        case TeamPanelMemberInfo.TPMI_Vip:
                            MemberList[i].vip_level = (uint)value;
                            break;
                        case TeamPanelMemberInfo.TPMI_State:
                            MemberList[i].player_state = (uint)value;
                            break;
                        case TeamPanelMemberInfo.TPMI_League:
                            MemberList[i].league_state = (uint)value;
                            break;
                        case TeamPanelMemberInfo.TPMI_Score:
                            MemberList[i].point = value;
                            break;
                    }

                    // The null checks come first so that Equals is never called on a missing
                    // player or id.
                    if (TankNetDataHolder.sPlayer != null && TankNetDataHolder.sPlayer.SummonerID != null
                        && TankNetDataHolder.sPlayer.SummonerID.Equals(id)
                        && (TeamPanelMemberInfo)type == TeamPanelMemberInfo.TPMI_League)
                    {
                        sLeagueState = value;                        
                    }

                    if (sTeamPanelOpen)
                    {
                        // Posts 274 with the updated member; UpdateUI reinitialises the row whose
                        // mID matches.
                        MessageObject Mesg = new MessageObject((int)ProtoType.Game, 274, MemberList[i]);
                        GameManager.SendMessage(SendType.Send_Game, Mesg);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Makes one row per member in sData.players order. The type only names the row
        /// "Item"+type: 0 for corps_level 1, 1 for vip_level 1 with player_state 1 or 2, 2 for
        /// vip_level 0 with player_state 1 or 2, and 3 otherwise. For example, vip 1 with state 3
        /// passes neither state check and becomes 3, and vip 2 with state 1 becomes 3.
        /// </summary>
        private void InitList()
        {
            List<PROTO_CORPS.MemberCorpsInfo> MemberList = sData.players;
            bool created = false;
            // The first build happens when no rows exist. created becomes true only when there are
            // members, so an empty squad falls through to the second loop, which then does
            // nothing.
            if (sItem == null || sItem.Count == 0)
            {
                if (MemberList.Count > 0)
                {
                    for (int i = 0, imax = MemberList.Count; i < imax; i++)
                    {
                        PROTO_CORPS.MemberCorpsInfo info = MemberList[i];
                        if (info.corps_level == 1)
                        {
                            mCampId = MemberList[i].id;
                            CreateItem(0, MemberList[i]);
                        }
                        else
                        {
                            if (info.vip_level == 1)
                            {
                                if (info.player_state == 1 || info.player_state == 2)
                                {
                                    CreateItem(1, MemberList[i]);
                                    continue;
                                }
                            }

                            if (info.vip_level == 0)
                            {
                                if (info.player_state == 1 || info.player_state == 2)
                                {
                                    CreateItem(2, MemberList[i]);
                                    continue;
                                }
                            }

                            CreateItem(3, MemberList[i]);
                        }
                    }

                    created = true;
                }
            }

            if (!created)
            {
                for (int i = 0, imax = MemberList.Count; i < imax; i++)
                {
                    PROTO_CORPS.MemberCorpsInfo info = MemberList[i];
                    if (info.corps_level == 1)
                    {
                        mCampId = MemberList[i].id;
                        // Row i is reused when it exists. Otherwise CreateItem appends one,
                        // keeping sItem aligned with member indices because appends happen in
                        // order. For example, with 3 rows and 5 members, rows 0 to 2 are
                        // reinitialised and rows 3 and 4 are appended.
                        if (i + 1 > sItem.Count)
                        {
                            CreateItem(0, MemberList[i]);
                        }
                        else
                        {
                            SetItem(0, MemberList[i], sItem[i]);
                        }
                    }
                    else
                    {
                        if (info.vip_level == 1)
                        {
                            if (info.player_state == 1 || info.player_state == 2)
                            {
                                if (i + 1 > sItem.Count)
                                {
                                    CreateItem(1, MemberList[i]);
                                }
                                else
                                {
                                    SetItem(1, MemberList[i], sItem[i]);
                                }
                                continue;
                            }
                        }

                        if (info.vip_level == 0)
                        {
                            if (info.player_state == 1 || info.player_state == 2)
                            {
                                if (i + 1 > sItem.Count)
                                {
                                    CreateItem(2, MemberList[i]);
                                }
                                else
                                {
                                    SetItem(2, MemberList[i], sItem[i]);
                                }
                                continue;
                            }
                        }

                        if (i + 1 > sItem.Count)
                        {
                            CreateItem(3, MemberList[i]);
                        }
                        else
                        {
                            SetItem(3, MemberList[i], sItem[i]);
                        }
                    }


                }

                // Surplus rows are hidden, not destroyed, so a later larger list reactivates them
                // through SetItem. For example, 5 rows and 3 members hide rows 3 and 4.
                if(sItem.Count > MemberList.Count)
                {
                    for(int i = MemberList.Count; i < sItem.Count; i++)
                    {
                        sItem[i].gameObject.SetActive(false);
                    }
                }
            }

            // Hands joystick focus to this panel when joystick input is enabled.
            if(JoyStick.JSHub.sEnableJs)
            {
                gameObject.GetComponent<JoyStick.Function.TeamNoramlPanel>().OnFocus();
            }
        }

        /// <summary>
        /// Does nothing without a squad. The member label reads number/limit, for example 7 members
        /// and limit 20 show "7/20".
        /// </summary>
        private void InitPanel()
        {
            if(sData == null)
            {
                return;
            }

            mName.text = sData.name;
            mTeamName.text = sData.name;
            mMember.text = sData.number + "/" + TeamPanelTotalController.sConfig.limit_number;
            mRank.text = sData.rank + string.Empty;
            mScore.text = sData.total_point + string.Empty;

            // Scroll bars and the input label are looked up once and then cached.
            if (mBar == null)
            {
                mBar = gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
            }

            // With more than three chat entries the bar is moved to the end, so the newest entries
            // show.
            if (sChatDataList.Count > 3)
            {
                mBar.scrollValue = 1;
            }

            if (mInput == null)
            {
                mInput = gameObject.transform.FindChild("Input/Info").gameObject.GetComponent<UILabel>();
            }
            mInput.text = Str.L("点击输入聊天内容");
          
            InitList();


            // The selection is cleared after the rebuild because rows may now hold different
            // members.
            mSelectItem = null;
            if (mBar1 == null)
            {
                mBar1 = gameObject.transform.FindChild("Scroll Bar1").gameObject.GetComponent<UIScrollBar>();
            }
            mBar1.scrollValue = 0;
        }

        /// <summary>
        /// Reactivates a pooled row, renames it by type and reinitialises it. A null row falls back
        /// to CreateItem. Setting repositionNow asks the table to lay out again.
        /// </summary>
        private void SetItem(int type, PROTO_CORPS.MemberCorpsInfo data, SocialFriendItem item)
        {
            if (item == null)
            {
                CreateItem(type, data);
            }
            else
            {
                item.gameObject.SetActive(true);
                item.gameObject.name = "Item" + type;
                item.Init(data, FriendItemType.TeamMember);
                mMemberTable.repositionNow = true;
            }
        }

        /// <summary>
        /// Prefab loaded on the first CreateItem and then shared by every instance.
        /// </summary>
        private static UnityEngine.Object sItemObject = null;
        /// <summary>
        /// Instantiates the row under the member table with unit scale and z of -1. It registers
        /// the transform in the table's children and appends the component to sItem.
        /// </summary>
        private void CreateItem(int type, PROTO_CORPS.MemberCorpsInfo data)
        {
            if (sItemObject == null)
            {
                sItemObject = ResourceManager.LoadResource<UnityEngine.Object>("ui/Social/friendItem");
            }

            GameObject go = UnityEngine.Object.Instantiate(sItemObject) as GameObject;
            go.name = "Item" + type;
            go.transform.parent = mMemberTable.gameObject.transform;
            go.transform.localScale = Vector3.one;
            Vector3 pos = go.transform.localPosition;
            pos.z = -1;
            go.transform.localPosition = pos;
            mMemberTable.children.Add(go.transform);
            SocialFriendItem friend = go.GetComponent<SocialFriendItem>();
            friend.Init(data, FriendItemType.TeamMember);
            if (sItem == null)
            {
                sItem = new List<SocialFriendItem>();
            }
            sItem.Add(friend);

            mMemberTable.repositionNow = true;
            
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == (int)ProtoType.Game)
            {
                if (Msg.mCmd == 268) //聊天
                {
                    // Passes the history size along with the new message to the chat controller.
                    mChatList = mChatPanelController.AddChat((PROTO_CORPS.TSM_CORPS_CHAT)Msg.mObj, mChatList, sChatDataList.Count);
                }
                else if (Msg.mCmd == 269)
                {
                    // Command 269 repeats InitPanel's scroll-to-end rule.
                    if (mBar == null)
                    {
                        mBar = gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
                    }
                    if (sChatDataList.Count > 3)
                    {
                        mBar.scrollValue = 1;
                    }
                }
                else if (Msg.mCmd == 272)
                {
                    mMenu.gameObject.SetActive(false);
                    mListMenu.gameObject.SetActive(false);
                }
                else if (Msg.mCmd == 271) //打开菜单1
                {
                    mMenu.gameObject.SetActive(true);
                    // The leader variant is chosen when mCampId, from the latest InitList, equals
                    // the local player's id.
                    mMenu.gameObject.GetComponent<MenuController>().Init(mCampId.Equals(TankNetDataHolder.sPlayer.SummonerID));
                }
                else if (Msg.mCmd == 270) //打开菜单2
                {
                    SocialFriendItem item = (SocialFriendItem)Msg.mObj;
                    mListMenu.gameObject.SetActive(true);
                    // The highlight moves from the previous selection to the clicked row.
                    if (mSelectItem == null)
                    {
                        mSelectItem = item;
                        mSelectItem.SetBg(true);
                        mListMenu.gameObject.GetComponent<MenuController>().Init(mCampId.Equals(TankNetDataHolder.sPlayer.SummonerID));
                    }
                    else
                    {
                        item.SetBg(true);
                        if (mSelectItem != null)
                        {
                            mSelectItem.SetBg(false);
                        }
                        mSelectItem = item;
                        mListMenu.gameObject.GetComponent<MenuController>().Init(mCampId.Equals(TankNetDataHolder.sPlayer.SummonerID));

                    }
                }
                else if (Msg.mCmd == 273)  //战队 
                {
                    // mObj is a boxed int: 1 refreshes the member count, 2 the total points, 3 the
                    // rank; other values change nothing.
                    int type = (int)Msg.mObj;
                    switch (type)
                    {
                        case 1:
                            mMember.text = sData.number + "/" + TeamPanelTotalController.sConfig.limit_number;
                            break;
                        case 2:
                            mScore.text = sData.total_point + string.Empty;
                            break;
                        case 3:
                            mRank.text = sData.rank + string.Empty;
                            break;
                    }
                }
                else if (Msg.mCmd == 274)
                {
                    PROTO_CORPS.MemberCorpsInfo data = (PROTO_CORPS.MemberCorpsInfo)Msg.mObj;
                    // Rows are matched by mID, and only the first match is reinitialised.
                    for (int i = 0; i < sItem.Count; i++)
                    {
                        if (sItem[i].mID.Equals(data.id))
                        {
                            sItem[i].Init(data, FriendItemType.TeamMember);
                            break;
                        }
                    }
                }
                else if (Msg.mCmd == 279)   //设置panel2
                {
                    // Builds the confirmation text for the pressed action. Del and Change insert
                    // the selected row's name, and any other type leaves the text empty. The
                    // confirmation panel then receives both the type and the text.
                    int type = (int)Msg.mObj;
                    string content = string.Empty;
                    switch ((TeamPanelPressType)type)
                    {
                        case TeamPanelPressType.TPPT_Quit:
                            content = Str.L("退出战队将无法参加战队排行活动,你确定要退出战队吗？");
                            break;
                        case TeamPanelPressType.TPPT_Del:
                            content = string.Format("{0}{1}{2}", Str.L("请离成员会将该成员贡献的战队积分从总积分中扣除,可能影响战队排行.你确定要将") , mSelectItem.GetName() , Str.L("从战队中请离吗?"));
                            break;
                        case TeamPanelPressType.TPPT_Change:
                            content = string.Format("{0}{1}{2}",  Str.L( "你确定要将队长移交给"), mSelectItem.GetName(), Str.L("吗?"));
                            break;
                        case TeamPanelPressType.TPPT_Destory:
                            content = Str.L("你确定要解散战队吗?");
                            break;
                    }
                    mSurePanel.gameObject.SetActive(true);
                    mSurePanel.gameObject.GetComponent<SurePanelController>().Init(type, content);
                }
                else if (Msg.mCmd == 286)
                {
                    // Command 286 sends type 67, command 1 with no payload.
                    MessageObject Mesg = new MessageObject();
                    Mesg.mCmd = (ushort)1;
                    Mesg.mType = (ushort)67;
                    Mesg.mObj = null;
                    GameManager.SendMessage(SendType.Send_Depot, Mesg);
                }
                else if (Msg.mCmd == 287)   //退出
                {
                    // The leader, as recorded in mCampId, gets a notice instead of a quit request.
                    if(TankNetDataHolder.sPlayer.SummonerID.Equals(mCampId))
                    {
                        DepotMessage.SendGameMessage(211, Str.L("战队队长无法退出战队"));
                        return;
                    }

                    MessageObject Mesg = new MessageObject();
                    Mesg.mCmd = (ushort)2;
                    Mesg.mType = (ushort)67;
                    Mesg.mObj = null;
                    GameManager.SendMessage(SendType.Send_Depot, Mesg);
                }
                else if (Msg.mCmd == 284)
                {
                    if (mSelectItem == null)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("请选择将要移交队长的玩家"));
                        return;
                    }
                    // Sends a leader-transfer request for the selected row's id as type 67,
                    // command 5.
                    PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_TRANSFER data = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_TRANSFER();
                    data.id = mSelectItem.mID;
                    MessageObject Mesg = new MessageObject();
                    Mesg.mCmd = (ushort)5;
                    Mesg.mType = (ushort)67;
                    Mesg.mObj = data;
                    GameManager.SendMessage(SendType.Send_Depot, Mesg);

                }
                else if (Msg.mCmd == 285)  //请离
                {
                    if (mSelectItem == null)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("请选择将要请离的玩家"));
                        return;
                    }
                    // Sends a removal request for the selected row's id as type 67, command 4.
                    PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_DEL data = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_DEL();
                    data.id = mSelectItem.mID;
                    MessageObject Mesg = new MessageObject();
                    Mesg.mCmd = (ushort)4;
                    Mesg.mType = (ushort)67;
                    Mesg.mObj = data;
                    GameManager.SendMessage(SendType.Send_Depot, Mesg);

                }
                else if (Msg.mCmd == 288)
                {
                    if (mSelectItem == null)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("请选择将要查看的玩家"));
                        return;
                    }

                    // IsFromFigthTeamOpen is set before the detail request goes out through
                    // SendRoomMessage(8, 63, ...).
                    PROTO_FRIEND.TCM_FRIEND_DETAIL data = new PROTO_FRIEND.TCM_FRIEND_DETAIL();
                    data.szID = mSelectItem.mID;
                    FightTeamManager.IsFromFigthTeamOpen = true;
                    DepotMessage.SendRoomMessage(8, 63, data);
                }
                else if (Msg.mCmd == 289)  //添加好友
                {

                    if (mSelectItem == null)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("请选择玩家"));
                        return;
                    }
                    // No request is sent if the player is already a friend; otherwise an append
                    // request with eType 2 goes out.
                    if (TankNetDataHolder.CheckIsInFriendList(mSelectItem.mID))
                    {
                        DepotMessage.SendGameMessage(211, Str.L("已经是好友了"));
                        return;
                    }

                    PROTO_FRIEND.TCM_FRIEND_APPEND data = new PROTO_FRIEND.TCM_FRIEND_APPEND();
                    data.szID = mSelectItem.mID;
                    data.eType = (uint)2;
                    DepotMessage.SendRoomMessage(2, 63, data);
                }
                else if (Msg.mCmd == 292)
                {
                    // Command 292 is posted by the static handlers after sData changes.
                    InitList();
                }
                else if (Msg.mCmd == 290)  //邀请加入房间
                {
                    if (mSelectItem == null)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("请选择要组队的玩家"));
                        return;
                    }

                    if (!TankNetDataHolder.s_InATeam)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("你不是队长或者需要创建一个队伍"));
                        return;
                    }

                    MessageObject Mesg = new MessageObject();
                    PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND data = new PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND();
                    Mesg.mCmd = (ushort)2;
                    Mesg.mType = (ushort)64;
                    Mesg.mObj = data;
                    // The id is added after data is attached to mObj; it is the same object, so
                    // the message carries it.
                    data.friendID.Add(mSelectItem.mID);
                    GameManager.SendMessage(SendType.Send_Depot, Mesg);
                }
                else if (Msg.mCmd == 291)   //私聊
                {
                    if (mSelectItem == null)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("请选择要私聊的玩家"));
                        return;
                    }

                    // The private-chat request is sent only when the selected player is not in the
                    // friend list; otherwise nothing happens.
                    if (!TankNetDataHolder.CheckIsInFriendList(mSelectItem.mID))
                    {
                        PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT data = new PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT();
                        data.szID = mSelectItem.mID;
                        DepotMessage.SendRoomMessage(11, 63, data);
                    }
                }
            }
        }
       
    }
}
