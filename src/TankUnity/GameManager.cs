/*
 * Central client singleton. The first Instance() call builds a persistent _GameManager_ object,
 * wires a CommandDispatcher with scene, login, depot, arena and UI processors, and opens the login
 * connection. Up to three socket connections (login, depot, arena) live as components on that
 * object. Every connection queues incoming messages through OnReceiveRemoteMessage, and LateUpdate
 * hands them to the dispatcher, so handlers only see network messages during LateUpdate.
 * SendMessage routes network-typed messages to the named connection and local types straight to
 * the dispatcher. Going back to login closes connections, resets many static caches and
 * reconnects, and pause and focus callbacks pair platform exit and init calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TankUnity;

using TankUnity.DebugUtil;
using TankUnity.Net;
using System.Runtime.InteropServices;

namespace TankUnity
{
    public class GameManager : MonoBehaviour, IMessageProcesser
    {
        public static string RES_SERVER_IP = "http://cdn.game-data.example/tankwar3d/datas/ch/DataList.asset";
        /// <summary>
        /// Mutable so InitConnection can swap host and port under one platform flag before
        /// connecting; SetUpConnection reads them only at call time.
        /// </summary>
        public static string SERVER_IP = "login.game-server.example";
        public static int SERVER_PORT = 19100;
        /// <summary>
        /// Copied into DebugLogWindow.IS_DEBUG_LOG by every InitConnection, so a change only takes
        /// effect at the next connection setup.
        /// </summary>
        public static bool bEnableNetLog = false;
        public static bool bGuide = false;
        /// <summary>
        /// Set false when Instance() creates the component and true in OnApplicationQuit.
        /// </summary>
        public bool bIsApplicationQuit = false;

        /// <summary>
        /// Both share fields are reset by every InitConnection, including the one run when
        /// returning to login.
        /// </summary>
        public static bool sDisplayShare = false;                    //战报分享
        public static string sMessageShare = null;                   //在战场中的战报ID

        /// <summary>
        /// A snapshot of realtimeSinceStartup taken once, when the singleton is first created; it
        /// is not advanced afterwards.
        /// </summary>
        private static float TimeSinceAppStart = 0.0f;
        public static bool bEnableNet = true;

        /// <summary>
        /// Unity user layers start at 8, so these numbers index layers configured in the project;
        /// 17 and 18 are not named here.
        /// </summary>
        public const int LAYER_TANK_PLAYER = 8;
        public const int LAYER_TANK_ENIMY = 9;
        public const int LAYER_TANK_TEAM = 10;
        public const int LAYER_GROUND = 11;
        public const int LAYER_BUNKER = 12;
        public const int LAYER_UI = 13;
        public const int LAYER_BULLET = 14;
        public const int LAYER_DESTORY = 15;
        public const int LAYER_HIDDEN = 16;
        public const int LAYER_GUIDE = 19;
        public const int LAYER_ITEM = 20;
        public const int LAYER_RESEARCH = 21;
        public const int LAYER_CAMERACOLLIDER = 22;

        public const string _VERSION = "1.6.5";
        public const int MAX_CO_TIME = 5;

        public static string mDeviceIDFA = string.Empty;
        /// <summary>
        /// Assigned only inside Instance(); the UI-observer helpers and SendMessage do nothing
        /// while it is null, whereas RegisterCommandProcesser creates it through Instance().
        /// </summary>
        private static GameManager sGameManager = null;
        private static float sTestTime = 0.0f;
        /// <summary>
        /// Stays -1 until SetTargetFrameRate runs; InitGameManager calls it with 30, which gives
        /// 1/30 ≈ 0.0333.
        /// </summary>
        private static float sDefaultDeltaTime = -1.0f;
        /// <summary>
        /// Guards LoadDatasFromDisk so data is read at most once per process, whichever branch ran.
        /// </summary>
        protected static bool bLoadDatasFinished = false;

        /// <summary>
        /// One counter shared by the login, depot and arena failure handlers; any successful
        /// connection or InitConnection resets it to 0.
        /// </summary>
        private int mReconnectionTime;

        public static float GetTimeSinceAppStart()
        {
            return TimeSinceAppStart;
        }

        void OnApplicationQuit()
        {
            // The platform exit call runs first, before any connection is closed or config saved.
            PlatformManager.TKExit();
            bIsApplicationQuit = true;
            // Each CloseConnection unregisters the receiver, disconnects and destroys that
            // connector component before pools are released and config saved.
            if (sGameManager != null)
            {
                CloseConnection(SendType.Send_Login);
                CloseConnection(SendType.Send_Depot);
                CloseConnection(SendType.Send_Arena); // close itself
            }

            PoolManager.Release(true);
            GlobalConfig.SaveConfig();

            GameUtil.Log("OnApplicationQuit", true);
        }

        public static float GetDeltaTime()
        {
            // Unity's scaled frame time, unlike GetFixedDeltaTime, which returns the period of the
            // requested frame rate.
            float GetDeltaTimeresult = Time.deltaTime;
            return GetDeltaTimeresult;
        }

        public static float GetFixedDeltaTime()
        {
            // Not Time.fixedDeltaTime: this is 1/targetFrameRate from SetTargetFrameRate, or -1
            // before that call.
            return sDefaultDeltaTime;
        }

        public static void SetTargetFrameRate(int FrameRate)
        {
            QualitySettings.vSyncCount = 2; //垂直同步
            Application.targetFrameRate = FrameRate;
            // Derived from the requested rate rather than measured, e.g. 30 gives 1/30 ≈ 0.0333 s,
            // whatever rate the vSync setting actually produces.
            sDefaultDeltaTime = 1.0f / Application.targetFrameRate;
        }

        public static GameManager Instance()
        {
            // All setup happens on the first call; later calls only return the cached component.
            if (sGameManager == null)
            {
                LoadConfig();
                QualitySetter.SetGlobalQuality();

                TimeSinceAppStart = Time.realtimeSinceStartup;
                // Every found GameObject whose name starts with an underscore is destroyed, which
                // removes leftovers such as an earlier _GameManager_ or _FPS_ before new ones are
                // made.
                UnityEngine.Object[] Go = FindObjectsOfType(typeof(GameObject));
                for (int i = 0; i < Go.Length; ++i)
                {
                    if (Go[i] != null && Go[i].name.StartsWith("_"))
                        Destroy(((GameObject)Go[i]).gameObject);
                }
                GameObject GMCore = new GameObject("_GameManager_");
                // Keeps the manager, and with it every connector component added to it, alive
                // across Application.LoadLevel in GobackToLoginScene.
                DontDestroyOnLoad(GMCore);

                // sGameManager must be assigned before InitGameManager, because the
                // RegisterCommandProcesser calls inside it go through Instance(); with a null
                // field that would start a second setup.
                sGameManager = GMCore.AddComponent<GameManager>();
                sGameManager.bIsApplicationQuit = false;

                GMCore.AddComponent<TimeManager>();
                GMCore.AddComponent<AppChecker>();
                sGameManager.InitGameManager();

                GameObject FpsObj = new GameObject("_FPS_");
                DontDestroyOnLoad(FpsObj);
                FpsObj.transform.position = new Vector3(0.010f, 1.75f, 0);
                FPS GMFps = FpsObj.AddComponent<FPS>();
                sTestTime = Time.realtimeSinceStartup;

                // Paired with TKExit in OnApplicationQuit and OnApplicationPause, and with the
                // TKInit call in OnApplicationFocus.
                PlatformManager.TKInit();
                TrieFilter.Instance();
            }

            return sGameManager;
        }

        private static void LoadConfig()
        {
        }

        /// <summary>
        /// 从文件中加载GD相关数据
        /// </summary>
        public static void LoadDatasFromDisk()
        {
            // bLoadDatasFinished is set true on every path, including the fallback after an
            // exception, so later calls return at once.
            if (bLoadDatasFinished == false)
            {
                // With the MD5 file present, data on disk is read with argument 1. Argument 0 is
                // the path paired with the packaged-data messages, used both when the file is
                // missing and after a failed disk read.
                if (DataUpdateManager.CheckMD5FileExists())
                {
                    try
                    {
                        DataManager.DataManagerInit(1);
                        GameUtil.Log("############## InitGameManager MD5File Exists  ", true);
                        InfoTips.Msg = "[00ff00]Read Datas Succeed.[-]";
                    }
                    catch (System.Exception e)
                    {
                        GameUtil.LogError(e.Message, true);
                        GameUtil.LogError("[ Exception ] ##############  InitGameManager MD5File ERROR  ", true);
                        DataManager.DataManagerInit(0);
                        InfoTips.Msg = "[ff0000]Load Datas ERROR, Use Datas In Package.[-]";
                        //加载过程中出现问题，此时的内存中的数据应该都是错的，所以重新加载一次包内数据
                        DataManager.DelAllConfigFile();
                    }
                }
                else
                {
                    InfoTips.Msg = "[ffff00]Datas Not Found, Use Datas In Package.[-]";
                    GameUtil.Log("##############  InitGameManager MD5File Not Found  ", true);
                    DataManager.DataManagerInit(0);
                }

                bLoadDatasFinished = true;
            }
        }

        protected void InitGameManager()
        {
            // Also sets sDefaultDeltaTime, so GetFixedDeltaTime is valid once the singleton
            // exists.
            SetTargetFrameRate(30);
            Debug.Log("Fps " + Application.targetFrameRate);
            // The dispatcher must exist before the registrations below, which reach it through
            // Instance().mCommandDispatcher.
            mCommandDispatcher = new CommandDispatcher();

            // Kept in a field before registration so GetUIManager and the static observer helpers
            // can reach the same instance the dispatcher uses.
            mUIManager = new UIManager();
            RegisterCommandProcesser(new SceneManager());
            RegisterCommandProcesser(new LoginManager());
            RegisterCommandProcesser(new DepotManager());
            RegisterCommandProcesser(new ArenaManager());
            RegisterCommandProcesser(mUIManager);
            RegisterCommandProcesser(this);

            sTestTime = Time.realtimeSinceStartup;

            GlobalConfig.LoadConfig();
            GlobalConfig.LoadControlTime();

            // Connecting last means the login receiver feeds a dispatcher that already holds every
            // processor registered above.
            InitConnection();
        }

        public static void UnRegisterUIUpdateObserver(IUIUpdate Observer)
        {
            // Ignored when the singleton does not exist yet, so an observer registered before the
            // first Instance() call gets no updates.
            if (sGameManager != null)
                sGameManager.GetUIManager().UnRegisterUIUpdateObserver(Observer);
        }

        public static void RegisterUIUpdateObserver(IUIUpdate Observer)
        {
            if (sGameManager != null)
                sGameManager.GetUIManager().RegisterUIUpdateObserver(Observer);
        }

        public void GobackToLoginScene()
        {
            PlatformManager.mIsLogin = false;
            // Static caches are cleared before the connections close and the login scene loads, so
            // new login data lands in reset state.
            BackToLoginClearGlobalDatas();

            CloseConnection(SendType.Send_Login);
            CloseConnection(SendType.Send_Depot);
            CloseConnection(SendType.Send_Arena); // close itself
            // Depot and arena connectors are gone after the closes above; the persistent object
            // keeps the manager itself.
            Application.LoadLevel("LoginScene");
            // Reopens only the login connection; depot and arena stay closed until SetUpConnection
            // is called for them again.
            InitConnection();

            MainUI.s_CanAutoBuy = false;
            bGuide = false;
            MoShiPanelUI.sConfigData = null;
            TeamUIPanel.s_HasShowInvite = false;
            FunctionBottomRightUI.isSaveOpenOrClose = true;
            if (PlatformManager.ANDROID_91)
            {
                PlatformManager.CloseFloatFrame();
            }
            if (PlatformManager.ANDROID_VIVO)
            {
                PlatformManager.GetJaveClass().SetStatic<string>("UIName", "LoginScene");
            }
        }

        private void BackToLoginClearGlobalDatas()
        {
            // Resets static state that outlives the scene change, so nothing from the previous
            // session is shown after the next login.
            ChatMSGData.SafeFree();
            TrieFilter.bAdministrator = false;
            PoolManager.Release(false); //清空所有资源缓存
            DepotMessageInfoClear();//清空错误信息
            TankeNetDataInfoClear();//清除TankeNetDataHolder中的数据
            TankNetDataHolder.sSendToSeverForZhaomu = false;

            TankNetDataHolder.sZhaomuNormalTime = 0;
            TankNetDataHolder.sZhaomuJingyingTime = 0;
            TankNetDataHolder.sBShouChongGetAwardSuccees = false;
            TankNetDataHolder.sVipLv = 0;
            TankNetDataHolder.sVipLeftTime = 0;

            // Unity's bool test on an object is false for null and for destroyed objects; either
            // way the static reference is cleared.
            if (Vip.mVip)
            {
                Vip.mVip = null;
            }

            if (UIStrength.mInstance)
            {
                UIStrength.mInstance = null;
            }

            // These lists are cleared in place rather than replaced, so other holders of the same
            // list also see it empty; null lists are skipped.
            if (TankNetDataHolder.sFriendChatMsgList != null)
            {
                TankNetDataHolder.sFriendChatMsgList.Clear();
            }

            if (TankNetDataHolder.sFriendKuaiJieList != null)
            {
                TankNetDataHolder.sFriendKuaiJieList.Clear();
            }
            if (TankNetDataHolder.sFriendsList != null)
            {
                TankNetDataHolder.sFriendsList.Clear();
            }
            if (TankNetDataHolder.sFriendCopyChatMsgList != null)
            {
                TankNetDataHolder.sFriendCopyChatMsgList.Clear();
            }
            if (TankNetDataHolder.sFriendOffMsgList != null)
            {
                TankNetDataHolder.sFriendOffMsgList.Clear();
            }
            // Set true, not false, after the friend lists are emptied.
            TankNetDataHolder.bSocialHaveOffMsg = true;
            TeamPanelController.Clear();

            TankNetDataHolder.sSLimitTankDeleteStr = string.Empty;
            TankNetDataHolder.sWaitToOpenLeagueRanking = false;
            TankNetDataHolder.sFirsyOpenLeagueRanking = 0;
            TeamUIPanel.s_MessageCacher.Clear();
            TankNetDataHolder.sScore = 0;

            ShopUIPanel.s_ShopInfo = null;
            ShopUIPanel.s_ShopInfoNew = null;

            if (BuyPanelController.mInitItemNew != null)
            {
                BuyPanelController.mInitItemNew.Clear();
            }
            // The list is cleared before the reference is dropped, so any other code still holding
            // it sees an empty list.
            BuyPanelController.mInitItemNew = null;
            BuyPanelController.mDataRmb = null;

            TankNetDataHolder.mChouJiangOpen = null;
            TankNetDataHolder.mUCActiveOpen = null;
            TankNetDataHolder.sUCActivyChannel = string.Empty;
            TankNetDataHolder.mUCActivyGift = null;
            BlackShopUI.sBlackShopList = null;
            TankNetDataHolder.sBlackShopAppear = null;
            ChallengeUIPanel.sMplayerList = null;
            ChallengeUIPanel.sSWinnerList = null;
            ChallengeUIPanel.sWinnerList = null;
            ChallengeUIPanel.sCooldown = null;
            ChallengeUIPanel.sConfig = null;
            ChallengeUIPanel.sSelectTank = null;
            ChallengeUIPanel.sPlayerInfo = null;
            ChallengeUIPanel.sCurrentSelectRole = null;
            if (ChallengeUIPanel.SCopyRankMsgQueue != null)
            {
                ChallengeUIPanel.SCopyRankMsgQueue.Clear();
            }
            if (ChallengeUIPanel.SRankMsgQueue != null)
            {
                ChallengeUIPanel.SRankMsgQueue.Clear();
            }

            NewerGuideMainUI.sStateInfo = null;
            NewerGuideMainUI.sStdItem = null;

            TeamUIPanel.s_NeedOpen = false;

            StrengthCalculate.Destory();

            MembersDataPool.Destroy();

            // As with Vip above, a destroyed panel fails the bool test and its Clear is skipped.
            if (TeamChatPanel.sTeamPanel)
            {
                TeamChatPanel.sTeamPanel.Clear();
            }

            if (ResourceBattleUI.m_ResourceBattleUI)
            {
                ResourceBattleUI.m_ResourceBattleUI.Clear();
            }

            if (SearchUI.m_Search)
            {
                SearchUI.m_Search.ClearAll();
            }

            FightTeamManager.DestoryTeam();

            // Team membership is reset after FightTeamManager.DestoryTeam has run.
            TankNetDataHolder.s_InATeam = false;
        }

        /// <summary>
        /// 清除车库服务器传输过来的错误信息
        /// </summary>
        private void DepotMessageInfoClear()
        {
            // Each backup field is nulled, and isCreateRole is reset for the next login.
            DepotMessage.BackupData = null;
            DepotMessage.BackupData_Gold = null;
            DepotMessage.BackupData_Team = null;
            DepotMessage.BackupData_TeamPoint = null;
            DepotMessage.UIDepotDataClear();
            DepotMessage.BackupBattlerportData = null;
            DepotMessage.BackupUpdateLevel = null;
            DepotMessage.BackupUpdateEXP = null;
            DepotMessage.isCreateRole = false;
        }

        /// <summary>
        /// 清除TankeNetDataHolder中的数据
        /// </summary>
        private void TankeNetDataInfoClear()
        {
            if (TankNetDataHolder.sOfflineMsg != null)
            {
                TankNetDataHolder.sOfflineMsg.Clear();
            }//清除离线邮件数据

            TankNetDataHolder.sVipLv = 0;
            TankNetDataHolder.sVipLeftTime = 0;
            // With sIsFinishHandleBaseInfo false and sPlayer null, the next login's base info is
            // handled afresh.
            TankNetDataHolder.sIsFinishHandleBaseInfo = false;
            TankNetDataHolder.sHaveGuideStatus = 0;

            TankNetDataHolder.sWaitToOpenActivity = false;
            TankNetDataHolder.sActivityData.sId = 0;
            TankNetDataHolder.sActivityData.sType = 0;

            TankNetDataHolder.sMessageCornertipsCount = 0;								//缓存当前系统邮件的小红点个数
            TankNetDataHolder.sActivityCornertipsCount = 0;								//缓存当前活动小红点个数
            TankNetDataHolder.sTaskCornertipsCount = 0;									//缓存当前任务

            TankNetDataHolder.sPlayer = null;
            TankNetDataHolder.sGold = 0;
            TankNetDataHolder.sCurTankIndex = 0;
            TankNetDataHolder.sCurPlayRank = 0;
            TextureCacher.Destory();
        }

        public bool IsInArena()
        {
            // True while an arena connector component exists, from SetUpConnection(Send_Arena)
            // until CloseConnection(Send_Arena), whether or not the socket is connected.
            return mArenaConnector != null;
        }
        public static void RegisterCommandProcesser(IMessageProcesser Processer)
        {
            // Calling this creates the singleton if it does not exist yet.
            Instance().mCommandDispatcher.RegisterMessageObserver(Processer);
        }
        public static void UnRegisterCommandProcesser(IMessageProcesser Processer)
        {
            Instance().mCommandDispatcher.UnRegisterMessageObserver(Processer);
        }
        public UIManager GetUIManager()
        {
            return mUIManager;
        }
        protected CommandDispatcher mCommandDispatcher;
        protected UIManager mUIManager;

        /// <summary>
        /// Each slot is null while its connection is closed; SetUpConnection only acts on a null
        /// slot, so a second call for an open type only logs.
        /// </summary>
        protected TankUnity.Net.TankNetConnectBehaviourBase mLoginConnector;
        protected TankUnity.Net.TankNetConnectBehaviourBase mDepotConnector;
        protected TankUnity.Net.TankNetConnectBehaviourBase mArenaConnector;

        public void InitConnection()
        {
            sTestTime = Time.realtimeSinceStartup;
            // Starts a fresh retry budget for the login connection.
            mReconnectionTime = 0;

            TankUnity.DebugUtil.DebugLogWindow.IS_DEBUG_LOG = GameManager.bEnableNetLog;
            TankUnity.Net.TankNetSocket.IS_DEBUG_SOCKET = false;
            // Timeouts are in milliseconds: 5 * 1000 gives five seconds for each blocking send or
            // receive.
            TankUnity.Net.TankNetClientSocket.SOCKET_SEND_TIMEOUT = 5 * 1000;
            TankUnity.Net.TankNetClientSocket.SOCKET_RECEIVE_TIMEOUT = 5 * 1000;
            TankUnity.Net.TankNetSocket.SEND_KEEPALIVE_INTERVAL = 1500;	//定时给服务器发心跳的时间

            // Closing first guarantees a null login slot, so the SetUpConnection below always
            // builds a new connector.
            CloseConnection(SendType.Send_Login);

            // This platform flag redirects to another login host and port, and the change persists
            // in the static fields for later calls.
            if (PlatformManager.ANDROID_4399)
            {
                SERVER_IP = "login.game-server-alt.example";
                SERVER_PORT = 19102;
            }

            SetUpConnection(SendType.Send_Login, SERVER_IP, SERVER_PORT);
            //战报分享
            sDisplayShare = false;
            sMessageShare = null;
        }

        public bool SetUpConnection(SendType sType, string IP, int Port)
        {
            UnityEngine.Debug.LogWarning(string.Format("[{0}]Connect to {1} : {2}", sType.ToString(), IP, Port));

            // For login, the failure and success handlers are attached after Setup and before
            // Connect is called.
            if (sType == SendType.Send_Login && mLoginConnector == null)
            {
                mLoginConnector = this.gameObject.AddComponent<TankNetConnectBehaviour>();

                mLoginConnector.Initialize();
                TankNetConnectManager.INSTANCE.Add(sType.ToString(), mLoginConnector);
                TankNetConnectManager.INSTANCE.RegisterReceiver(sType.ToString(), this.OnReceiveRemoteMessage);
                TankNetConnectManager.INSTANCE.Setup(sType.ToString(), IP, Port);

                // Failures 1 to 5 close and rebuild the connector for the same endpoint; at the
                // sixth consecutive failure (count 6 > 5) PlatformManager.ReInitConnect takes over
                // instead.
                mLoginConnector.ConnectFailedEvent += new System.Action(
                    () =>
                    {
                        mReconnectionTime++;
                        if (mReconnectionTime > 5)
                        {
                            PlatformManager.ReInitConnect();
                        }
                        else
                        {
                            GameUtil.LogError("Login Login Server Failed!!! Reconnection...........", true);
                            CloseConnection(SendType.Send_Login);
                            // CloseConnection nulled mLoginConnector, so this call creates a new
                            // component and attaches fresh handlers; the old handlers go with the
                            // destroyed one.
                            SetUpConnection(sType, IP, Port);
                        }
                    }

                );
                mLoginConnector.ConnectSuccessEvent += new System.Action(
                    () =>
                    {
                        mReconnectionTime = 0;
                        GameUtil.LogWarning("Login Login Server Successed!!!", true);
                    }
                );

                TankNetConnectManager.INSTANCE.Connect(sType.ToString());
                GameUtil.LogWarning(string.Format("SetUpConnection : {0} - {1} - {2}", sType.ToString(), IP, Port), true);
            }
            else if (sType == SendType.Send_Depot && mDepotConnector == null)
            {
                mDepotConnector = this.gameObject.AddComponent<TankNetConnectBehaviour>();

                mDepotConnector.Initialize();
                TankNetConnectManager.INSTANCE.Add(sType.ToString(), mDepotConnector);
                // Send results on the depot connection go to OnDepotDisconnection, which can send
                // the player back to login.
                TankNetConnectManager.INSTANCE.SetSendResultDelegate(sType.ToString(), OnDepotDisconnection);
                TankNetConnectManager.INSTANCE.RegisterReceiver(sType.ToString(), this.OnReceiveRemoteMessage);

                TankNetConnectManager.INSTANCE.Setup(sType.ToString(), IP, Port);

                TankNetConnectManager.INSTANCE.Connect(sType.ToString());
                // Failures 1 to 4 retry. The fifth shows an error panel and closes the depot
                // connection. Because the counter is shared, failures counted since the last
                // success or InitConnection also count here.
                mDepotConnector.ConnectFailedEvent += new System.Action(
                    () =>
                    {
                        GameUtil.LogError("Login Room Server Failed!!! Reconnection...........", true);
                        mReconnectionTime++;
                        if (mReconnectionTime < 5)
                        {
                            CloseConnection(SendType.Send_Depot);
                            SetUpConnection(sType, IP, Port);
                        }
                        else
                        {
                            PlayerController.ShowErrorPanel(Str.L("连接服务器失败"), true);
                            GameManager.Instance().CloseConnection(SendType.Send_Depot);
                        }
                    }

                );
                // A successful depot connection closes the login connection, so from then on the
                // depot connection is the one left open of the two.
                mDepotConnector.ConnectSuccessEvent += new System.Action(
                    () =>
                    {
                        mReconnectionTime = 0;
                        GameUtil.LogWarning("Login Room Server Successed!!!", true);
                        GameManager.Instance().CloseConnection(SendType.Send_Login);
                    }
                );
                GameUtil.LogWarning(string.Format("SetUpConnection : {0} - {1} - {2}", sType.ToString(), IP, Port), true);
            }
            else if (sType == SendType.Send_Arena && mArenaConnector == null)
            {
                mArenaConnector = this.gameObject.AddComponent<TankNetConnectBehaviour>();

                mArenaConnector.Initialize();
                TankNetConnectManager.INSTANCE.Add(sType.ToString(), mArenaConnector);
                TankNetConnectManager.INSTANCE.SetSendResultDelegate(sType.ToString(), OnArenaDisconnection);
                TankNetConnectManager.INSTANCE.RegisterReceiver(sType.ToString(), this.OnReceiveRemoteMessage);

                TankNetConnectManager.INSTANCE.Setup(sType.ToString(), IP, Port);
                TankNetConnectManager.INSTANCE.Connect(sType.ToString());
                mArenaConnector.ConnectSuccessEvent += new System.Action(
                   () =>
                   {
                       mReconnectionTime = 0;
                       GameUtil.Log("Connect Arena Server Successed!!!", true);
                   }
               );
                // Same budget as the depot: four retries, then an error panel and closing the
                // arena connection. A success here leaves the depot connection open.
                mArenaConnector.ConnectFailedEvent += new System.Action(
                    () =>
                    {
                        GameUtil.Log("Connect Arena Server Failed!!! Reconnection...........", true);
                        mReconnectionTime++;
                        if (mReconnectionTime < 5)
                        {
                            CloseConnection(SendType.Send_Arena);
                            SetUpConnection(sType, IP, Port);
                        }
                        else
                        {
                            PlayerController.ShowErrorPanel(Str.L("连接服务器失败"), true);
                            GameManager.Instance().CloseConnection(SendType.Send_Arena);
                        }
                    }

                );
                GameUtil.LogWarning(string.Format("SetUpConnection : {0} - {1} - {2}", sType.ToString(), IP, Port), true);
            }

            // Returns true on every path, including when the slot was already in use and nothing
            // was done.
            return true;
        }

        private void OnDepotDisconnection(bool Connect)
        {
            // Reacts only to a failed send result while the depot connector exists and reports not
            // ready.
            if (!Connect && mDepotConnector != null && (!mDepotConnector.IsReady))
            {
                DepotMessage.ShowErrorMessageAndGoBackToLoginScene(Str.L("车库服务器连接中断"), false);
            }
        }

        private void OnArenaDisconnection(bool Connect)
        {
            // Only during a running match: the match is ended with false and the player manager
            // dropped before the return to login.
            if (!Connect && mArenaConnector != null && (!mArenaConnector.IsReady) && PlayerController.sGameStart == true)
            {
                ArenaManager.sPlayerManager.GameEnd(false); //认为游戏中断了
                ArenaManager.sPlayerManager = null;
                DepotMessage.ShowErrorMessageAndGoBackToLoginScene(Str.L("战场服务器连接中断"), false);
            }
        }

        public void CloseConnection(SendType Type)
        {
            GameUtil.LogWarning(string.Format("[{0}]Close Connect", Type.ToString()), true);
            // Unregister and Disconnect are requested by name even when no connector exists, so
            // closing an already closed type only logs and calls the connection manager.
            TankNetConnectManager.INSTANCE.UnregisterReceiver(Type.ToString(), this.OnReceiveRemoteMessage);
            TankNetConnectManager.INSTANCE.Disconnect(Type.ToString());

            if (Type == SendType.Send_Login && mLoginConnector != null)
            {
                // Destroying the component and nulling the slot is what lets a later
                // SetUpConnection for this type create a new one.
                GameObject.Destroy(mLoginConnector);
                mLoginConnector = null;
            }
            else if (Type == SendType.Send_Depot && mDepotConnector != null)
            {
                GameObject.Destroy(mDepotConnector);
                mDepotConnector = null;
            }
            else if (Type == SendType.Send_Arena && mArenaConnector != null)
            {
                GameObject.Destroy(mArenaConnector);
                mArenaConnector = null;
            }
        }



        /// <summary>
        /// 发送消息接口
        /// <para>SendType    :       message send type</para>
        /// </summary>
        public static void SendMessage(SendType Type, MessageObject Msg)
        {
            // Messages are dropped without error while the singleton does not exist.
            if (sGameManager != null)
            {
                // Types below COMMAND_TYPE_LOCAL go out on the socket named by Type. Local types
                // skip the LateUpdate queue and reach the dispatcher at once, so their handlers
                // run inside this call.
                if (Msg.mType < (int)Command.COMMAND_TYPE_DEFINE.COMMAND_TYPE_LOCAL)
                {
                    TankUnity.Net.TankNetConnectManager.INSTANCE.Send(Type.ToString(), Msg);
                }
                else
                {
                    Instance().mCommandDispatcher.SendMessage(Msg);
                }
            }
        }

        /// <summary>
        /// 有的界面把消息当作 object 传进来。
        /// </summary>
        public static void SendMessage(SendType Type, object Msg)
        {
            // The cast throws InvalidCastException for any object that is not a MessageObject.
            SendMessage(Type, (MessageObject)Msg);
        }

        /// <summary>
        /// IMessageProcesser Function
        /// </summary>
        public void ReceiveMessage(MessageObject Msg)
        {
        }

        /// <summary>
        /// Shared queue for all three connections, in arrival order, emptied once per LateUpdate.
        /// </summary>
        protected LinkedList<MessageObject> mCachedMessage = new LinkedList<MessageObject>();
        protected void OnReceiveRemoteMessage(MessageObject Msg)
        {
            // Only queues the message; dispatching waits for LateUpdate.
            mCachedMessage.AddLast(Msg);
        }
        void LateUpdate()
        {
            // The loop follows Next, so a message appended while handlers run is still dispatched
            // in the same pass before the single Clear below.
            for (LinkedListNode<MessageObject> ii = mCachedMessage.First; ii != null; ii = ii.Next)
            {
                mCommandDispatcher.ReceiveMessage(ii.Value);
            }
            mCachedMessage.Clear();
        }

        public void ReceivePlatFormMessage(string msg)
        {
            PlatformManager.ReceivePlatFormMessage(msg);
        }

        private void OnEnable()
        {
            // Enabling the component starts the pause/focus cycle from a clean state.
            isPause = false;
            isFocus = false;
        }
        /// <summary>
        /// Together these flags make focus callbacks after a pause rerun TKInit once;
        /// OnApplicationFocus shows the trace.
        /// </summary>
        bool isPause = false;
        bool isFocus = false;
        void OnApplicationPause()
        {
            // The first pause callback calls TKExit; a pause callback arriving while already
            // paused only sets isFocus, so the next focus callback reinitialises.
            if (isPause == false)
                PlatformManager.TKExit();
            else
                isFocus = true;

            isPause = true;
        }
        /// <summary>
        /// 界面使用的本地消息类型。
        /// </summary>
        public enum LogicType
        {
            ROOMDATA = (int)GameMessageType.Game_UI_Message,
        }

        /// <summary>
        /// 离线邮件：MSG_SHOP 是发往车库服务器的邮件协议族（PROTO_OFFLINEMSG），MSG_OFFLINEMSG 是邮件界面的本地消息。
        /// </summary>
        public enum ReceiveMsgType
        {
            MSG_SHOP = 45,
            MSG_OFFLINEMSG = (int)GameMessageType.Game_UI_Message,
        }

        /// <summary>
        /// 邮件界面的本地命令（GameMessageEvent 的值）。
        /// </summary>
        public enum OffLineMessageNetRequest
        {
            Light_NetRecv_OfflineMsgList = (int)GameMessageEvent.UI_Message_Refresh_Message,
            Light_NetRecv_SetOpen = (int)GameMessageEvent.UI_Message_Refresh_Close,
            Light_NetRecv_ListFilterChanged = (int)GameMessageEvent.UI_Message_Refresh_ByType,
            Light_NetRecv_ItemClicked = (int)GameMessageEvent.UI_Message_Refresh_MsgItemClick,
            Light_NetRecv_DelItem = (int)GameMessageEvent.UI_Message_Refresh_MsgItemClose,
            Light_NetRecv_PrevMsg = (int)GameMessageEvent.UI_Message_Refresh_Msg_LeftClick,
            Light_NetRecv_NextMsg = (int)GameMessageEvent.UI_Message_Refresh_Msg_RightClick,
            Light_NetRecv_RemoveItem = (int)GameMessageEvent.UI_Message_Refresh_Msg_Delete,
            Light_NetRecv_GetItem = (int)GameMessageEvent.UI_Message_Refresh_Msg_RemoveItem,
            Light_NetRecv_AllGetItem = (int)GameMessageEvent.UI_Message_Refresh_Msg_Daoju_GetAll,
            Light_NetRecv_NewOfflineMsg = (int)GameMessageEvent.UI_Message_Refresh_Msg_AddMessage,
            Light_NetRecv_RefreshListEnable = (int)GameMessageEvent.UI_Message_Refresh_NotShowItemClose,
            Light_NetRecv_Delete_Success = (int)GameMessageEvent.UI_Message_Refresh_Msg_Clear,
            Light_NetRecv_UpdateNotice = (int)GameMessageEvent.UI_NewMessage_Refresh_Message,
        }

        /// <summary>
        /// 邮件发往车库服务器的命令号（PROTO_OFFLINEMSG，族 45）。
        /// </summary>
        public enum MessageShopNetRequest
        {
            Light_Send_NextPage = 1,
            Light_Send_Remove = 2,
            Light_Send_GetItem = 3,
            Light_Send_RemoveAll = 4,
            Light_Send_SetOpen = 5,
        }

        void OnApplicationFocus()
        {
            // Trace after a pause: the first focus callback sees isPause true and sets isFocus;
            // the next sees isFocus true, calls TKInit and clears both flags, so the second check
            // does nothing.
            if (isFocus == true)
            {
                PlatformManager.TKInit();
                isPause = false;
                isFocus = false;
            }

            if (isPause == true)
            {
                isFocus = true;
            }
        }
    }
}
