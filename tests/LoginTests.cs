/*
 * Drives the game's login flow from start to finish through scripted lines. LoginScene boots the
 * engine host with a fresh data folder and reset statics, then runs the logo script. Tests then
 * feed server replies and taps and step frames until each expected state appears. Messages the
 * client sends are read back per link and searched by text, so each test waits for a request
 * before it scripts the reply. PassTheGate, LogIn and EnterDepot build on one another, and each
 * adds the next stage of the handshake. Every test builds its own LoginScene, and disposing it
 * restores the environment and removes the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The login scene run from the start: the logo script builds the GameManager, the run adds
    /// what the scene holds and the server stand-in sends what the screens wait for.
    /// </summary>
    internal class LoginScene : IDisposable
    {
        public readonly StringWriter Out = new StringWriter();
        /// <summary>
        /// The game runner. Its Server receives the scripted replies and holds the messages the
        /// client sent, which are read back per link.
        /// </summary>
        public Example.Start Start;
        /// <summary>
        /// A folder of its own for each scene under the temp path. The N format gives 32 hex digits
        /// with no dashes, so saved settings from one scene never turn up in another.
        /// </summary>
        private readonly string mDataPath = Path.Combine(Path.GetTempPath(), "tank-login-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read when the scene is built so that Dispose can put the variable back as it was,
        /// including unset (null).
        /// </summary>
        private readonly string mOldPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
        /// <summary>
        /// Every record fetched from the server so far, as text. Once fetched, records are kept
        /// here, so later searches still cover messages an earlier call collected.
        /// </summary>
        private readonly List<string> mSeen = new List<string>();
        /// <summary>
        /// Set only when a notice page is served; Dispose closes it.
        /// </summary>
        private HttpListener mPages;

        /// <summary>A fresh player in the login scene; the notice page, when given, is served on this machine.</summary>
        public LoginScene(Dictionary<string, string> pages = null)
        {
            Directory.CreateDirectory(mDataPath);
            // Set before Boot below, so whatever the game saves under this path lands in this
            // scene's own folder.
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mDataPath);
            Environment.SetEnvironmentVariable("TANK_NOTICE_URL", pages == null ? null : Serve(pages) + "notice.html");
            // Statics outlive a test in the same process, so every flag the login path checks is
            // put back to its starting value before the game boots.
            ResCheckUI.s_ResChecked = false;
            ResCheckUI.s_NeedForce = false;
            ResCheckUI.s_HasSHowUpdateTip = false;
            GlobalNetDataHolder.sServerRooms = null;
            GlobalNetDataHolder.sServerList = null;
            GlobalNetDataHolder.sServerIndex = 0;
            PlatformManager.s_IsReplaceAccount = false;
            LoginManager.sAccountLogin = false;
            // a new player: no fuel shop, task list or team yet (the depot's screens wait for the room server's)
            TankNetDataHolder.sOilShopInfo = null;
            TankNetDataHolder.sTaskType = null;
            TankNetDataHolder.s_InATeam = false;
            // the keep-alive the game sets (TankNetConnectManager), which the link tests shorten
            TankUnity.Net.TankNetSocket.SEND_KEEPALIVE_INTERVAL = 7500;
            Start = new Example.Start(Out);
            Start.Boot();
            // Frames advance in 5 ms steps, so WaitFor's limit of 1000 frames comes to about 5 s.
            EngineHost.FrameMilliseconds = 5;
            // one device for every machine: this machine's own MAC would stand in each login message the tests search
            Run("platform s_MacAdress 02:00:00:00:00:00", "frames 2", "add Logo TankUnity.SpecialLogoControllor", "frames 2");
        }

        /// <summary>
        /// Undoes what the constructor changed: both environment variables, the page server and the
        /// data folder.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mOldPath);
            Environment.SetEnvironmentVariable("TANK_NOTICE_URL", null);
            if (mPages != null)
            {
                // Closing the listener makes the serving thread's GetContext throw, which ends
                // that thread.
                mPages.Close();
            }
            // A file still held open can make the delete throw. The leftover temp folder is then
            // ignored rather than failing the test.
            try
            {
                Directory.Delete(mDataPath, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>A small web server on 127.0.0.1 answering the named pages (others: 404); returns its address.</summary>
        private string Serve(Dictionary<string, string> pages)
        {
            // Binding port 0 lets the system pick a free port. The listener is stopped at once so
            // HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            mPages = new HttpListener();
            mPages.Prefixes.Add(prefix);
            mPages.Start();
            // Captured in a local so the thread keeps its own listener whatever happens to the
            // field.
            HttpListener listener = mPages;
            // A background thread answers requests one at a time and does not keep the test
            // process alive.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    try
                    {
                        c = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        // GetContext throws once Dispose has closed the listener; returning ends
                        // the loop.
                        return;
                    }
                    string page;
                    // The leading slash is trimmed, so a request for /notice.html looks up the key
                    // notice.html. An unknown path gets 404, and since page is then null the body
                    // reads not found.
                    c.Response.StatusCode = pages.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out page) ? 200 : 404;
                    byte[] body = Encoding.UTF8.GetBytes(page ?? "not found");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return prefix;
        }

        public void Run(params string[] lines)
        {
            // The lines are joined with newlines and run as one script.
            Start.Run(string.Join("\n", lines));
        }

        /// <summary>Runs frames until the condition holds, at most about 5 s.</summary>
        public void WaitFor(Func<bool> condition)
        {
            // The condition is checked before each frame, so one that already holds costs no
            // frame. It is checked once more in the assert, so a condition that turns true on the
            // last frame still passes.
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                EngineHost.Frame();
            }
            Assert.True(condition());
        }

        public bool Received(string link, string text)
        {
            return Count(link, text) > 0;
        }

        /// <summary>How many of what the server stand-in got on LINK so far hold TEXT.</summary>
        public int Count(string link, string text)
        {
            // Only this link's records are fetched. The [link] prefix then limits the match to
            // that link, so TEXT that appears in another link's record is not counted.
            mSeen.AddRange(Start.Server.TakeReceived(link).Select(r => r.ToString()));
            return mSeen.Count(s => s.StartsWith("[" + link + "] ") && s.Contains(text));
        }

        /// <summary>What the server stand-in got on LINK so far that holds TEXT, in order.</summary>
        public List<string> Seen(string link, string text)
        {
            // Called only to pull new records into mSeen; its count is discarded.
            Count(link, text);
            return mSeen.Where(s => s.StartsWith("[" + link + "] ") && s.Contains(text)).ToList();
        }

        public string Text(string path)
        {
            return EngineHost.FindPath(path).GetComponent<UILabel>().text;
        }

        /// <summary>The login server is ready, the version passes and the list of servers (name:status) arrives.</summary>
        public void PassTheGate(params string[] servers)
        {
            // Each step waits for the client's message before scripting the answer, so each reply
            // comes after the request it answers.
            WaitFor(() => Received("login", "gateway handshake done"));
            Run("server login TSM_LOGIN_READY");
            WaitFor(() => Received("login", "TCM_LOGIN_VERSION"));
            // The resource check flag the client sets afterwards is the sign that the gate is
            // through.
            Run("server login TSM_LOGIN_VERSION {\"result\":0}");
            WaitFor(() => ResCheckUI.s_ResChecked);
            // With no servers the list step is skipped; VersionGateOpensTheLoginButtons relies on
            // this.
            if (servers.Length > 0)
            {
                Run("server login TSM_LOGIN_SVRLIST " + ServerList(servers));
                WaitFor(() => GlobalNetDataHolder.sServerList != null);
            }
        }

        public string ServerList(params string[] servers)
        {
            // Every server in the list points at the depot link's port on loopback, so choosing
            // any of them connects to the depot.
            int port = Start.Server.Port("depot");
            // Each NAME:STATUS entry becomes one row whose id is 7 plus its index. For "S1:2" and
            // "S2:3" the rows are id 7, name S1, estatus 2 and id 8, name S2, estatus 3. Doubled
            // braces are literal braces in string.Format.
            IEnumerable<string> rows = servers.Select((s, i) => string.Format(
                "{{\"id\":{0},\"name\":\"{1}\",\"estatus\":{2},\"gateways\":[{{\"ip\":\"127.0.0.1\",\"port\":{3}}}]}}",
                7 + i, s.Split(':')[0], s.Split(':')[1], port));
            // All rows go into a single room server group.
            return "{\"roomsvrgroups\":[{\"roomsvrs\":[" + string.Join(",", rows) + "]}]}";
        }

        /// <summary>Signed in through the enter button as ACCOUNT: the room server took the login and the loading scene runs.</summary>
        public void LogIn(string account)
        {
            // The login action is attached before the gate opens, so the tap further down goes
            // through OnLoginAction.
            Run("add UI/LogoUI/Login-Button TankUnity.OnLoginAction");
            // A single server, S1, so the login connects to the depot port.
            PassTheGate("S1:2");
            Run("platform account " + account, "tap UI/LogoUI/Login-Button");
            // The tap opens the depot link. The client's handshake record shows the connection is
            // up before the ready message is sent.
            WaitFor(() => Received("depot", "gateway handshake done"));
            Run("server depot TSM_ROOM_READY");
            WaitFor(() => Received("depot", "TCM_ROOM_LOGIN2"));
            // The key k1 is what SignInLogsInToTheRoomServer later finds in sLoginData2.
            Run("server depot TSM_ROOM_LOGIN2OK {\"loginuserkey\":\"k1\"}");
            WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
        }

        /// <summary>
        /// Logged in as ACCOUNT and through the loading scene into the depot: the run adds what the
        /// depot scene holds (SCENE, lines of the start), the room server sends the player (SUMMONER,
        /// the fields of TCltRoomSummoner as JSON; null: no commander yet, TSM_ROOM_MESSAGE) and the loader goes away.
        /// </summary>
        public void EnterDepot(string account, string summoner = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\"}", params string[] scene)
        {
            // Cleared so that a player left by an earlier test cannot satisfy the wait below.
            TankNetDataHolder.sPlayer = null;
            LogIn(account);
            Run("add Loading TankUnity.AsynLoadScene");
            WaitFor(() => Application.loadedLevelName == LoginManager.DEPOT_SCENE);
            // The depot scene's objects are added only after the switch, so they belong to the new
            // scene.
            Run(scene);
            // With no summoner the server sends TSM_ROOM_MESSAGE instead, and the wait skips the
            // player check.
            Run(summoner == null ? "server depot TSM_ROOM_MESSAGE" : "server depot TSM_ROOM_SUMMONER {\"Summoner\":" + summoner + "}");
            // The cast to object compares references and bypasses UnityEngine.Object's overloaded
            // ==. The wait therefore ends only when FindPath returns no object at all.
            WaitFor(() => (summoner == null || TankNetDataHolder.sPlayer != null) && (object)EngineHost.FindPath("Loading") == null);
        }
    }

    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Each test builds its own scene, choosing the pages and scene lines it needs; Dispose
        /// tears it down afterwards.
        /// </summary>
        private LoginScene mScene;

        public void Dispose()
        {
            mScene.Dispose();
        }

        [Fact]
        public void VersionGateOpensTheLoginButtons()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            // Before the version gate the button does nothing, so the new-user panel stays hidden.
            mScene.Run("frames 2", "tap UI/LogoUI/LoginBtn");
            Assert.False(EngineHost.FindPath("UI/NewUserPanel").activeSelf);

            mScene.PassTheGate();
            mScene.Run("tap UI/LogoUI/LoginBtn");
            Assert.True(EngineHost.FindPath("UI/NewUserPanel").activeSelf);
        }

        [Fact]
        public void ServerListShowsTheServersAndKeepsTheChoice()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            string list = "UI/LogoUI/ServerListUI/ServerList";
            // Three servers with statuses 2, 3 and 1; ServerList gives them the ids 7, 8 and 9.
            mScene.PassTheGate("S1:2", "S2:3", "S3:1");
            // the smooth and good servers are pinged, then shown
            mScene.WaitFor(() => mScene.Text(list + "/UIGrid/SelectItem_0/Label") == "[97ed00]S1 流畅");
            // The third row is read at once, because the wait above has already let the list fill.
            Assert.Equal("[666666]S3 维护", mScene.Text(list + "/UIGrid/SelectItem_2/Label"));

            mScene.Run("tap " + list + "/UIGrid/SelectItem_1");
            // Tapping the second row selects index 1. The saved last server is that row's id, 7 +
            // 1 = 8, and the list closes.
            Assert.Equal(1, GlobalNetDataHolder.sServerIndex);
            Assert.Equal("[ffc600]S2 良好", mScene.Text("UI/LogoUI/ServerListUI/ServerListBgLabel"));
            Assert.Equal("8", GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Server));
            Assert.False(EngineHost.FindPath(list).activeSelf);
        }

        [Fact]
        public void SignInLogsInToTheRoomServer()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            mScene.PassTheGate("S1:2");
            // The frame after opening lets the new-user panel become active before its fields are
            // typed into.
            mScene.Run("platform account alice", "tap UI/LogoUI/LoginBtn", "frames 1",
                "type UI/NewUserPanel/Login/m_UserName alice",
                "type UI/NewUserPanel/Login/m_Password secret",
                "tap UI/NewUserPanel/Login");
            mScene.WaitFor(() => mScene.Received("depot", "gateway handshake done"));
            mScene.Run("server depot TSM_ROOM_READY");
            // The login request carries the typed user name as the userPass parameter.
            mScene.WaitFor(() => mScene.Received("depot", "\"userPass\",\"value\":\"alice\"}"));

            mScene.Run("server depot TSM_ROOM_LOGIN2OK {\"loginuserkey\":\"k1\"}");
            mScene.WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            // The key from the reply is kept, and the user name is saved as the last login name.
            Assert.Equal("k1", GlobalNetDataHolder.sLoginData2.loginuserkey);
            Assert.Equal("alice", GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Name));
        }

        [Fact]
        public void QueueShowsThePositionAndTheWait()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            mScene.PassTheGate("S1:4");
            mScene.Run("platform account carol", "tap UI/LogoUI/Login-Button");
            mScene.WaitFor(() => mScene.Received("depot", "gateway handshake done"));
            // A wait reply arrives in place of ready, and the queue label shows the count and the
            // time as sent.
            mScene.Run("server depot TSM_ROOM_WAIT {\"waitnum\":120,\"waittime\":300}");
            mScene.WaitFor(() => mScene.Text("UI/Loading/Queue") == "当前排队人数 : 120 预计排队时间 : 300");
        }

        [Fact]
        public void LoginScreenShowsTheNoticePageAndTheVersion()
        {
            // The page is served on loopback, and its URL reaches the game through
            // TANK_NOTICE_URL.
            mScene = new LoginScene(new Dictionary<string, string> { { "notice.html", "<html><body><p>Update&mdash;<b>Monday</b></p><p>New tanks</p></body></html>" } });
            mScene.Run(Scenes.Lines("login"));
            mScene.WaitFor(() => EngineHost.FindPath("UI/Notice/mUINotice").activeSelf);
            // The HTML is shown as plain text: tags are dropped, the dash entity becomes a hyphen
            // and each paragraph ends with a newline.
            Assert.Equal("Update-Monday\nNew tanks\n", mScene.Text("UI/Notice/mUINotice/0_Html/2_Com/0_Text"));
            Assert.Equal("版本号:1.6.5", mScene.Text("UI/Version"));
        }

        [Fact]
        public void CreateRoleSendsTheNameAndShowsTheRefusal()
        {
            mScene = new LoginScene();
            // With no summoner the depot is entered through TSM_ROOM_MESSAGE. The lobby and
            // create-role scene lines are added after the switch.
            mScene.EnterDepot("dave", null, Lobby.Scene().Concat(Scenes.Lines("createrole")).ToArray());
            mScene.WaitFor(() => EngineHost.FindPath(Lobby.C + "/CreateRole").activeSelf);
            mScene.Run("type " + Lobby.C + "/CreateRole/Panel/Input 坦克王", "tap " + Lobby.C + "/CreateRole/Panel/Create");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_CREATESUMMONER {\"Name\":\"\\u5766\\u514B\\u738B\"}"));

            // The refusal's errmsg is shown in the error panel exactly as sent.
            mScene.Run("server depot TSM_ROOM_CREATESUMMONFAIL {\"errmsg\":\"名字已被使用\"}");
            mScene.WaitFor(() => EngineHost.FindPath("UI Root (2D)/Camera/ErrorPanel/Label").GetComponent<UILabel>().text == "名字已被使用");
        }

        [Fact]
        public void RenameAsksThePriceSendsTheNameAndClosesOnSuccess()
        {
            mScene = new LoginScene();
            string panel = Lobby.C + "/ChangeNamePanel";
            // The default summoner is used; only the scene lines are named.
            mScene.EnterDepot("dave", scene: Lobby.Scene().ToArray());
            mScene.Run("tap " + Lobby.P + "/TopLeftAnchor/LeftOffset/Function", "tap " + Lobby.Info + "/Contents/ChangeName");
            // The price reply is sent only after a request holding 21:3 reaches the depot link.
            mScene.WaitFor(() => mScene.Received("depot", "21:3"));
            mScene.Run("server depot TSM_ROOM_RES_NAME_CHANGE {\"price\":100}");
            mScene.WaitFor(() => mScene.Text(panel + "/QueRen/m_PriceLabel") == "100");

            mScene.Run("type " + panel + "/Input Tom2", "tap " + panel + "/QueRen");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_SET_NAME {\"Name\":\"Tom2\"}"));
            mScene.Run("server depot TSM_ROOM_UPDATE_NAME {\"Name\":\"Tom2\"}");
            // The panel closes only once the server confirms the new name.
            mScene.WaitFor(() => !EngineHost.FindPath(panel).activeSelf);
        }

        [Fact]
        public void TheLoadingSceneTakesTheLoggedInPlayerToTheDepot()
        {
            mScene = new LoginScene();
            mScene.EnterDepot("erin", "{\"Name\":\"Erin\",\"Level\":5,\"SummonerID\":\"77\"}");
            // EnterDepot returns only after the loader is gone, so the scene and the player are
            // already set.
            Assert.Equal("DepotScene", Application.loadedLevelName);
            Assert.Equal("Erin", TankNetDataHolder.sPlayer.Name);
        }

        [Fact]
        public void PlatformLogoutTakesThePlayerBackToTheLoginScene()
        {
            mScene = new LoginScene();
            mScene.LogIn("dave");
            // The platform logout returns the game to the login scene and closes the depot link
            // from the client side.
            mScene.Run("platform logout");
            mScene.WaitFor(() => Application.loadedLevelName == "LoginScene");
            Assert.False(PlatformManager.mIsLogin);
            mScene.WaitFor(() => mScene.Received("depot", "closed by the client"));
        }
    }
}
