/*
 * Drives the challenge-room screen: two seven-slot rows of RoomMember for the two sides,
 * ready/start/exit buttons, tank and map pickers, friend and team-member invite lists, and a
 * capped chat log. Start binds each button to a handler that wraps a PROTO_CHALLENGE_ROOM request
 * in a MessageObject and sends it through GameManager. Server replies are applied to the slot
 * arrays by the static *FromMemberList helpers, which match on role ID. Most room state is static
 * so other classes can reach it; the first instance to awake is published as s_RoomUIPanel, and
 * OnDestroy and Exit reset that state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PROTO_COMBAT;
using PROTO_BASE;
using PROTO_CORPS;
using PROTO_FRIEND;
using JoyStick;
using PROTO_CHALLENGE_ROOM;
using PROTO_CUSTOMTEAM;
using PROTO_TANK;
namespace TankUnity
{
    public class RoomUIPanel : MonoBehaviour
    {
        /// <summary>
        /// Own side's slots, one per possible member (MAX_NUM_COUNT). AddPlayerToMemberList treats
        /// a slot as free when its m_RoleID is string.Empty.
        /// </summary>
        public RoomMember[] m_Members = new RoomMember[7]; 
        /// <summary>
        /// Opposing side's slots, filled and checked by the same helpers as m_Members.
        /// </summary>
        public RoomMember[] m_OtherMembers = new RoomMember[7]; 

        
        public OnActiveTankTable[] m_TankTable = new OnActiveTankTable[3];
        /// <summary>
        /// How many tank items of each type (0, 1, 2) InitTankSelect has placed so far, which also
        /// gives the next column in that type's row; tank types must therefore be 0 to 2.
        /// </summary>
        public int[] m_TankTypeIndex = new int[3];


        public RoomTipPanel m_TipPanel;

        /// <summary>
        /// Room player type of the local player; GetPlayerGroup and IsPlayerLeader read it to pick
        /// side, buttons and tank filter.
        /// </summary>
        public static uint s_MyTeamType;
        public static int s_MyGroup;

        public static PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CONFIRM_SOUR s_Sour;
        public static PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CONFIRM_DEST s_Dest;
        #region public 
        public GameObject m_RealPanel;
        public GameObject m_GamePanel;
        public GameObject m_SelectPanel;
        public GameObject m_FriendPanel;
        public GameObject m_FriendClose; 

        public UITable m_SubChatPanel;
        public UITable m_SubFriendPanel;
        public UITable m_SubFightPanel;
        public GameObject m_SubSelectPanel;
        public UIScrollBar m_ChatBar;
        public BoxCollider m_SubBox;

        public GameObject m_NFTip;
        public GameObject m_NTTip;


        public GameObject m_Close;

        public OnClickModeTank[] m_FModes;
      

        public GameObject m_StartButton;
        public GameObject m_PrepareButton;
        public GameObject m_CancelButton;
        public GameObject m_ExitButton;

        public GameObject m_ChangeTank;
        public GameObject m_RealChangeTank;
        public GameObject m_CloseChangeTank;
        public GameObject m_UseTank;
        public GameObject m_Repair;

        public GameObject m_ChangeMap;
        public GameObject m_RealChangeMap;
        public GameObject m_Map;

        public UISprite m_viewMap;
        public PiPeiTip m_PiPeiTip;
        #endregion
        public static RoomUIPanel s_RoomUIPanel;
        public static RoomMember s_CurTank;
        public static RoomMember s_MyTank;

        
        private GameObjectPool m_FriendItemPool;
        private GameObjectPool m_TankItemPool;
        public void Show()
        {
            m_RealPanel.gameObject.SetActive(true);
        }
        public void Hiden()
        {
            m_RealPanel.gameObject.SetActive(false);
        }
        public static OnclickSelectMap s_curSelectMap;

        public static int s_MyTeamIndex = -1;

        /// <summary>
        /// Leader tank of each side, indexed by GetPlayerGroup (0 or 1); InitTankSelect takes its
        /// level as the reference for which tanks members may pick.
        /// </summary>
        public static RoomMember[] s_LeaderTanks = new RoomMember[2];
        /// <summary>
        /// Messages that arrived while no panel instance existed; Update drains the list and
        /// OnDestroy clears it.
        /// </summary>
        public static List<TeamMSG> s_MessageCacher = new List<TeamMSG>();

        public static int s_TeamMemberCount = 0;
        /// <summary>
        /// s_TeamChatCount is the number of chat lines kept, capped at MAX_CHAT_COUNT, while
        /// s_TeamChatIndex only grows and gives every line a distinct name.
        /// </summary>
        public static uint s_TeamChatCount = 0;
        public static uint s_TeamChatIndex = 0;
        public static uint s_TeamMode = 0;
        public static uint s_FightNum = 0;
        public static bool s_InATeam = false;
        public static uint s_FightMode = 0;
        public static uint s_MapID = 0;

        public static string s_ChallengePlayerID ;
        public static int s_SelectedFriend = 0;
        /// <summary>
        /// Frames left before the chat bar is moved to the end; AddChat sets it and Update counts
        /// it down.
        /// </summary>
        private int m_ChatAdded = 0;
        /// <summary>
        /// These flags keep InitFriend and InitFight from rebuilding their lists each time a tab is
        /// shown; OnCloseFriend and OnDestroy reset them.
        /// </summary>
        public static bool s_FriendHasInit = false;
        public static bool s_FightHasInit = false;

        public const int MAX_NUM_COUNT = 7;
        public const int MAX_CHAT_COUNT = 100;

        /// <summary>
        /// Tank picker grid: rows step 100 units down from y -20, one row per tank type.
        /// </summary>
        public const int TNAK_OFFSET_Y = -20;
        public const int TNAK_OFFSET_H = -100;

        /// <summary>
        /// Items within a row step 210 units right from x 10; the scroll box in InitTankSelect uses
        /// the same 210 width.
        /// </summary>
        public const int TANK_OFFSET_X = 10;
        public const int TNAK_OFFSET_W = 210;
            
        void Awake()
        {
            // A second instance does not replace the first, so static helpers keep using the first
            // one.
            if (s_RoomUIPanel==null)
            {
                s_RoomUIPanel = this;
            }
            // These pools supply and take back the list items built by InitFriend, InitFight and
            // InitTankSelect.
            m_FriendItemPool = PoolManager.Instance().GetPool(PoolIndex.TeamFriendItemPool);
            m_TankItemPool = PoolManager.Instance().GetPool(PoolIndex.TeamTankItemPool);
        }


        // Use this for initialization
        void Start()
        {
            UIEventListener.Get(m_Close).onClick = this.OnClose;

            UIEventListener.Get(m_StartButton).onClick = this.OnStartGame;
            UIEventListener.Get(m_PrepareButton).onClick = this.OnPrePare;
            UIEventListener.Get(m_CancelButton).onClick = this.OnCancel;

            UIEventListener.Get(m_UseTank).onClick = this.OnUseTank;
            UIEventListener.Get(m_Repair).onClick = this.OnRepair;
            UIEventListener.Get(m_ChangeMap).onClick = this.OnStartChange;
            UIEventListener.Get(m_RealChangeMap).onClick = this.OnRealChangeMap;
            UIEventListener.Get(m_ExitButton).onClick = this.OnExitRoom;

            UIEventListener.Get(m_FriendClose).onClick = this.OnCloseFriend;
           

            UIEventListener.Get(m_ChangeTank).onClick = this.OnChangeTank;
            UIEventListener.Get(m_CloseChangeTank).onClick = this.OnCloseChangeTank;
        }

        void OnDestroy()
        {
            PoolManager.ReleaseSinglePool(21);
            PoolManager.ReleaseSinglePool(22);
            // Clearing the static reference makes OnReceiveNetMessage queue messages again until
            // another panel awakes.
            s_RoomUIPanel = null;
            s_FriendHasInit = false;
            s_FightHasInit = false;
            s_SelectedFriend = 0;
            ReleaseAll();
            s_MessageCacher.Clear();
        }
        /// <summary>
        /// Resets shared team state and selections in other classes; s_TeamChatIndex is left as is,
        /// so later chat names keep counting up.
        /// </summary>
        void ReleaseAll()
        {
            s_TeamMemberCount = 0;
            s_TeamChatCount = 0;
            s_TeamMode = 0;
            s_FightNum = 0;
            s_FriendHasInit = false;
            s_CurTank = null;
            s_MyTank = null;

            s_LeaderTanks[0] = null;
            s_LeaderTanks[1] = null;
            TankSelectItem.s_curSelectItem = null;
            OnClickMyRepair.s_IsClickMyRePair = false;
            s_InATeam = false;
            TeamMember.s_Nation = 0;
        }
        void Exit()
        {
            // Works through the static instance, so it needs s_RoomUIPanel set; the matching tip
            // is reset only if it is showing.
            if (s_RoomUIPanel.m_PiPeiTip.gameObject.activeInHierarchy)
            {
                s_RoomUIPanel.m_PiPeiTip.Init(0, 3);
            }
            ReleaseAll();
            // Returning to the main UI happens only when the room panel was visible.
            if (s_RoomUIPanel.m_RealPanel.activeInHierarchy)
            {
                s_RoomUIPanel.m_RealPanel.SetActive(false);
                MainUI.s_MainUI.Show();
            }
        }
        public static void AddPlayerToMemberList(RoomMember[] Members, PROTO_CHALLENGE_ROOM.ROOM_PLAYER _player)
        {
            // Takes the first slot whose role ID equals string.Empty; when all seven are taken the
            // player is not added and nothing reports it.
            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                if (Members[i].m_RoleID == string.Empty)
                {
                    Members[i].Init(_player);
                    break;
                }
            }
        }
        public static bool RemovePlayerFromMemberList(RoomMember[] Members, PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_KICK_REPLY _kickPlayer)
        {
            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                // Clears the first slot with the kicked player's ID by calling Init(null); false
                // means no slot matched, for example the player was already gone.
                if (Members[i].m_RoleID == _kickPlayer.player_id)
                {
                    Members[i].Init(null);
                    return true;
                }
            }
            return false;
        }
        public static bool UpdatePlayerFromMemberList(RoomMember[] Members, PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_READY_REPLY _Ready)
        {
            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                // Applies the new ready state to the matching slot; false when the player is not
                // in this array, so callers can try the other side's array.
                if (Members[i].m_RoleID == _Ready.player_id)
                {
                    Members[i].InitStatus(_Ready.state);
                    return true;
                }
            }
            return false;
        }
        public static bool UpdateTankFromMemberList(RoomMember[] Members, PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CHANGE_TANK_REPLY _Tank)
        {
            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                // Same lookup as above, but swaps the slot's tank to the reply's tank_id.
                if (Members[i].m_RoleID == _Tank.player_id)
                {
                    Members[i].ModifyTank(_Tank.tank_id);
                    return true;
                }
            }
            return false;
        }

        public static void OnReceiveNetMessage(int cmd, object obj)
        {
            // Once the panel exists the method returns at once; before that each cmd/obj pair is
            // logged and queued.
            if (s_RoomUIPanel != null)
            {
                return;
            }
            Debug.LogError("Test Error ... msg com before loading completed  need cache msg");
            var _msg = new TeamMSG();
            _msg.cmd = cmd;
            _msg.obj = obj;
            s_MessageCacher.Add(_msg);
        }

        void OnCloseChangeTank(GameObject g)
        {
            m_SelectPanel.gameObject.SetActive(false);
        }
        void OnChangeTank(GameObject g)
        {
            // A non-leader whose mark is hidden is refused with an error asking them to cancel
            // ready first; leaders may always change tanks.
            if (!IsPlayerLeader(s_MyTeamType))
            {
                if (!s_MyTank.m_Mark.gameObject.activeInHierarchy)
                {
                    string strs = "您当前处于准备状态中,请[ff0000]取消准备[-]后再次点击更换坦克";
                    strs = Str.L(strs);
                    DepotMessage.ShowErrorMessage(strs);
                    return;
                }
            }
            if (s_MyTank != null)
            {
                // Ticks the tank tab whose index matches TeamMember.s_Nation so the picker opens
                // on the current nation.
                for (int i = 0; i < s_RoomUIPanel.m_TankTable.Length; i++)
                {
                    if (s_RoomUIPanel.m_TankTable[i].m_Index == TeamMember.s_Nation)
                    {
                        s_RoomUIPanel.m_TankTable[i].GetComponent<UICheckbox>().isChecked = true;
                        break;
                    }
                }
            }
            m_SelectPanel.gameObject.SetActive(true);
        }
        void OnCloseFriend(GameObject g)
        {

            // Brings back the panel recorded in RoomMember.s_LastPanel; clearing both flags makes
            // the next InitFriend or InitFight rebuild its list.
            RoomMember.s_LastPanel.SetActive(true);
            s_RoomUIPanel.m_FriendPanel.SetActive(false);
            s_FriendHasInit = false;
            s_FightHasInit = false;
        }
        void OnExitRoom(GameObject g)
        {
            // Only opens the exit confirmation; nothing is sent to the server here.
            m_TipPanel.exitTip.Show(true);
            
        }
        void OnStartChange(GameObject g)
        {
            m_Map.gameObject.SetActive(true);

        }
        void OnRealChangeMap(GameObject g)
        {
            var _info = new MessageObject();
            PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHANGE_MAP _req = new PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHANGE_MAP();
            _info.mCmd = 11;
            _info.mType = 71;
            _info.mObj = _req;
            // Expects the map picker to have set s_curSelectMap; its MapID is cast to uint for the
            // request.
            _req.map_id = (uint)s_curSelectMap.MapID;
            GameManager.SendMessage(SendType.Send_Depot, _info);
        }
        void OnUseTank(GameObject g)
        {
            var _info = new MessageObject();
            PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHANGE_TANK _req = new PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_CHANGE_TANK();
            _info.mCmd = 10;
            _info.mType = 71;
            _info.mObj = _req;
            // Expects a tank item to be selected in TankSelectItem.s_curSelectItem; the picker
            // panel is left open after sending.
            _req.tank_id = TankSelectItem.s_curSelectItem.m_TankID;
            GameManager.SendMessage(SendType.Send_Depot, _info);
            m_SelectPanel.gameObject.SetActive(true);
        }
        void OnRepair(GameObject g)
        {
            m_RealPanel.SetActive(false);
            MainUI.s_MainUI.Show();
        }
        void OnClose(GameObject g)
        {
            m_RealPanel.SetActive(false);
            MainUI.s_MainUI.Show();
        }
        /// <summary>
        /// Sends the same ready request as OnPrePare but with the not-ready state.
        /// </summary>
        public void OnCancel(GameObject g)
        {
            var _info = new MessageObject();
            PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_READY signUp = new PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_READY();
            _info.mCmd = 7;
            _info.mType = 71;
            _info.mObj = signUp;
            signUp.state = (uint)PROTO_CHALLENGE_ROOM.CHALLENGE_ROOM_PLAYER_READY_STATE.CHALLENGE_ROOM_PLAYER_NOT_READY;
            
            GameManager.SendMessage(SendType.Send_Depot, _info);
        }
        void OnPrePare(GameObject g)
        {
            var _info = new MessageObject();
            PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_READY signUp = new PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_ROOM_READY();
            _info.mCmd = 7;
            _info.mType = 71;
            _info.mObj = signUp;
            signUp.state = (uint)PROTO_CHALLENGE_ROOM.CHALLENGE_ROOM_PLAYER_READY_STATE.CHALLENGE_ROOM_PLAYER_READY;
            GameManager.SendMessage(SendType.Send_Depot, _info);
        }
        void OnStartGame(GameObject g)
        {
            Debug.LogError("Click On Start Game~~~~~~");
            // Only a creator or team leader may start; for others the click does nothing.
            if (!IsPlayerLeader(s_MyTeamType))
            {
                return;
            }
             
            // Any occupied slot on either side with its mark showing blocks the start, and the
            // error names the first such player found.
            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                if (!string.IsNullOrEmpty(m_Members[i].m_RoleID))
                {
                    if (m_Members[i].m_Mark.gameObject.activeInHierarchy)
                    {
                        string m = Str.L("无法开始匹配,玩家[ff0000]");
                        m = Str.L(m);
                        string m1 = Str.L("[-]还没有准备就绪");
                        m1 = Str.L(m1);
                        DepotMessage.ShowErrorMessage( m + m_Members[i].m_PlayerName.text + m1);
                        return;
                    }
                }
            }
            for (int i = 0; i < MAX_NUM_COUNT; i++)
            {
                if (!string.IsNullOrEmpty(m_OtherMembers[i].m_RoleID))
                {
                    if (m_OtherMembers[i].m_Mark.gameObject.activeInHierarchy)
                    {
                        string m = Str.L("无法开始匹配,玩家[ff0000]");
                        m = Str.L(m);
                        string m1 = Str.L("[-]还没有准备就绪");
                        m1 = Str.L(m1);
                        DepotMessage.ShowErrorMessage(m + m_OtherMembers[i].m_PlayerName.text +m1 );
                        return;
                    }
                }
            }
            int num = 0;
            for (int i = 0; i < m_Members.Length; i++)
            {
                if (!string.IsNullOrEmpty(m_Members[i].m_RoleID))
                {
                   num++;
                }
            }
            int num1 = 0;
            for (int i = 0; i < m_OtherMembers.Length; i++)
            {
                if (!string.IsNullOrEmpty(m_OtherMembers[i].m_RoleID))
                {
                    num1++;
                }
            }
            // Both sides must have the same number of occupied slots, e.g. 3 against 2 is
            // rejected.
            if (num != num1)
            {
                DepotMessage.ShowErrorMessage("双方队伍人数不一致，无法开始");
                return;
            }
            // The start request carries no payload object; the matching tip is shown right after
            // sending.
            var _info = new MessageObject();
            

            _info.mCmd = 8;
            _info.mType = 71;

            GameManager.SendMessage(SendType.Send_Depot, _info);
            s_RoomUIPanel.m_PiPeiTip.gameObject.SetActive(true);
            s_RoomUIPanel.m_PiPeiTip.Init(0, 0);
        }
        void Update()
        {
            // Each queued message is passed back through OnReceiveNetMessage, then the whole queue
            // is cleared in one go.
            if (s_MessageCacher != null && s_MessageCacher.Count > 0)
            {
                for (int i = 0; i < s_MessageCacher.Count; i++)
                {
                    var _msg = s_MessageCacher[i];
                    OnReceiveNetMessage(_msg.cmd, _msg.obj);
                }
                s_MessageCacher.Clear();
            }
            // Scrolls the chat to the end on the third Update after the last AddChat; a newer line
            // restarts the count.
            if (m_ChatAdded > 0)
            {
                m_ChatAdded--;
                if (m_ChatAdded == 0)
                {
                    m_ChatBar.scrollValue = 1f;
                }
            }

        }


        /// <summary>
        /// Creator and plain members are group 0; every other type, including the team leader, is
        /// group 1.
        /// </summary>
        public static int GetPlayerGroup(uint nType)
        {
            if (nType == (uint)CHALLENGE_ROOM_PLAYER_TYPE.CHALLENGE_ROOM_PLAYER_CREATOR ||
                nType == (uint)CHALLENGE_ROOM_PLAYER_TYPE.CHALLENGE_ROOM_PLAYER_MEMBER)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Creator and team leader count as leaders; plain members and any other type do not.
        /// </summary>
        public static bool IsPlayerLeader(uint nType)
        {
            if (nType == (uint)CHALLENGE_ROOM_PLAYER_TYPE.CHALLENGE_ROOM_PLAYER_CREATOR ||
                nType == (uint)CHALLENGE_ROOM_PLAYER_TYPE.CHALLENGE_ROOM_PLAYER_TEAM_LEADER)
            {
                return true;
            }
            return false;
        }

        public static void CheckButton()
        {
            // Both checks together accept only the creator type; that player gets the start button
            // instead of ready and cancel. For anyone else the buttons are left as they are.
            if (IsPlayerLeader(s_MyTeamType) && GetPlayerGroup(s_MyTeamType) == 0)
            {
                UnityEngine.Debug.LogError("Set Button Right!!!!!!!!!!");
                s_RoomUIPanel.m_StartButton.SetActive(true);
                s_RoomUIPanel.m_PrepareButton.SetActive(false);
                s_RoomUIPanel.m_CancelButton.SetActive(false);
            }
        }

        /// <summary>
        /// Acts only when in a team and the local tank's mode equals the expired TankID: it posts a
        /// PlayerTank game message, adds a system chat line with an empty name, and non-leaders
        /// also drop their ready state.
        /// </summary>
        public void checkTankOutData(uint TankID)
        {
            if(s_InATeam == true && s_MyTank != null && s_MyTank.m_TankMode == TankID)
            {
                string str = Str.L("您当前选择的坦克已经过期，请重新选择。");
                str = Str.L(str);
                DepotMessage.SendGameMessage((int)CommandId.PlayerTank, str);

                AddChat("", 101, str);

                if (!IsPlayerLeader(s_MyTeamType))
                {
                    s_MyTank.CancelReady();
                }
            }
        }

        public static void SendChallengeStartMsg(string playerID)
        {
            MessageObject _info = new MessageObject();
            PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_START _data = new PROTO_CHALLENGE_ROOM.TCM_CHALLENGE_START();
            _info.mCmd = 0;
            _info.mType = 71;
            _info.mObj = _data;
            _data.player_id = playerID;
            // The target player's ID is kept in s_ChallengePlayerID before the request is sent.
            RoomUIPanel.s_ChallengePlayerID = playerID;
            GameManager.SendMessage(SendType.Send_Depot, _info);
        }

        public void SendAcceptOrJejectMsg(bool accept)
        {
        }
        public void SendCreateGameMsg()
        {
            MessageObject _info = new MessageObject();
            _info.mCmd = 1;
            PROTO_CUSTOMTEAM.TCM_CREATE_CUSTOMTEAM signUp = new PROTO_CUSTOMTEAM.TCM_CREATE_CUSTOMTEAM();
            _info.mType = 64;
            _info.mObj = signUp;
            signUp.mode = 0;
            // maxNum is the slot count, and the tank is the one at sCurTankIndex in
            // TankNetDataHolder.sSelTanks.
            signUp.maxNum = RoomUIPanel.MAX_NUM_COUNT;
            signUp.Tank = TankNetDataHolder.sSelTanks[TankNetDataHolder.sCurTankIndex].Id;
            GameManager.SendMessage(SendType.Send_Depot, _info);
        }
        public void RefreshLeaderChange()
        {
        }

        public void AddChat(string name, uint vip, string msg)
        {
            // Each line is a new instance of the TeamChat prefab parented under the chat table at
            // local z -1.
            TeamChat _Chat = ResourceManager.LoadResource<TeamChat>("ui/TeamUI/TeamChat");
            _Chat = UnityEngine.Object.Instantiate(_Chat) as TeamChat;
            s_TeamChatIndex++;
            s_TeamChatCount++;
            _Chat.transform.parent = m_SubChatPanel.transform;
            _Chat.transform.localScale = Vector3.one;
            _Chat.transform.localPosition = new Vector3(0, 0, -1);
            _Chat.name = 1000000 + s_TeamChatIndex + "";
            _Chat.Init(name,vip, msg);

            // Example: the 101st line makes s_TeamChatIndex 101, the count is held at 100, and the
            // line named 1000001, the oldest, is destroyed.
            if (s_TeamChatCount > MAX_CHAT_COUNT)
            {
                s_TeamChatCount = MAX_CHAT_COUNT;
                // Lines are named 1000000 + index, so the name looked up uses the same offset for
                // the FindChild result to be found.
                string ss = "" + (1000000 + s_TeamChatIndex - MAX_CHAT_COUNT);
                // FindChild on a missing name returns null, so this relies on each line having
                // been added here with its unique name.
                GameObject t_Dest = m_SubChatPanel.transform.FindChild(ss).gameObject;
                t_Dest.transform.parent = null;
                UnityEngine.Object.Destroy(t_Dest);
            }
            m_SubChatPanel.repositionNow = true;
            m_ChatAdded = 3;
        }

        public void InitTankSelect(int _Index)
        {
            int _group = GetPlayerGroup(s_MyTeamType);
            // Without a known leader tank for the local player's group the picker is left
            // untouched.
            if(s_LeaderTanks[_group] == null)
            {
                return;
            }
            int _level = s_LeaderTanks[_group].m_TankLevel;

            // Column counters restart at 0 and the panel's position and clip area reset before the
            // grid is rebuilt.
            m_TankTypeIndex[0] = m_TankTypeIndex[1] = m_TankTypeIndex[2] = 0;
            m_SubSelectPanel.transform.localPosition = new Vector3(-205, 150, -0.5f);
            m_SubSelectPanel.GetComponent<UIPanel>().clipRange = new Vector4(325,-175, 630, 350);

            // Items already in the picker go back to the pool first, so the grid only shows the
            // chosen nation.
            TankSelectItem[] _old = m_SubSelectPanel.GetComponentsInChildren<TankSelectItem>();

          
            if (_old != null && _old.Length > 0)
            {
                for (int i = 0; i < _old.Length; i++)
                {
                    m_TankItemPool.Put(_old[i].gameObject);
                }
               
            }

            int m_Tank = 0;
            int l_Tank = 0;
            int s_Tank = 0;
            

            if (TankNetDataHolder.sTanks.Count > 0)
            {
                
                // Each owned tank is matched to its data entry by StdID against m_TankId, then
                // filtered by country equal to _Index.
                for (int j = 0; j < TankNetDataHolder.sTanks.Count; j++ )
                {
                    PROTO_TANK.TCltTankInfo _tank = TankNetDataHolder.sTanks[j];
                    uint _hasTankID = _tank.StdID;

                    for (int i = 0; i < DatasResearch.m_NetTankList.Count; i++)
                    {
                        if ((int)_hasTankID == DatasResearch.m_NetTankList[i].m_TankId)
                        {
                            int _curTank = DatasResearch.m_NetTankList[i].m_TankLevel;
                            int _country = DatasResearch.m_NetTankList[i].m_TankContry;
                            if (_country == _Index)
                            {
                                // With a leader tank level of 5, members see only level 5 and
                                // level 4 tanks; leaders see every tank of the nation.
                                if (_level == _curTank || (_curTank + 1) == _level || IsPlayerLeader(s_MyTeamType))
                                {
                                    GameObject go = m_TankItemPool.Pop("ui/TeamUI/TankSelectItem");

                                    if (go != null)
                                    {
                                        int tagtype = DatasResearch.m_NetTankList[i].m_TankType;
                                        go.transform.parent = m_SubSelectPanel.gameObject.transform;
                                        TankSelectItem _item = go.GetComponent<TankSelectItem>();
                                        // The column comes from that type's counter, e.g. the
                                        // second type-1 item lands at x 10 + 1 * 210 = 220, y -20
                                        // + 1 * -100 = -120.
                                        float _offsetx = TANK_OFFSET_X + m_TankTypeIndex[tagtype] * TNAK_OFFSET_W;
                                        m_TankTypeIndex[tagtype]++;
                                        float _offsety = TNAK_OFFSET_Y + tagtype * TNAK_OFFSET_H;
                                        go.transform.localPosition = new Vector3(_offsetx, _offsety, 0);
                                        go.transform.localScale = Vector3.one;
                                        // Names are 10000, 20000 or 30000 plus position in the
                                        // row, e.g. the third type-1 item is named 20002.
                                        switch (tagtype)
                                        {
                                            case 0:
                                                go.transform.name = 10000 + m_Tank + "";
                                                m_Tank++;
                                                break;
                                            case 1:
                                                go.transform.name = 20000 + l_Tank + "";
                                                l_Tank++;
                                                break;
                                            case 2:
                                                go.transform.name = 30000 + s_Tank + "";
                                                s_Tank++;
                                                break;
                                        }
                                        // j is the tank's position in TankNetDataHolder.sTanks,
                                        // passed with its durability and repair cost.
                                        _item.InitRepaier((int)_tank.Durable, _tank.DurableExpense, j);
                                        _item.Init(_tank.Id, DatasResearch.m_NetTankList[i]);
                                    }
                                }
                            }
                        }
                    }
                 
                    
                }
                // The longest row decides the scroll box: 5 items give a box 1050 wide centred at
                // x 525, while 3 or fewer disable it.
                int _maxCount = Mathf.Max(m_TankTypeIndex);
                if (_maxCount > 3)
                {
                    m_SubBox.enabled = true;
                    m_SubBox.center = new Vector3(_maxCount * 210 / 2, -175, -3);
                    m_SubBox.size = new Vector3(_maxCount * 210, 350, 1);
                }
                else
                {
                    m_SubBox.enabled = false;
                }

                if (JSHub.sEnableJs)
                {
                    gameObject.GetComponentInChildren<JoyStick.Function.ChangeTankPanel>().SetChangeTank();
                }
            }
        }
        /*
         *  │  JS  │小队好友邀请面板状态│→→→→→→→→→  进入该面板时发送
         */
        public void InitFriend()
        {          
            // An empty or missing friend list shows m_NFTip; otherwise the list is rebuilt only
            // when s_FriendHasInit is still false.
            s_SelectedFriend = (int)CHALLENGE_TEAMER_TYPE.CHALLENGE_TEAMER_FRIEND;
            m_SubFriendPanel.gameObject.SetActive(true);
            m_SubFightPanel.gameObject.SetActive(false);
            m_NTTip.gameObject.SetActive(false);
            m_NFTip.gameObject.SetActive(false);
            if (TankNetDataHolder.sFriendsList == null || TankNetDataHolder.sFriendsList.Count == 0)
            {
                m_NFTip.gameObject.SetActive(true);
            }
            else if (!s_FriendHasInit)
            {
                s_FriendHasInit = true;

                TankFriendItem[] _old = m_SubFriendPanel.gameObject.GetComponentsInChildren<TankFriendItem>();


                if (_old != null && _old.Length > 0)
                {
                    for (int i = 0; i < _old.Length; i++)
                    {
                        // Old items return to the shared friend pool before new ones are popped,
                        // so the same objects are reused between the two tabs.
                        m_FriendItemPool.Put(_old[i].gameObject);
                    }
                }

                for (int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
                {
                    TCltFriendInfo _info = TankNetDataHolder.sFriendsList[i];
                    GameObject go = m_FriendItemPool.Pop("ui/TeamUI/TfriendItem");
                    if (go)
                    {
                        go.transform.parent = m_SubFriendPanel.gameObject.transform;
                        TankFriendItem _item = go.GetComponent<TankFriendItem>();

                        go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, -10);
                        go.transform.localScale = Vector3.one;


                        _item.Init(_info);
                        if (JSHub.sEnableJs)
                        {
                            // In joystick mode each item gets a name of 10000 plus its index for
                            // the joystick panel.
                            go.gameObject.name = 10000 + i+"";
                        }
                    }
                }
                m_SubFriendPanel.repositionNow = true;

            }
            if (JSHub.sEnableJs)
            {
                // The joystick invite panel is told which tab is active: 0 for friends here, 1 in
                // InitFight.
                gameObject.GetComponentInChildren<JoyStick.Function.FriendYaoQingPanel>().SetYaoQing(0);
            }
            
        }
        /*
        *  │  JS  │好友选择面板状态│→→→→→→→→→  进入该面板时发送
        */
        public void InitFight()
        {           
            // Same flow as InitFriend, but over TeamPanelController.sData.players, showing m_NTTip
            // when it is empty.
            s_SelectedFriend = (int)CHALLENGE_TEAMER_TYPE.CHALLENGE_TEAMER_FIGHT_TEAMER;
            m_SubFriendPanel.gameObject.SetActive(false);
            m_SubFightPanel.gameObject.SetActive(true);
            m_NTTip.gameObject.SetActive(false);
            m_NFTip.gameObject.SetActive(false);
            if (TeamPanelController.sData == null || TeamPanelController.sData.players.Count == 0)
            {
                m_NTTip.gameObject.SetActive(true);
            }
            else if (!s_FightHasInit)
            {
                s_FightHasInit = true;

                TankFriendItem[] _old = m_SubFightPanel.gameObject.GetComponentsInChildren<TankFriendItem>();


                if (_old != null && _old.Length > 0)
                {
                    for (int i = 0; i < _old.Length; i++)
                    {
                        m_FriendItemPool.Put(_old[i].gameObject);
                    }
                }
                if (TeamPanelController.sData != null && TeamPanelController.sData.players.Count > 0)
                {
                    for (int i = 0; i < TeamPanelController.sData.players.Count; i++)
                    {
                        MemberCorpsInfo info = TeamPanelController.sData.players[i];
                        // The local player is skipped, but names still use i, so they can have a
                        // gap, e.g. with the local player at index 0 the first name is 10001.
                        if (info.id == TankNetDataHolder.sPlayer.SummonerID)
                        {
                            continue;
                        }
                        GameObject go = m_FriendItemPool.Pop("ui/TeamUI/TfriendItem");
                        if (go)
                        {
                            go.transform.parent = m_SubFightPanel.gameObject.transform;
                            TankFriendItem _item = go.GetComponent<TankFriendItem>();

                            // These items are placed at z 0, while friend items use z -10.
                            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);
                            go.transform.localScale = Vector3.one;


                            _item.Init(info);
                            if (JSHub.sEnableJs)
                            {
                                go.gameObject.name = 10000 + i + "";
                            }
                        }
                    }
                    m_SubFightPanel.repositionNow = true;
                }
            }
            if (JSHub.sEnableJs)
            {
                gameObject.GetComponentInChildren<JoyStick.Function.FriendYaoQingPanel>().SetYaoQing(1);
            }
            
        }
    }
}
