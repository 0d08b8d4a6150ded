/*
 * Handles the login stage's network replies and turns them into shared state and login screen
 * messages. ReceiveMessage splits traffic by protocol family: login server replies drive the
 * version check, server list, ban list, share and channel data and the account-login result, while
 * room login replies drive platform login, queueing, the room server version and entry to the
 * depot scene. A login ok connects to the chosen room server, whose ready reply starts the
 * platform login that ends in room login ok or fail. State goes into GlobalNetDataHolder.
 */
using System.Collections.Generic;
using PROTO_LOGIN;
using PROTO_ROOM_LOGIN;
using PROTO_SHARE;

namespace TankUnity
{
    /// <summary>
    /// 登录阶段的处理器（GameManager 注册）：登录服务器（协议族 2）的回复，以及连上车库服务器后
    /// 房间登录（协议族 20）的回复，各自交给登录界面与已有的处理（ResCheckUI、OnReceiveServerList、
    /// LoadingQueueUI、AppChecker、GameManager 的车库连接）。
    /// </summary>
    public class LoginManager : IMessageProcesser
    {
        //登录服务器 PROTO_LOGIN
        public const int LOGIN_FAMILY = 2;
        /// <summary>
        /// Both families reuse command numbers such as 100 and 102, so a command is only meaningful
        /// together with its family, which ReceiveMessage checks first.
        /// </summary>
        public const int CM_LOGIN_GET_SVRLIST = 3;
        public const int SM_LOGIN_READY = 100;
        public const int SM_LOGIN_LOGINOK = 101;
        public const int SM_LOGIN_LOGINFAIL = 102;
        public const int SM_LOGIN_SVRLIST = 103;
        public const int SM_LOGIN_VERSION = 104;
        public const int SM_LOGIN_WGLIST = 105;
        public const int SM_LOGIN_UPDATEURL = 106;
        public const int SM_LOGIN_SHAREGAME = 107;
        public const int SM_LOGIN_CHANNEL_PARAM = 108;

        //车库服务器的房间登录 PROTO_ROOM_LOGIN
        public const int ROOM_LOGIN_FAMILY = 20;
        public const int SM_ROOM_READY = 100;
        public const int SM_ROOM_LOGINFAIL = 102;
        public const int SM_ROOM_LOGIN2OK = 103;
        public const int SM_ROOM_SERVERID = 104;
        public const int SM_ROOM_WAIT = 105;

        //版本检查的结果
        public const uint VERSION_OK = 0;
        public const uint VERSION_UPDATE = 1;
        public const uint VERSION_FORCE_UPDATE = 2;

        public const string DEPOT_SCENE = "DepotScene";

        //车库服务器就绪时的平台登录方式：true 账号登录（UILogin），false 快速登录（OnLoginAction）
        public static bool sAccountLogin = false;

        public LoginManager()
        {
        }

        /// <summary>
        /// 向登录服务器要服务器列表（资源检查通过后，登录界面定时刷新）。
        /// </summary>
        public static void ProcessLoginFreshServersList()
        {
            //按客户端版本要服务器列表
            TCM_LOGIN_GET_SVRLIST Data = new TCM_LOGIN_GET_SVRLIST();
            Data.version = GameManager._VERSION;
            MessageObject Msg = new MessageObject(LOGIN_FAMILY, CM_LOGIN_GET_SVRLIST, Data);
            GameManager.SendMessage(SendType.Send_Login, Msg);
        }

        /// <summary>
        /// 让登录界面显示 sServerIndex 选中的服务器。
        /// </summary>
        public static void RefreshDisplayerServerList()
        {
            // The command carries no payload, so the selection has to come from sServerIndex on
            // the screen's side.
            SendToLoginUI((int)LoginBackCommand.RefreshLastServerIndex, null);
        }

        /// <summary>
        /// 连接所选服务器（sServerIndex）的车库服务器；没有服务器列表或所选服务器没有网关时返回 false。
        /// </summary>
        public static bool ProcessLoginRoomServer()
        {
            if (GlobalNetDataHolder.sServerList == null)
            {
                return false;
            }
            string Ip;
            int Port;
            int ServerID;
            // Helper resolves the gateway address and server id for the selected index; a false
            // result stops here before any state is written.
            if (!Helper.GetServerIpPort(GlobalNetDataHolder.sServerIndex, GlobalNetDataHolder.sServerList, out Ip, out Port, out ServerID))
            {
                return false;
            }
            PlatformManager.s_ServerID = ServerID.ToString();
            // The server id is saved as the last used one before the connection is attempted, so
            // it is stored even if SetUpConnection fails.
            GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Server, PlatformManager.s_ServerID);
            return GameManager.Instance().SetUpConnection(SendType.Send_Depot, Ip, Port);
        }

        private static void SendToLoginUI(int Cmd, object Obj)
        {
            // Wrapped with the RESPONSE_LOGIN type on the Send_Game channel, the type the login
            // screen's commands are sent under.
            GameManager.SendMessage(SendType.Send_Game, new MessageObject(MessageType.RESPONSE_LOGIN, Cmd, Obj));
        }

