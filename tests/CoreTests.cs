using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The core's jobs from the start: the game boots its GameManager from the login scene's
    /// logo script and talks to the server stand-in on this machine.
    /// </summary>
    public class CoreTests : IDisposable
    {
        private readonly StringWriter mOut = new StringWriter();
        private readonly Example.Start mStart;
        private readonly string mDataPath = Path.Combine(Path.GetTempPath(), "tank-core-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string mOldPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");

        /// <summary>Records what reaches the bus as a processer and as an interface.</summary>
        private class Recorder : IMessageProcesser, IUIUpdate
        {
            public readonly List<string> Processed = new List<string>();
            public readonly List<string> Updated = new List<string>();

            public void ReceiveMessage(MessageObject Msg)
            {
                Processed.Add(Msg.mType + "/" + Msg.mCmd + " " + Msg.mObj);
            }

            public void UpdateUI(MessageObject Msg)
            {
                Updated.Add(Msg.mType + "/" + Msg.mCmd + " " + Msg.mObj);
            }
        }

        public CoreTests()
        {
            Directory.CreateDirectory(mDataPath);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mDataPath);
            // a new player: no tech cooldown left counting by an earlier garage (its 1002/145 each second)
            TankNetDataHolder.sTankCoolDown = null;
            mStart = new Example.Start(mOut);
            mStart.Boot();
            EngineHost.FrameMilliseconds = 5;
            // the login scene's logo script is the first to ask for the GameManager
            mStart.Run("frames 2\nadd Logo TankUnity.SpecialLogoControllor\nframes 2\n");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mOldPath);
            try
            {
                Directory.Delete(mDataPath, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>Runs frames until the condition holds, at most about 5 s.</summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                EngineHost.Frame();
            }
            Assert.True(condition());
        }

        private List<string> mSeen = new List<string>();

        private bool Received(string link, string text)
        {
            mSeen.AddRange(mStart.Server.TakeReceived(link).Select(r => r.ToString()));
            return mSeen.Any(s => s.StartsWith("[" + link + "] ") && s.Contains(text));
        }

        /// <summary>The login server's list, the account accepted, the room server's login and player.</summary>
        private void LogInToTheRoomServer()
        {
            int depot = mStart.Server.Port("depot");
            mStart.Run("server login TSM_LOGIN_SVRLIST {\"roomsvrgroups\":[{\"roomsvrs\":[{\"id\":7,\"name\":\"S1\",\"estatus\":2,\"gateways\":[{\"ip\":\"127.0.0.1\",\"port\":" + depot + "}]}]}]}");
            WaitFor(() => GlobalNetDataHolder.sServerList != null && GlobalNetDataHolder.sServerList.Count == 1);
            // the one server is the chosen one (no login screen here chose it; an earlier test's choice stays in the static)
            GlobalNetDataHolder.sServerIndex = 0;
            mStart.Run("server login TSM_LOGIN_LOGINOK");
            WaitFor(() => Received("depot", "gateway handshake done"));
            mStart.Run("server depot TSM_ROOM_LOGIN2OK {\"loginuserkey\":\"k1\"}");
            WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            TankNetDataHolder.sPlayer = null;
            mStart.Run("server depot TSM_ROOM_SUMMONER {\"Summoner\":{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\"}}");
            WaitFor(() => TankNetDataHolder.sPlayer != null && TankNetDataHolder.sPlayer.Name == "Tom");
        }

        [Fact]
        public void StartUpBuildsTheManagersAndOpensTheLoginLink()
        {
            Assert.Equal("LoginScene", Application.loadedLevelName);
            GameObject core = GameObject.Find("_GameManager_");
            Assert.NotNull(core.GetComponent<GameManager>());
            Assert.NotNull(core.GetComponent<TimeManager>());
            Assert.NotNull(core.GetComponent<AppChecker>());
            Assert.NotNull(GameObject.Find("_FPS_").GetComponent<FPS>());
            Assert.Equal("127.0.0.1", GameManager.SERVER_IP);
            WaitFor(() => Received("login", "gateway handshake done"));

            // the login server is ready: the client checks its version and then asks for the list
            mStart.Run("server login TSM_LOGIN_READY");
            WaitFor(() => Received("login", "TCM_LOGIN_VERSION"));
            mStart.Run("server login TSM_LOGIN_VERSION {\"result\":0}");
            WaitFor(() => Received("login", "TCM_LOGIN_GET_SVRLIST {\"version\":\"1.6.5\"}"));
            Assert.True(ResCheckUI.s_ResChecked);
        }

        [Fact]
        public void TheBusCarriesLocalMessagesAtOnceAndServerMessagesAfterTheFrame()
        {
            Recorder recorder = new Recorder();
            GameManager.RegisterCommandProcesser(recorder);
            GameManager.RegisterUIUpdateObserver(recorder);

            GameManager.SendMessage(SendType.Send_Game, new MessageObject(MessageConst.GAME_DATA_UPDATE, MessageConst.ROOM_SILVER, 5u));
            Assert.Equal(new[] { "1002/30 5" }, recorder.Processed);
            Assert.Equal(new[] { "1002/30 5" }, recorder.Updated);

            LogInToTheRoomServer();
            recorder.Updated.Clear();
            mStart.Run("server depot TSM_GOLD_UPDATE {\"Gold\":77}");
            WaitFor(() => TankNetDataHolder.sGold == 77);
            // DepotManager, registered before UIManager, hands the gold to the screens first; then
            // the screens get the server's message itself
            Assert.Equal(new[] { "1002/40 77", "38/1 PROTO_GOLD.TSM_GOLD_UPDATE" }, recorder.Updated);
        }

        [Fact]
        public void LogOutClearsTheAccountAndReturnsToTheLoginScene()
        {
            LogInToTheRoomServer();
            TankNetDataHolder.sGold = 12;
            TankNetDataHolder.sVipLv = 3;
            mSeen.Clear();

            GameManager.Instance().GobackToLoginScene();
            WaitFor(() => Application.loadedLevelName == "LoginScene");

            Assert.Null(TankNetDataHolder.sPlayer);
            Assert.Equal(0u, TankNetDataHolder.sGold);
            Assert.Equal(0u, TankNetDataHolder.sVipLv);
            Assert.False(PlatformManager.mIsLogin);
            WaitFor(() => Received("depot", "closed by the client"));
            WaitFor(() => Received("login", "gateway handshake done"));
        }

        [Fact]
        public void QuitSavesTheOptionsAndClosesTheLinks()
        {
            GameObject core = GameObject.Find("_GameManager_");
            WaitFor(() => Received("login", "gateway handshake done"));
            GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Name, "tom");
            GlobalConfig.SetControlTime(GlobalConfig.daba_time_one, GlobalConfig.daba_time_one_num, 1, 10);
            GlobalConfig.dabaOne--;
            PlayerPrefs.SetInt(GlobalConfig.daba_time_one_num, GlobalConfig.dabaOne);

            // pause and focus as the device sends them, then quit
            core.SendMessage("OnApplicationPause");
            core.SendMessage("OnApplicationFocus");
            core.SendMessage("OnApplicationQuit");
            Assert.True(core.GetComponent<GameManager>().bIsApplicationQuit);
            WaitFor(() => Received("login", "closed by the client"));

            // the next run reads them back from the player's file, and today's cap is kept
            string prefs = File.ReadAllText(Path.Combine(mDataPath, "PlayerPrefs.txt"));
            Assert.Contains("LastLoginName\ttom", prefs);
            GlobalConfig.dabaOne = 10;
            GlobalConfig.LoadControlTime();
            Assert.Equal(9, GlobalConfig.dabaOne);
            // a saved day past today's number (the year has turned since) is another day: the cap starts over
            PlayerPrefs.SetInt(GlobalConfig.daba_time_one, DateTime.Now.DayOfYear + 1);
            GlobalConfig.LoadControlTime();
            Assert.Equal(10, GlobalConfig.dabaOne);
        }

        [Fact]
        public void LoadingTextErrorAndQualityPreset()
        {
            GameObject text = new GameObject("LoadingText");
            text.AddComponent<GUIText>();
            text.AddComponent<LoadingString>();
            GameObject wait = new GameObject("LoadingTime");
            UILabel label = wait.AddComponent<UILabel>();
            wait.AddComponent<LoadingTime>();
            EngineHost.Frames(31);
            Assert.Equal("Loading...", text.GetComponent<GUIText>().text);
            Assert.Equal("等待时间:59s", label.text);

            // an error clears the room login and tells the player the game goes back to login
            GlobalNetDataHolder.sLoginData2 = new PROTO_ROOM_LOGIN.TSM_ROOM_LOGIN2OK();
            GameObject camera = new GameObject("UI Camera");
            camera.layer = GameManager.LAYER_UI;
            camera.AddComponent<Camera>();
            camera.AddComponent<UICamera>();
            DepotMessage.ShowErrorMessageAndGoBackToLoginScene("车库服务器连接中断", false);
            Assert.Null(GlobalNetDataHolder.sLoginData2);
            Transform panel = camera.transform.FindChild("ErrorPanel");
            Assert.True(panel.gameObject.activeSelf);
            Assert.Equal("车库服务器连接中断即将返回登录界面", panel.GetComponentInChildren<UILabel>().text);

            // this machine has memory enough: no forced optimisation unless the player chose it
            Assert.False(QualitySetter.OptimizePlatform());
            GlobalConfig.SetConfig(GlobalConfig.Setting_Optimize_Game, 1);
            RenderSettings.fog = true;
            QualitySetter.SetSceneQuality();
            Assert.False(RenderSettings.fog);
        }
    }
}
