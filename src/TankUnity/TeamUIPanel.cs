/*
 * Drives the team-room screen. A static dispatcher turns numbered server team messages into
 * updates of seven member slots, mode toggles, chat rows and the matching tip. The Send* methods
 * build outgoing requests, each with type 64, and pass them to GameManager.SendMessage. Some
 * messages arrive before the panel can apply them: no instance exists, the panel is hidden, or the
 * target slot is still empty. These go to a static cache, and Show replays it through the same
 * dispatcher. Team state lives in static fields that other classes also touch; ReleaseAll resets
 * it when leaving a team, and OnDestroy also clears pools, invites and the cache.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Timers;
using System;
using JoyStick;
using JoyStick.Function;


namespace TankUnity
{
    /// <summary>
    /// Only the first instance to wake is stored in s_TeamUIPanel, and the static message handler
    /// works on that stored instance.
    /// </summary>
    public class TeamUIPanel : MonoBehaviour
    {
        /// <summary>
        /// Root of the screen. Cmd 1 is applied only while it is active in the hierarchy, and cmd 2
        /// only while it is activeSelf or a team is being created; otherwise both are cached.
        /// </summary>
        public GameObject m_RealPanel;
        public GameObject m_GamePanel;
        public GameObject m_SelectPanel;
        public GameObject m_FriendPanel;


        /// <summary>
        /// Table that parents the chat rows; AddChat names each row from s_TeamChatIndex so it can
        /// later find and remove the oldest row by name.
        /// </summary>
        public UITable m_SubChatPanel;
        public UITable m_SubFriendPanel;
        public UITable m_SubFightPanel;

        public GameObject m_SubSelectPanel;
        /// <summary>
        /// Setting its scrollValue to 1 scrolls the chat to the newest row.
        /// </summary>
        public UIScrollBar m_ChatBar;
        /// <summary>
        /// Input box behind the tank list, enabled by InitTankSelect only when some row holds more
        /// than three tanks, and then sized to that row.
        /// </summary>
        public BoxCollider m_SubBox;
        /// <summary>
        /// Empty-list tips: m_NFTip for the friends tab, m_NTTip for the corps tab.
        /// </summary>
        public GameObject m_NFTip;
        public GameObject m_NTTip;

        public GameObject m_Close;

        /// <summary>
        /// Mode toggles indexed by team mode; cmd 1 selects the entry at the server's mode and
        /// deselects the others.
        /// </summary>
        public OnClickModeTank[] m_FModes;
        public GameObject m_StartButton;
        public GameObject m_PrepareButton;
        public GameObject m_CancelButton;
        public GameObject m_UseTank;
        public GameObject m_Repair;

        public TeamTip m_FriendTip;
        public TeamTip m_QuitTip;
        public PiPeiTip m_PiPeiTip;

        /// <summary>
        /// One slot per team position; the server's Pos is used directly as the index, so it must
        /// be below MAX_NUM_COUNT.
        /// </summary>
        public TeamMember[] m_Members = new TeamMember[MAX_NUM_COUNT];
        public UICheckbox[] m_Modes = new UICheckbox[MAX_NUM_COUNT];

        public OnActiveTankTable[] m_TankTable = new OnActiveTankTable[3];
        /// <summary>
        /// Per-row item counters used by InitTankSelect; the row is the tank's m_TankType, which
        /// therefore has to be 0, 1 or 2.
        /// </summary>
        public int[] m_TankTypeIndex = new int[3];

        /// <summary>
        /// Slot count, also sent as maxNum by SendCreateGameMsg.
        /// </summary>
        public const int MAX_NUM_COUNT = 7;
        /// <summary>
        /// Chat row limit; AddChat keeps the same limit with the literal 100.
        /// </summary>
        public const int MAX_CHAT_COUNT = 100;

        /// <summary>
        /// Tank grid rows in InitTankSelect: each tank type gets a row TNAK_OFFSET_H below the
        /// previous one, starting at TNAK_OFFSET_Y.
        /// </summary>
        public const int TNAK_OFFSET_Y = -20;
        public const int TNAK_OFFSET_H = -100;

        /// <summary>
        /// Columns start at TANK_OFFSET_X and advance by TNAK_OFFSET_W for each tank already placed
        /// in that row.
        /// </summary>
        public const int TANK_OFFSET_X = 10;
        public const int TNAK_OFFSET_W = 210;


        /// <summary>
        /// Instance the static methods use; it is null until Awake runs and again after OnDestroy,
        /// and while it is null the handler caches most messages.
        /// </summary>
        public static TeamUIPanel s_TeamUIPanel;

        /// <summary>
        /// Messages that could not be applied yet, stored with their cmd and payload; UpdateExit2
        /// replays them in arrival order and then empties the list.
        /// </summary>
        public static List<TeamMSG> s_MessageCacher = new List<TeamMSG>();

        /// <summary>
        /// Occupied slots: set from the cmd 2 list size, raised by cmd 7 and lowered by cmd 8;
        /// InitTankSelect does nothing while it is zero or below.
        /// </summary>
        public static int s_TeamMemberCount = 0;
        /// <summary>
        /// Chat rows currently kept, held at 100 by AddChat.
        /// </summary>
        public static uint s_TeamChatCount = 0;
        /// <summary>
        /// Ever-rising chat row number used for row names; ReleaseAll does not reset it, so names
        /// stay unique across teams.
        /// </summary>
        public static uint s_TeamChatIndex = 0;
        /// <summary>
        /// Index of the selected entry in m_FModes.
        /// </summary>
        public static uint s_TeamMode = 0;

        /// <summary>
        /// Last maxNum received with cmd 1.
        /// </summary>
        public static uint s_FightNum = 0;

        /// <summary>
        /// Member that SendKickOrExitMsg expels when in kick mode.
        /// </summary>
        public static TeamMember s_CurTank;
        /// <summary>
        /// This player's and the leader's slots, compared by level in checkTankLevel and
        /// InitTankSelect.
        /// </summary>
        public static TeamMember s_MyTank;
        public static TeamMember s_LeaderTank;

        /// <summary>
        /// A leader may pick a tank of any level, is the only one who can start matching, and is
        /// not un-readied when a tank expires.
        /// </summary>
        public static bool s_isTeamLeader = false;
        /// <summary>
        /// Pools that supply friend rows and tank items; items are returned to them before each
        /// rebuild.
        /// </summary>
        private GameObjectPool m_FriendItemPool;
        private GameObjectPool m_TankItemPool;

        /// <summary>
        /// Which list is showing: 1 for friends, 2 for corps, 0 after OnDestroy; SelectAllCheckBox
        /// uses it to choose the list.
        /// </summary>
        public static int s_SelectedFriend = 0;

        /// <summary>
        /// The friend and corps lists are built once and then reused; ReleaseAll clears only the
        /// friend flag, while OnDestroy clears both.
        /// </summary>
        public static bool s_FriendHasInit = false;
        public static bool s_FightHasInit = false;

        //收到邀请列表
        public static Queue<PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND> s_InviteList = new Queue<PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND>();
        /// <summary>
        /// Invite currently on screen, answered by SendAcceptOrJejectMsg.
        /// </summary>
        public static PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND s_CurInVite;

        /// <summary>
        /// While true, Update leaves the invite queue alone; cmd 2 and OnDestroy set it back to
        /// false.
        /// </summary>
        public static bool s_HasShowInvite = false;

        /// <summary>
        /// When set, the next cmd 1 opens the panel, but only while the main UI's base is visible,
        /// and then clears the flag.
        /// </summary>
        public static bool s_NeedOpen = false;

        /// <summary>
        /// Select-all box shared by the friend and corps lists, found by path in Awake.
        /// </summary>
        protected UICheckbox mCheckSelectAll = null;

      
        /// <summary>
        /// The panel is activated before the replay, so cached cmd 1 and cmd 2 messages see it
        /// active and are applied instead of being cached again.
        /// </summary>
        public void Show()
        {
            m_RealPanel.gameObject.SetActive(true);
            UpdateExit2();
        }

        

        /// <summary>
        /// Hiding replays nothing; cmd 1 and cmd 2 arriving while hidden wait in the cache until
        /// the next Show.
        /// </summary>
        public void Hiden()
        {
            m_RealPanel.gameObject.SetActive(false);
        }

        private bool isUpdate = false;

        /// <summary>
        /// The child CentAnchor/Friend/Checkbox must exist under this object for the select-all
        /// callback to be attached.
        /// </summary>
        void Awake()
        {
            if (s_TeamUIPanel == null)
            {
                s_TeamUIPanel = this;
            }

            m_FriendItemPool = PoolManager.Instance().GetPool(PoolIndex.TeamFriendItemPool);
            m_TankItemPool = PoolManager.Instance().GetPool(PoolIndex.TeamTankItemPool);
            mCheckSelectAll = transform.FindChild("CentAnchor/Friend/Checkbox").GetComponent<UICheckbox>();
            mCheckSelectAll.onStateChange = SelectAllCheckBox;
        }

        void Start()
        {

        }

        /// <summary>
        /// Besides team state, clears pools, invites, list flags and the cache, so a later instance
        /// starts from nothing.
        /// </summary>
        void OnDestroy()
        {
            PoolManager.ReleaseSinglePool((int)PoolIndex.TeamFriendItemPool);
            PoolManager.ReleaseSinglePool((int)PoolIndex.TeamTankItemPool);
            s_TeamUIPanel = null;
            s_HasShowInvite = false;
            s_InviteList.Clear();
            s_FriendHasInit = false;
            s_FightHasInit = false;
            s_SelectedFriend = 0;
            ReleaseAll();
            s_MessageCacher.Clear();
        }

        /// <summary>
        /// Resets the team state shared with TankSelectItem, OnClickMyRepair and TeamMember. Chat
        /// rows, pooled items, s_TeamChatIndex and s_FightHasInit are left as they are.
        /// </summary>
        void ReleaseAll()
        {
            s_TeamMemberCount = 0;
            s_TeamChatCount = 0;
            s_TeamMode = 0;
            s_FightNum = 0;
            s_isTeamLeader = false;
            s_FriendHasInit = false;
                     
            s_CurTank = null;
            s_MyTank = null;
            s_LeaderTank = null;

            TankSelectItem.s_curSelectItem = null;

            OnClickMyRepair.s_IsClickMyRePair = false;
            TeamMember.s_Nation = 0;
        }

        /// <summary>
        /// Leaving a team: a visible matching tip gets the same Init(0, 3) call as cmd 11, team
        /// state is reset, and the main UI comes back only if this panel was showing.
        /// </summary>
        void Exit()
        {
            if (s_TeamUIPanel.m_PiPeiTip.gameObject.activeInHierarchy)
            {
                s_TeamUIPanel.m_PiPeiTip.Init(0, 3);
            }
            ReleaseAll();

            if (s_TeamUIPanel.m_RealPanel.activeInHierarchy)
            {
                Hiden();
                MainUI.s_MainUI.Show();
            }

            if (s_MessageCacher != null)
            {
                s_MessageCacher.Clear();
            }
        }


        /// <summary>
        /// Dispatches one team message by cmd; obj must be the payload type that the chosen branch
        /// casts to, or the explicit cast throws InvalidCastException.
        /// </summary>
        public static void OnReceiveNetMessage(int cmd, object obj)
        {
            if (s_TeamUIPanel != null)
            {
                //进入房间
                if (cmd == 1)
                {
                    // Show replays the cache first, so older messages are applied before this one.
                    if (s_NeedOpen)
                    {
                        if (MainUI.s_MainUI.mBase.activeSelf)
                        {
                            s_NeedOpen = false;
                            s_TeamUIPanel.Show();
                        }
                    }
                    // When the panel is not active, the message goes to the cache below.
                    if (s_TeamUIPanel.m_RealPanel.gameObject.activeInHierarchy)
                    {
                        PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO _Info = (PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO)obj;

                        if (_Info != null)
                        {
                            // Mode 3 is folded into mode 2: a server mode of 3 selects m_FModes[2]
                            // and stores s_TeamMode as 2.
                            if (_Info.mode == 3)
                            {
                                _Info.mode--;
                            }
                        }

                        // Only the entry whose index equals the mode is selected; if the mode is
                        // not below m_FModes.Length, every entry is deselected and s_TeamMode
                        // keeps its old value.
                        for (int i = 0; i < s_TeamUIPanel.m_FModes.Length; i++)
                        {
                            if (i == _Info.mode)
                            {
                                s_TeamMode = _Info.mode;
                                s_TeamUIPanel.m_FModes[s_TeamMode].Select();
                            }
                            else
                            {
                                s_TeamUIPanel.m_FModes[i].UNSelect();
                            }
                        }



                        if (s_FightNum != _Info.maxNum)
                        {
                            s_FightNum = _Info.maxNum;
                        }
                    }
                    else
                    {
                        TeamMSG msg = new TeamMSG();
                        msg.cmd = cmd;
                        msg.obj = obj;
                        s_MessageCacher.Add(msg);
                    }
                }
                //队伍列表信息
                else if (cmd == 2)
                {
                    PROTO_CUSTOMTEAM.TSM_MENBER_INFO _Info = (PROTO_CUSTOMTEAM.TSM_MENBER_INFO)obj;
                    s_TeamMemberCount = _Info.MenberList.Count;

                    // Applied when a team is being created, which consumes the flag, or when the
                    // panel is active; otherwise cached.
                    if (OnClickCreateTeam.isCreateTeam || s_TeamUIPanel.m_RealPanel.gameObject.activeSelf)
                    {
                        OnClickCreateTeam.isCreateTeam = false;
                        for (int i = 0; i < _Info.MenberList.Count; i++)
                        {
                            PROTO_CUSTOMTEAM.MENBER _Menber = _Info.MenberList[i];

                            uint _Pos = _Menber.Pos;

                            // Slots are filled by each member's Pos, not by list order.
                            s_TeamUIPanel.m_Members[_Pos].Init(_Menber);
                        }

                        // Clears the slots above the member count. It assumes members occupy
                        // positions 0 to Count-1.
                        for (int i = _Info.MenberList.Count; i < MAX_NUM_COUNT; i++)
                        {
                            s_TeamUIPanel.m_Members[i].Init(null);
                        }

                        MainUI.s_MainUI.RefreshButton();

                        // The panel is opened with SetActive rather than Show here, so this path
                        // does not replay the cache.
                        if (MainUI.s_MainUI.mBase.gameObject.activeInHierarchy)
                        {
                            s_TeamUIPanel.m_RealPanel.gameObject.SetActive(true);
                            MainUI.s_MainUI.Hiden();
                        }

                        // Joining a team drops queued invites and closes an open invite tip.
                        s_HasShowInvite = false;
                        s_InviteList.Clear();

                        if (s_TeamUIPanel.m_FriendTip.gameObject.activeInHierarchy)
                        {
                            s_TeamUIPanel.m_FriendTip.gameObject.SetActive(false);
                        }
                        TankNetDataHolder.s_InATeam = true;
                        // Runs after the slots are filled, since it compares this player's tank
                        // with the leader's.
                        s_TeamUIPanel.checkTankLevel();
                    }else{
                        TeamMSG msg = new TeamMSG();
                        msg.cmd = cmd;
                        msg.obj = obj;
                        s_MessageCacher.Add(msg);
                    }

                }
                //队员加入
                else if (cmd == 7)
                {
                    PROTO_CUSTOMTEAM.TSM_ADD_MENBER _Info = (PROTO_CUSTOMTEAM.TSM_ADD_MENBER)obj;

                    uint _Pos = _Info.Menber.Pos;

                    // The new member goes into the slot at its Pos, and the count grows by one.
                    s_TeamUIPanel.m_Members[_Pos].Init(_Info.Menber);

                    s_TeamMemberCount++;
                }
                //踢出队伍房间
                else if (cmd == 5)
                {
                    // Kick (5) and quit (6) are handled the same way: leave the team and close the
                    // screen.
                    TankNetDataHolder.s_InATeam = false;
                    s_TeamUIPanel.Exit();
                }
                //退出队伍房间
                else if (cmd == 6)
                {
                    TankNetDataHolder.s_InATeam = false;
                    s_TeamUIPanel.Exit();
                }
                //队伍成员列表改变
                else if (cmd == 8)
                {
                    PROTO_CUSTOMTEAM.TSM_REMOVE_MENBER _Info = (PROTO_CUSTOMTEAM.TSM_REMOVE_MENBER)obj;

                    uint _Pos = _Info.Pos;

                    string _PlayerID = _Info.PlayerID;

                    // If the removed player is this player, the whole team screen is closed
                    // instead.
                    if (_PlayerID.Equals(TankNetDataHolder.sPlayer.SummonerID))
                    {
                        TankNetDataHolder.s_InATeam = false;
                        s_TeamUIPanel.Exit();
                        return;
                    }
                    // An empty slot at Pos means the member list has not been applied yet, so the
                    // removal waits in the cache for the next Show.
                    if (s_TeamUIPanel.m_Members[_Pos].m_RoleID == string.Empty)
                    {
                        TeamMSG msg = new TeamMSG();
                        msg.cmd = cmd;
                        msg.obj = obj;
                        s_MessageCacher.Add(msg);
                        return;
                    }
                    s_TeamMemberCount--;

                    // The slot at Pos is checked first; if it holds someone else, all seven slots
                    // are searched by player ID.
                    if (s_TeamUIPanel.m_Members[_Pos].m_RoleID.Equals(_PlayerID))
                    {
                        s_TeamUIPanel.m_Members[_Pos].Init(null);
                    }
                    else
                    {
                        for (int i = 0; i < MAX_NUM_COUNT; i++)
                        {
                            if (s_TeamUIPanel.m_Members[i].m_RoleID.Equals(_PlayerID))
                            {
                                s_TeamUIPanel.m_Members[i].Init(null);
                                break;
                            }
                        }
                    }
                }
                //队伍房间成员状态改变
                else if (cmd == 9)
                {
                    PROTO_CUSTOMTEAM.TSM_UPDATE_MENBER _Info = (PROTO_CUSTOMTEAM.TSM_UPDATE_MENBER)obj;


                    uint _Pos = _Info.Pos;

                    string _PlayerID = _Info.PlayerID;

                    // Same rule as removal: a status change for an empty slot waits in the cache.
                    if (s_TeamUIPanel.m_Members[_Pos].m_RoleID == string.Empty)
                    {
                        TeamMSG msg = new TeamMSG();
                        msg.cmd = cmd;
                        msg.obj = obj;
                        s_MessageCacher.Add(msg);
                        return;
                    }

                    // Same lookup as removal: the slot at Pos first, then a search of all slots by
                    // ID.
                    if (s_TeamUIPanel.m_Members[_Pos].m_RoleID.Equals(_PlayerID))
                    {
                        s_TeamUIPanel.m_Members[_Pos].ModifyStatus(_Info);
                    }
                    else
                    {
                        for (int i = 0; i < MAX_NUM_COUNT; i++)
                        {
                            if (s_TeamUIPanel.m_Members[i].m_RoleID.Equals(_PlayerID))
                            {
                                s_TeamUIPanel.m_Members[i].ModifyStatus(_Info);
                                break;
                            }
                        }
                    }
                }//接受邀请信息
                else if (cmd == 4)
                {
                    // Invites are only queued here; Update shows them one at a time.
                    s_InviteList.Enqueue((PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND)obj);
                }
                else if (cmd == 3)
                {
                    PROTO_CUSTOMTEAM.TSM_SEND_CHAT _Info = (PROTO_CUSTOMTEAM.TSM_SEND_CHAT)obj;
                    s_TeamUIPanel.AddChat(_Info.name, _Info.vip, _Info.chatText);
                }

                else if (cmd == 11)
                {
                    s_TeamUIPanel.m_PiPeiTip.gameObject.SetActive(true);
                    // Cmd 11 shows the matching tip with Init(0, 3), the same call Exit uses.
                    s_TeamUIPanel.m_PiPeiTip.Init(0, 3);
                }

                else if (cmd == 12)
                {
                    PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME _Info =
                        (PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME)obj;
                    s_TeamUIPanel.m_PiPeiTip.gameObject.SetActive(true);
                    if (_Info == null)
                    {
                        Debug.LogError("_Info is null");
                    }
                    // The server's wait time goes to the matching tip as an int, with 1 as the
                    // second argument.
                    s_TeamUIPanel.m_PiPeiTip.Init((int)_Info.waitTime, 1);
                }
                else if (cmd == 13)
                {
                }

            }
            else
            {
                TeamMSG msg = new TeamMSG();
                msg.cmd = cmd;
                msg.obj = obj;
                // Without a panel, a kick empties the cache instead of queueing, so nothing from
                // the old team is replayed later, and clears the in-team flag. Quit (6) and every
                // other cmd are cached.
                if (cmd == 5)
                {
                    if (s_MessageCacher != null)
                    {
                        s_MessageCacher.Clear();
                    }
                    TankNetDataHolder.s_InATeam = false;
                    return;
                }
                else
                {
                    s_MessageCacher.Add(msg);
                }
            }
        }

        /// <summary>
        /// Allows a tank from one level below the leader's up to the leader's level, the same range
        /// InitTankSelect offers. With a leader at level 6, tanks at level 7 or 4 are rejected,
        /// while 5 and 6 pass.
        /// </summary>
        public void checkTankLevel()
        {


            // Leaders, and players with no known leader tank, are not checked.
            if (!s_isTeamLeader && s_LeaderTank != null)
            {
                if (s_MyTank.m_TankLevel > s_LeaderTank.m_TankLevel)
                {
                    // A rejection is shown as a game message and as a system chat row (empty name,
                    // vip 101), and this player's ready state is cancelled.
                    string tipmsg = Str.L("您当前选择的坦克等级高于队长的坦克，请重新选择。");
                    tipmsg = Str.L(tipmsg);
                    DepotMessage.SendGameMessage(211, tipmsg);
                    AddChat(string.Empty, 101, tipmsg);
                    s_MyTank.CancelReady();
                    return;
                }
                if (s_MyTank.m_TankLevel < s_LeaderTank.m_TankLevel - 1 )
                {
                    string tipmsg = Str.L("您当前选择的坦克等级远低于队长的坦克，请重新选择。");
                    tipmsg = Str.L(tipmsg);
                    DepotMessage.SendGameMessage(211, tipmsg);
                    AddChat(string.Empty, 101, tipmsg);
                    s_MyTank.CancelReady();
                    return;
                }
            }

        }

        /// <summary>
        /// TankID is compared with this player's m_TankMode; non-leaders are un-readied, while the
        /// leader only gets the notice.
        /// </summary>
        public void checkTankOutData(uint TankID)
        {
            if (TankNetDataHolder.s_InATeam &&s_MyTank != null)
            {
                if (s_MyTank.m_TankMode == TankID)
                {
                    string tipmsg = Str.L("您当前选择的坦克已经过期，请重新选择。");
                    tipmsg = Str.L(tipmsg);
                    DepotMessage.SendGameMessage(211, tipmsg);
                    AddChat(string.Empty, 101, tipmsg);
                    if (!s_isTeamLeader)
                    {
                        s_MyTank.CancelReady();
                    }
                }
            }
        }


        /// <summary>
        /// In kick mode, sends cmd 13 with s_CurTank's role ID, or nothing when no member is
        /// chosen. Otherwise sends the exit request, cmd 5, with no payload.
        /// </summary>
        public void SendKickOrExitMsg()
        {
            if (OnClickExitOrKick.s_IsKick)
            {
                if (s_CurTank != null)
                {
                    MessageObject _MsgObj = new MessageObject();
                    PROTO_CUSTOMTEAM.TCM_EXPEL_MENBER _Msg = new PROTO_CUSTOMTEAM.TCM_EXPEL_MENBER();

                    _MsgObj.mCmd = 13;
                    _MsgObj.mType = 64;
                    _MsgObj.mObj = _Msg;
                    _Msg.menberID = s_CurTank.m_RoleID;

                    GameManager.SendMessage(SendType.Send_Depot, _MsgObj);
                }
            }
            else
            {
                MessageObject _MsgObj = new MessageObject();
                _MsgObj.mCmd = 5;
                _MsgObj.mType = 64;
                _MsgObj.mObj = null;

                GameManager.SendMessage(SendType.Send_Depot, _MsgObj);

            }
        }

        /// <summary>
        /// Cmd 6 marks ready and cmd 7 unready; the request carries no payload.
        /// </summary>
        public void SendReadyMsg(bool isReady)
        {
            MessageObject _MsgObj = new MessageObject();

            if (isReady)
            {
                _MsgObj.mCmd = 6;
            }
            else
            {
                _MsgObj.mCmd = 7;
            }
            _MsgObj.mType = 64;
            _MsgObj.mObj = null;

            GameManager.SendMessage(SendType.Send_Depot, _MsgObj);
        }

        /// <summary>
        /// Only the leader can start. Any occupied slot whose m_Mark is showing stops the request,
        /// and the error names the first such player in slot order.
        /// </summary>
        public void SendStartGameMsg()
        {
            if (!s_isTeamLeader)
            {
                return;
            }

            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                if (!string.IsNullOrEmpty(m_Members[i].m_RoleID))
                {
                    if (m_Members[i].m_Mark.gameObject.activeInHierarchy)
                    {
                        string tip1 = Str.L("无法开始匹配,玩家[ff0000]");
                        tip1 = Str.L(tip1);
                        string tip2 = Str.L("[-]还没有准备就绪");
                        tip2 = Str.L(tip2);
                        DepotMessage.ShowErrorMessage(tip1 + m_Members[i].m_PlayerName.text + tip2);
                        return;
                    }
                }
            }

            MessageObject _MsgObj = new MessageObject();
            _MsgObj.mCmd = 12;
            _MsgObj.mType = 64;
            _MsgObj.mObj = null;

            // Cmd 12 starts matching, and the matching tip opens at once with Init(0, 0).
            GameManager.SendMessage(SendType.Send_Depot, _MsgObj);
            s_TeamUIPanel.m_PiPeiTip.gameObject.SetActive(true);
            s_TeamUIPanel.m_PiPeiTip.Init(0, 0);
        }


        /// <summary>
        /// Does nothing without a current invite. Accepting sends cmd 3 with the inviter's ID and
        /// the currently selected tank; declining sends cmd 4 with the inviter's ID.
        /// </summary>
        public void SendAcceptOrJejectMsg(bool accept)
        {
            if (s_CurInVite != null)
            {
                MessageObject _MsgObj = new MessageObject();

                if (accept)
                {
                    PROTO_CUSTOMTEAM.TCM_ACCEPT_INVITE _Msg = new PROTO_CUSTOMTEAM.TCM_ACCEPT_INVITE();
                    _MsgObj.mCmd = 3;
                    _MsgObj.mObj = _Msg;
                    _Msg.whoID = s_CurInVite.whoID;
                    _Msg.Tank = TankNetDataHolder.sSelTanks[TankNetDataHolder.sCurTankIndex].Id;
                }
                else
                {
                    PROTO_CUSTOMTEAM.TCM_DECLINE_INVITE _Msg = new PROTO_CUSTOMTEAM.TCM_DECLINE_INVITE();
                    _MsgObj.mCmd = 4;
                    _MsgObj.mObj = _Msg;
                    _Msg.whoID = s_CurInVite.whoID;
                }

                _MsgObj.mType = 64;

                GameManager.SendMessage(SendType.Send_Depot, _MsgObj);
            }
        }


        /// <summary>
        /// Creates a team in mode 0 with room for 7 members, the same as MAX_NUM_COUNT.
        /// </summary>
        public void SendCreateGameMsg()
        {
            MessageObject _MsgObj = new MessageObject();
            _MsgObj.mCmd = 1;
            PROTO_CUSTOMTEAM.TCM_CREATE_CUSTOMTEAM _Msg = new PROTO_CUSTOMTEAM.TCM_CREATE_CUSTOMTEAM();
            _MsgObj.mType = 64;
            _MsgObj.mObj = _Msg;
            _Msg.mode = 0;
            _Msg.maxNum = 7;

            // sCurTankIndex must be a valid index into sSelTanks; accepting an invite uses the
            // same lookup.
            _Msg.Tank = TankNetDataHolder.sSelTanks[TankNetDataHolder.sCurTankIndex].Id;

            GameManager.SendMessage(SendType.Send_Depot, _MsgObj);

        }
        public void RefreshLeaderChange()
        {

        }

        /// <summary>
        /// Each row is a new instance of the TeamChat resource under the chat table; the table is
        /// repositioned at once, and the bar is scrolled to the newest row shortly after.
        /// </summary>
        public void AddChat(string name, uint vip, string msg)
        {
            TeamChat chat = ResourceManager.LoadResource<TeamChat>("ui/TeamUI/TeamChat");
            chat = GameObject.Instantiate(chat) as TeamChat;
            s_TeamChatIndex++;
            s_TeamChatCount++;
            chat.transform.parent = m_SubChatPanel.transform;
            chat.transform.localScale = Vector3.one;
            chat.transform.localPosition = new Vector3(0, 0, -1f);
            // The 1000000 offset gives row names a fixed number of digits, so the name of the
            // oldest kept row can be rebuilt from the index.
            chat.gameObject.name = (1000000 + s_TeamChatIndex) + string.Empty;

            chat.Init(name, vip, msg);
            // Past 100 rows the oldest row is removed. In a fresh session the 101st row gets index
            // 101, the row named 1000001 is destroyed, and the count stays at 100.
            if (s_TeamChatCount > 100)
            {
                s_TeamChatCount = 100;
                GameObject _renoveChat = m_SubChatPanel.transform.FindChild(string.Empty + (1000000 + s_TeamChatIndex - 100)).gameObject;
                // Detaching first takes the row out of the table at once, since Destroy only takes
                // effect at the end of the frame.
                _renoveChat.transform.parent = null;
                Destroy(_renoveChat);
            }

            m_SubChatPanel.repositionNow = true;

            // Scrolling is requested twice: after 0.1 s through Invoke, and through the
            // m_ChatAdded countdown in UpdateExit2, which only advances when Show runs.
            m_ChatAdded = 3;
            Invoke("UpdateTeamChat", 0.1f);
        }

        /// <summary>
        /// AddChat calls this by name through Invoke, so renaming it stops the delayed scroll.
        /// </summary>
        void UpdateTeamChat()
        {
            if (m_ChatBar)
                m_ChatBar.scrollValue = 1;
        }


        /// <summary>
        /// Lists the player's tanks of one country (_Index) that the level rule allows, one row per
        /// tank type; it returns early without a leader tank or with no members.
        /// </summary>
        public void InitTankSelect(int _Index)
        {

            if (s_LeaderTank == null || s_TeamMemberCount <= 0)
            {
                return;
            }

            int _LeaderLevel = s_LeaderTank.m_TankLevel;


            // Column counters restart at 0 for each rebuild.
            m_TankTypeIndex[2] = m_TankTypeIndex[1] = m_TankTypeIndex[0] = 0;


            // Scroll position and clip range are reset, so the list starts at its first column.
            m_SubSelectPanel.transform.localPosition = new Vector3(-205, 150, -0.5f);
            m_SubSelectPanel.GetComponent<UIPanel>().clipRange = new Vector4(325, -175, 630, 350);

            // Existing items go back to the pool before new ones are taken.
            TankSelectItem[] _Items = m_SubSelectPanel.GetComponentsInChildren<TankSelectItem>();
            if (_Items != null && _Items.Length > 0)
            {
                for (int i = 0; i < _Items.Length; ++i)
                {
                    m_TankItemPool.Put(_Items[i].gameObject);
                }
            }
            int _TankIndex0 = 0;
            int _TankIndex1 = 0;
            int _TankIndex2 = 0;
            if (TankNetDataHolder.sTanks.Count > 0)
            {
                for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
                {
                    PROTO_TANK.TCltTankInfo _TankEntity = TankNetDataHolder.sTanks[i];
                    uint _TankId = _TankEntity.StdID;

                    // A tank whose StdID has no entry in m_NetTankList is not listed.
                    for (int j = 0; j < DatasResearch.m_NetTankList.Count; j++)
                    {
                        if (_TankId == DatasResearch.m_NetTankList[j].m_TankId)
                        {
                            int _Level = DatasResearch.m_NetTankList[j].m_TankLevel;
                            int _Contry = DatasResearch.m_NetTankList[j].m_TankContry;

                            if (_Contry == _Index)
                            {
                                // Non-leaders see only tanks at the leader's level or one below,
                                // the range checkTankLevel enforces; a leader sees every level.
                                if (_LeaderLevel == _Level || _Level + 1 == _LeaderLevel || s_isTeamLeader)
                                {
                                    GameObject _ToolItem = m_TankItemPool.Pop("ui/TeamUI/TankSelectItem");

                                    if (_ToolItem)
                                    {
                                        int _TableIndex = DatasResearch.m_NetTankList[j].m_TankType;

                                        _ToolItem.transform.parent = m_SubSelectPanel.gameObject.transform;

                                        TankSelectItem _TankSelectItem = _ToolItem.GetComponent<TankSelectItem>();

                                        // Worked example: the second type-1 tank goes to x = 10 +
                                        // 1 * 210 = 220 and y = -20 + 1 * -100 = -120.
                                        float _OffsetX = TANK_OFFSET_X + m_TankTypeIndex[_TableIndex] * TNAK_OFFSET_W;
                                        m_TankTypeIndex[_TableIndex]++;

                                        float _OffsetY = TNAK_OFFSET_Y + _TableIndex * TNAK_OFFSET_H;

                                        _ToolItem.transform.localPosition = new Vector3(_OffsetX, _OffsetY, 0);

                                        _ToolItem.transform.localScale = Vector3.one;

                                        // Names are 10000, 20000 or 30000 plus the item's order
                                        // within its type; for example, the third type-2 tank is
                                        // named 30002.
                                        switch (_TableIndex)
                                        {
                                            case 0:
                                                _ToolItem.transform.name = 10000 + _TankIndex0 + string.Empty;
                                                _TankIndex0++;
                                                break;
                                            case 1:
                                                _ToolItem.transform.name = 20000 + _TankIndex1 + string.Empty;
                                                _TankIndex1++;
                                                break;
                                            case 2:
                                                _ToolItem.transform.name = 30000 + _TankIndex2 + string.Empty;
                                                _TankIndex2++;
                                                break;
                                        }
                                        // i is the tank's index in sTanks, passed along with its
                                        // durability data.
                                        _TankSelectItem.InitRepaier((int)_TankEntity.Durable, _TankEntity.DurableExpense, i);
                                        _TankSelectItem.Init(_TankEntity.Id, DatasResearch.m_NetTankList[j]);
                                    }
                                }
                            }
                        }
                    }
                }
                // The box is used only when a row has more than three items; with 5 items it is 5
                // * 210 = 1050 wide and centred at x = 525.
                int _Max = Mathf.Max(m_TankTypeIndex);
                if (_Max > 3)
                {
                    m_SubBox.enabled = true;
                    m_SubBox.center = new Vector3((_Max * TNAK_OFFSET_W) / 2, -175, -3);
                    m_SubBox.size = new Vector3(_Max * TNAK_OFFSET_W, 350, 1);
                }
                else
                {
                    m_SubBox.enabled = false;
                }
                if (JSHub.sEnableJs)
                {
                    gameObject.GetComponentInChildren<ChangeTankPanel>().SetChangeTank();
                }
            }
        }

        /// <summary>
        /// Switches to the friends tab and builds its list only while s_FriendHasInit is false;
        /// later calls just show the list. A null or empty friends list shows m_NFTip instead.
        /// </summary>
        public void InitFriend()
        {
            mCheckSelectAll.isChecked = false;
            s_SelectedFriend = 1;
            m_SubFriendPanel.gameObject.SetActive(true);
            m_SubFightPanel.gameObject.SetActive(false);

            m_NTTip.gameObject.SetActive(false);
            m_NFTip.gameObject.SetActive(false);

            if (TankNetDataHolder.sFriendsList == null || TankNetDataHolder.sFriendsList.Count == 0)
            {
                m_NFTip.gameObject.SetActive(true);
            }
            else
            {
                if (!s_FriendHasInit)
                {
                    s_FriendHasInit = true;
                    // Items left from an earlier build are pooled before the list is rebuilt.
                    TankFriendItem[] _Items = m_SubFriendPanel.gameObject.GetComponentsInChildren<TankFriendItem>();
                    if (_Items != null && _Items.Length > 0)
                    {
                        for (int i = 0; i < _Items.Length; ++i)
                        {
                            m_FriendItemPool.Put(_Items[i].gameObject);
                        }
                    }


                    for (int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
                    {
                        PROTO_FRIEND.TCltFriendInfo _FriendInfo = TankNetDataHolder.sFriendsList[i];
                        GameObject _ChatItem = m_FriendItemPool.Pop("ui/TeamUI/TfriendItem");
                        if (_ChatItem)
                        {
                            _ChatItem.transform.parent = m_SubFriendPanel.gameObject.transform;
                            TankFriendItem _FriendItem = _ChatItem.GetComponent<TankFriendItem>();

                            // Only z is changed here; x and y come from the table reposition
                            // requested below.
                            _ChatItem.transform.localPosition = new Vector3(_ChatItem.transform.localPosition.x,
                                                                            _ChatItem.transform.localPosition.y,
                                                                            -10);
                            _ChatItem.transform.localScale = Vector3.one;
                            _FriendItem.Init(_FriendInfo);

                            if (JSHub.sEnableJs)
                            {
                                // With JSHub enabled, rows are named 10000 plus the friend's list
                                // index.
                                _ChatItem.gameObject.name = 10000 + i + string.Empty;
                            }
                        }
                    }
                    m_SubFriendPanel.repositionNow = true;
                }
            }
            if (JSHub.sEnableJs)
            {
                gameObject.GetComponentInChildren<FriendYaoQingPanel>().SetYaoQing(0);
            }
        }
        /// <summary>
        /// Corps tab: follows the same build-once pattern as InitFriend, using
        /// TeamPanelController.sData.
        /// </summary>
        public void InitFight()
        {
            mCheckSelectAll.isChecked = false;
            s_SelectedFriend = 2;
            m_SubFriendPanel.gameObject.SetActive(false);
            m_SubFightPanel.gameObject.SetActive(true);

            m_NTTip.gameObject.SetActive(false);
            m_NFTip.gameObject.SetActive(false);

            if (TeamPanelController.sData == null || TeamPanelController.sData.players.Count < 0)
            {
                m_NTTip.gameObject.SetActive(true);
            }
            else
            {
                // s_FightHasInit is set even when the corps list is empty, and ReleaseAll does not
                // clear it.
                if (!s_FightHasInit)
                {
                    s_FightHasInit = true;
                    TankFriendItem[] _Items = m_SubFightPanel.gameObject.GetComponentsInChildren<TankFriendItem>();
                    if (_Items != null && _Items.Length > 0)
                    {
                        for (int i = 0; i < _Items.Length; ++i)
                        {
                            m_FriendItemPool.Put(_Items[i].gameObject);
                        }
                    }
                    if (TeamPanelController.sData != null && TeamPanelController.sData.players.Count > 0)
                    {
                        for (int i = 0; i < TeamPanelController.sData.players.Count; i++)
                        {
                            PROTO_CORPS.MemberCorpsInfo _CorpsInfo = TeamPanelController.sData.players[i];
                            // This player's own entry is skipped, so row names taken from i can
                            // have gaps.
                            if (_CorpsInfo.id == TankNetDataHolder.sPlayer.SummonerID)
                            {
                                continue;
                            }
                            GameObject _ChatItem = m_FriendItemPool.Pop("ui/TeamUI/TfriendItem");
                            if (_ChatItem)
                            {
                                _ChatItem.transform.parent = m_SubFightPanel.gameObject.transform;
                                TankFriendItem _FriendItem = _ChatItem.GetComponent<TankFriendItem>();

                                _ChatItem.transform.localPosition = new Vector3(_ChatItem.transform.localPosition.x,
                                                                                _ChatItem.transform.localPosition.y,
                                                                                0);
                                _ChatItem.transform.localScale = Vector3.one;
                                _FriendItem.Init(_CorpsInfo);

                                if (JSHub.sEnableJs)
                                {
                                    _ChatItem.gameObject.name = 10000 + i + string.Empty;
                                }
                            }
                        }
                        m_SubFightPanel.repositionNow = true;
                    }
                }
            }

            if (JSHub.sEnableJs)
            {
                gameObject.GetComponentInChildren<FriendYaoQingPanel>().SetYaoQing(1);

            }
        }


        /// <summary>
        /// Shows one invite at a time: a new one is taken from the queue only after s_HasShowInvite
        /// has been set back to false.
        /// </summary>
        void Update()
        {
            if (!s_HasShowInvite)
            {
                if (s_InviteList.Count > 0)
                {
                    s_CurInVite = s_InviteList.Dequeue();
                    s_HasShowInvite = true;

                    m_FriendTip.gameObject.SetActive(true);
                    string tipmsg = Str.L("邀请你加入他的队伍,是否同意？");
                    tipmsg = Str.L(tipmsg);
                    // The inviter's name is shown in yellow through NGUI colour tags, ahead of the
                    // localised text.
                    m_FriendTip.m_Tip.text = "[ffff00]" + s_CurInVite.whoName + "[-]" + tipmsg;
                }
            }
        }

        private int m_ChatAdded = 0;
        /// <summary>
        /// Replays cached messages through OnReceiveNetMessage and advances the chat scroll
        /// countdown; Show calls it right after activating the panel.
        /// </summary>
        void UpdateExit2()
        {
            if (s_MessageCacher != null && s_MessageCacher.Count > 0)
            {
                int _Count = s_MessageCacher.Count;
                // The loop stops at the count taken before the replay. Messages a handler caches
                // again during the replay are therefore not replayed in this pass, and the Clear
                // below removes them as well.
                for (int i = 0; i < _Count && i < s_MessageCacher.Count; i++)
                {
                    TeamMSG msg = s_MessageCacher[i];

                    OnReceiveNetMessage(msg.cmd, msg.obj);
                }
                s_MessageCacher.Clear();
            }


            // AddChat sets the countdown to 3; each call lowers it by one, and the call that
            // reaches 0 scrolls the chat to the bottom.
            if (m_ChatAdded > 0)
            {
                m_ChatAdded--;
                if (m_ChatAdded == 0)
                {
                    m_ChatBar.scrollValue = 1;
                }
            }
        }

        /// <summary>
        /// Set true by cmd 2 here, and false on a kick, a quit or this player's own removal.
        /// </summary>
        public static bool IsTeam()
        {
            return TankNetDataHolder.s_InATeam;
        }

        /// <summary>
        /// Ticks or unticks every row in the list chosen by s_SelectedFriend: 1 means the friends
        /// list, and any other value the corps list.
        /// </summary>
        void SelectAllCheckBox(bool isPress)
        {
            TankFriendItem[] _friend = null;
            if (s_SelectedFriend == 1)
            {
                _friend = s_TeamUIPanel.m_SubFriendPanel.GetComponentsInChildren<TankFriendItem>();
            }
            else
            {
                _friend = s_TeamUIPanel.m_SubFightPanel.GetComponentsInChildren<TankFriendItem>();
            }
            if (s_SelectedFriend == 1)
            {
                _friend = m_SubFriendPanel.GetComponentsInChildren<TankFriendItem>();
            }
            else
            {
                _friend = m_SubFightPanel.GetComponentsInChildren<TankFriendItem>();
            }
            for (int i = 0; i < _friend.Length; i++)
            {
                _friend[i].SelectAll(isPress);
            }
        }
    }
}