        private static void HideLoading()
        {
            // Unity's bool test on an object is false both for null and for a destroyed panel, so
            // a stale reference is skipped.
            if (Loading_UI.s_LoadingUI)
            {
                Loading_UI.s_LoadingUI.Hidden();
            }
        }

        private static void ShowError(string ErrorMsg)
        {
            // The wait indicator is hidden first so it does not stay over the error.
            HideLoading();
            if (JoyStick.Login.ErrorPanel.s_ErrorPanel != null)
            {
                JoyStick.Login.ErrorPanel.s_ErrorPanel.Show(ErrorMsg);
            }
            else
            {
                DepotMessage.ShowErrorMessage(ErrorMsg);
            }
        }

        public void ReceiveMessage(MessageObject Msg)
        {
            if (Msg.mType == LOGIN_FAMILY)
            {
                OnLoginServerMessage(Msg.mCmd, Msg.mObj);
            }
            else if (Msg.mType == ROOM_LOGIN_FAMILY)
            {
                OnRoomLoginMessage(Msg.mCmd, Msg.mObj);
            }
            else if (Msg.mType == MessageConst.LOGIN_PANEL && Msg.mCmd == MessageConst.LOGIN_PANEL_CLEAR_LOGIN_DATA)
            {
                ClearLoginData();
            }
        }

        /// <summary>
        /// 出错回登录界面前清掉这次房间登录的数据。
        /// </summary>
        private void ClearLoginData()
        {
            // Resetting sRoomCodeVersion also makes IsRoomOldVersion report false until the next
            // server id reply.
            GlobalNetDataHolder.sLoginData2 = null;
            GlobalNetDataHolder.sRoomCodeVersion = string.Empty;
            PlatformManager.mIsLogin = false;
        }

        private void OnLoginServerMessage(int Cmd, object Obj)
        {
            switch (Cmd)
            {
                case SM_LOGIN_READY:
                    //登录服务器就绪：检查版本与资源
                    PlatformManager.SendResCheckMessage();
                    break;
                case SM_LOGIN_VERSION:
                    OnVersion(Obj as TSM_LOGIN_VERSION);
                    break;
                case SM_LOGIN_UPDATEURL:
                    {
                        TSM_LOGIN_UPDATEURL Data = Obj as TSM_LOGIN_UPDATEURL;
                        // The update address is kept only while the resource check screen exists;
                        // otherwise it is dropped.
                        if (Data != null && ResCheckUI.s_UICheckManger != null)
                        {
                            ResCheckUI.s_UICheckManger.s_url = Data.url;
                        }
                    }
                    break;
                case SM_LOGIN_SVRLIST:
                    OnServerList(Obj as TSM_LOGIN_SVRLIST);
                    break;
                case SM_LOGIN_WGLIST:
                    {
                        //外挂名单交给平台，AppChecker 从此定时检查
                        TSM_LOGIN_WGLIST Data = Obj as TSM_LOGIN_WGLIST;
                        if (Data != null)
                        {
                            // The names are joined with commas into one string for the platform,
                            // and the ready flag is set after the list is handed over.
                            PlatformManager.InitBanAppList(string.Join(",", Data.wglist.ToArray()));
                            AppChecker.sBanListReady = true;
                        }
                    }
                    break;
                case SM_LOGIN_LOGINOK:
                    //账号登录成功：连接所选服务器
                    if (!ProcessLoginRoomServer())
                    {
                        ShowError(Str.L("连接服务器失败"));
                    }
                    break;
                case SM_LOGIN_LOGINFAIL:
                    {
                        TSM_LOGIN_LOGINFAIL Data = Obj as TSM_LOGIN_LOGINFAIL;
                        // A missing or wrongly typed payload falls back to a generic failure text.
                        ShowError(Data != null ? Data.errmsg : Str.L("登录失败"));
                    }
                    break;
                case SM_LOGIN_SHAREGAME:
                    {
                        //战报分享：进入战场后显示这条战报
                        TSM_LOGIN_SHAREGAME Data = Obj as TSM_LOGIN_SHAREGAME;
                        if (Data != null)
                        {
                            GameManager.sDisplayShare = true;
                            GameManager.sMessageShare = Data.reportid;
                        }
                    }
                    break;
                case SM_LOGIN_CHANNEL_PARAM:
                    {
                        //渠道参数交给平台
                        TSM_LOGIN_CHANNEL_PARAM Data = Obj as TSM_LOGIN_CHANNEL_PARAM;
                        if (Data != null)
                        {
                            // Each name and value pair is passed separately, in list order.
                            for (int i = 0; i < Data.param.Count; i++)
                            {
                                PlatformManager.SetString(Data.param[i].name, Data.param[i].value);
                            }
                        }
                    }
                    break;
                default:
                    // Unknown commands are logged and otherwise ignored.
                    GameUtil.Log("LoginManager UNKNOWN CMD : " + Cmd, true);
                    break;
            }
        }

        /// <summary>
        /// 版本检查通过后登录按钮可用，并要服务器列表；需要更新时显示更新对话框（强制更新不能跳过）。
        /// </summary>
        private void OnVersion(TSM_LOGIN_VERSION Data)
        {
            if (Data == null)
            {
                return;
            }
            // The wait indicator is hidden for every result, before branching.
            HideLoading();
            if (Data.result == VERSION_OK)
            {
                // A current version marks the check passed, clears the update address text and
                // refreshes the screen before asking for servers.
                ResCheckUI.s_ResChecked = true;
                if (ResCheckUI.s_UICheckManger != null)
                {
                    ResCheckUI.s_UICheckManger.SetCheckUrlText(false);
                    ResCheckUI.s_UICheckManger.Refresh();
                }
                ProcessLoginFreshServersList();
            }
            else
            {
                // Only result 2 forces an update: result 1 gives s_NeedForce false and
                // s_ResChecked true, so the dialog appears and the server list is still requested,
                // while result 2 sets s_ResChecked false and no list is requested.
                ResCheckUI.s_NeedForce = (Data.result == VERSION_FORCE_UPDATE);
                ResCheckUI.s_updateTip = Data.tip;
                // 可选更新时仍然可以登录
                ResCheckUI.s_ResChecked = !ResCheckUI.s_NeedForce;
                if (ResCheckUI.s_UICheckManger != null)
                {
                    ResCheckUI.s_UICheckManger.s_url = Data.url;
                    ResCheckUI.s_UICheckManger.Refresh();
                    // The flag is not reset here, so a repeated version reply does not open the
                    // dialog again.
                    if (!ResCheckUI.s_HasSHowUpdateTip)
                    {
                        ResCheckUI.s_HasSHowUpdateTip = true;
                        ResCheckUI.s_UICheckManger.ShowDialog();
                    }
                }
                if (ResCheckUI.s_ResChecked)
                {
                    ProcessLoginFreshServersList();
                }
            }
        }

        /// <summary>
        /// 第一次收到服务器列表时界面建表，之后是刷新。
        /// </summary>
        private void OnServerList(TSM_LOGIN_SVRLIST Data)
        {
            if (Data == null)
            {
                return;
            }
            // The first list is recognised by sServerRooms still being null; if the server sends a
            // null group list, the next reply is again treated as first.
            bool bFirst = GlobalNetDataHolder.sServerRooms == null;
            GlobalNetDataHolder.sServerRooms = Data.roomsvrgroups;
            // Helper flattens the groups into one server list, which replaces the stored one and
            // goes to the screen; sServerIndex is left as it was, so GetServerName guards its
            // range.
            List<TRoomSvrInfo> List = Helper.GetRooms(Data.roomsvrgroups);
            GlobalNetDataHolder.sServerList = List;
            SendToLoginUI(bFirst ? (int)LoginBackCommand.GAME_SERVER_LIST : (int)LoginBackCommand.FreshServersList, List);
        }

        private void OnRoomLoginMessage(int Cmd, object Obj)
        {
            switch (Cmd)
            {
                case SM_ROOM_READY:
                    //车库服务器就绪：按登录界面选的方式平台登录，平台回复后 PlatformManager 发送房间登录
                    if (sAccountLogin)
                    {
                        PlatformManager.LogIn(GlobalNetDataHolder.sUsername, GlobalNetDataHolder.sPassword);
                    }
                    else
                    {
                        PlatformManager.LogInQuick();
                    }
                    break;
                case SM_ROOM_WAIT:
                    {
                        //排队
                        TSM_ROOM_WAIT Data = Obj as TSM_ROOM_WAIT;
                        if (Data != null)
                        {
                            // The wait count and time are narrowed to int for the queue display.
                            LoadingQueueUI.ShowLoadingQueue((int)Data.waitnum, (int)Data.waittime);
                        }
                    }
                    break;
                case SM_ROOM_SERVERID:
                    {
                        TSM_ROOM_SERVERID Data = Obj as TSM_ROOM_SERVERID;
                        if (Data != null)
                        {
                            // This version is what IsRoomOldVersion checks.
                            GlobalNetDataHolder.sRoomCodeVersion = Data.version;
                        }
                    }
                    break;
                case SM_ROOM_LOGIN2OK:
                    {
                        //登录成功：记下登录数据，进入车库场景（玩家数据由 DepotManager 接收）
                        GlobalNetDataHolder.sLoginData2 = Obj as TSM_ROOM_LOGIN2OK;
                        // mIsLogin is set before the scene change and reset by ClearLoginData.
                        PlatformManager.mIsLogin = true;
                        HideLoading();
                        SceneManager.SendChangeSceneMessage(DEPOT_SCENE);
                    }
                    break;
                case SM_ROOM_LOGINFAIL:
                    {
                        TSM_ROOM_LOGINFAIL Data = Obj as TSM_ROOM_LOGINFAIL;
                        // The depot connection is closed before the error is shown, so no
                        // half-logged-in connection stays open while the error is on screen.
                        GameManager.Instance().CloseConnection(SendType.Send_Depot);
                        ShowError(Data != null ? Data.errmsg : Str.L("登录失败"));
                    }
                    break;
                default:
                    GameUtil.Log("LoginManager UNKNOWN ROOM CMD : " + Cmd, true);
                    break;
            }
        }
    }
}
