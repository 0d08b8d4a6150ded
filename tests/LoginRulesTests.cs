/*
 * Drives the login screen through a test-only scene host and checks the login and lobby rules it
 * enforces. Each test builds a LoginScene, feeds it login-server replies, room-server lines or
 * platform events, and then asserts on UI objects found by path, on static state, or on what the
 * fake servers received. Debug output is captured into a shared list so that platform calls which
 * only log can be counted. Dispose detaches that capture and tears down whichever scene the test
 * left in mScene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PROTO_LOGIN;
using PROTO_SHARE;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the login screen's jobs rest on: the version gate, the server rows and the saved
    /// choice, the room link's gateway, failed logins, the notice page, names that are not sent
    /// and the platform's account events.
    /// </summary>
    public class LoginRulesTests : IDisposable
    {
        /// <summary>
        /// Assigned by each test and disposed in Dispose; a test that disposes it early sets it
        /// back to null so it is not disposed twice.
        /// </summary>
        private LoginScene mScene;
        /// <summary>
        /// Every Debug line written while this instance is alive; every read and write takes the
        /// lock on the list.
        /// </summary>
        private readonly List<string> mLog = new List<string>();

        /// <summary>
        /// Subscribes before any scene exists, so log lines written while a scene starts are
        /// counted too.
        /// </summary>
        public LoginRulesTests()
        {
            Debug.LogWritten += OnLog;
        }

        public void Dispose()
        {
            // LogWritten is reached through the Debug type rather than an instance, so without
            // this an earlier test's handler would keep collecting lines.
            Debug.LogWritten -= OnLog;
            if (mScene != null)
            {
                mScene.Dispose();
            }
        }

        private void OnLog(string text, LogType type)
        {
            lock (mLog)
            {
                mLog.Add(text);
            }
        }

        /// <summary>
        /// Counts the captured lines that contain the text anywhere, so a short prefix also matches
        /// longer lines that begin with it.
        /// </summary>
        private int Logged(string text)
        {
            lock (mLog)
            {
                return mLog.FindAll(l => l.Contains(text)).Count;
            }
        }

        /// <summary>
        /// Wraps the payload as a login-family message and hands it to a new LoginManager; the
        /// tests then check static state and the UI, not the manager itself.
        /// </summary>
        private static void FromLoginServer(int Cmd, object Data)
        {
            new LoginManager().ReceiveMessage(new MessageObject(LoginManager.LOGIN_FAMILY, Cmd, Data));
        }

        /// <summary>
        /// Current text of the shared error panel label, where both client-side checks and server
        /// refusals are shown.
        /// </summary>
        private static string ErrorText()
        {
            return EngineHost.FindPath("UI Root (2D)/Camera/ErrorPanel/Label").GetComponent<UILabel>().text;
        }

        [Fact]
        public void VersionRepliesGateTheButtonsAndAskForTheUpdateOnce()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            mScene.Run("frames 1");
            UILoginBtn account = EngineHost.FindPath("UI/LogoUI/LoginBtn").GetComponent<UILoginBtn>();
            OnLoginAction enter = EngineHost.FindPath("UI/LogoUI/Login-Button").GetComponent<OnLoginAction>();
            // Until a version reply arrives, neither the account button nor the enter button
            // accepts taps.
            Assert.False(account.m_CanClick || enter.m_CanClick);

            // an optional update: the player is asked, and may still log in
            FromLoginServer(LoginManager.SM_LOGIN_VERSION, new TSM_LOGIN_VERSION { result = LoginManager.VERSION_UPDATE, tip = "1.6.6", url = "http://127.0.0.1/u" });
            Assert.True(ResCheckUI.s_ResChecked && account.m_CanClick && enter.m_CanClick);
            // The update dialog was opened exactly once, with the tip text and a trailing 0.
            Assert.Equal(1, Logged("Platform.OpenUpdateUrl 1.6.6 0"));

            // a forced one blocks both buttons, and the dialog is not asked for twice
            FromLoginServer(LoginManager.SM_LOGIN_VERSION, new TSM_LOGIN_VERSION { result = LoginManager.VERSION_FORCE_UPDATE, tip = "1.6.6", url = "http://127.0.0.1/u" });
            Assert.True(ResCheckUI.s_NeedForce);
            Assert.False(ResCheckUI.s_ResChecked || account.m_CanClick || enter.m_CanClick);
            // The count is still 1 after the forced reply, so a second dialog was not requested.
            Assert.Equal(1, Logged("Platform.OpenUpdateUrl"));

            // the platform's update check failed: the update page opens and the game quits
            PlatformManager.ReceivePlatFormMessage("11");
            Assert.Equal(1, Logged("OpenURL http://127.0.0.1/u"));
            Assert.True(Application.quitRequested);
        }

        [Fact]
        public void ServerRowsFollowTheStatusAndTheSavedServer()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            mScene.Run("frames 1");
            string grid = "UI/LogoUI/ServerListUI/ServerList/UIGrid";
            TSM_LOGIN_SVRLIST list = new TSM_LOGIN_SVRLIST();
            list.roomsvrgroups.Add(new TRoomSvrGroup());
            list.roomsvrgroups.Add(new TRoomSvrGroup());
            int id = 7;
            // Ids 7 to 11 get these statuses in order; ids 7 and 8 go to group 0 and ids 9 to 11
            // to group 1, so the flattened rows are S7, S8, S9, S10 and S11 at indexes 0 to 4.
            foreach (ERoomSvrStatus status in new[] { ERoomSvrStatus.ERoomSvrStatus_Goodex, ERoomSvrStatus.ERoomSvrStatus_Middle,
                ERoomSvrStatus.ERoomSvrStatus_Maintain, ERoomSvrStatus.ERoomSvrStatus_Full, ERoomSvrStatus.ERoomSvrStatus_Good })
            {
                TRoomSvrInfo room = new TRoomSvrInfo { id = id, name = "S" + id, estatus = status };
                room.gateways.Add(new TGateway { ip = "127.0.0.1", port = 1 });
                list.roomsvrgroups[id < 9 ? 0 : 1].roomsvrs.Add(room);
                id++;
            }
            FromLoginServer(LoginManager.SM_LOGIN_SVRLIST, list);
            // Each row label is a colour tag, the server name and a status word; the maintained S9
            // is grey.
            Assert.Equal("[ff0000]S7 火爆", mScene.Text(grid + "/SelectItem_0/Label"));
            Assert.Equal("[666666]S9 维护", mScene.Text(grid + "/SelectItem_2/Label"));
            Assert.Equal("[ff0000]S10 爆满", mScene.Text(grid + "/SelectItem_3/Label"));
            // on the first start the first good server becomes the default
            Assert.Equal("8", GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Server));

            // only good servers can be chosen
            mScene.Run("tap " + grid + "/SelectItem_3");
            // Tapping the full S10 leaves the selected index at its default of 0.
            Assert.Equal(0, GlobalNetDataHolder.sServerIndex);
            mScene.Run("tap " + grid + "/SelectItem_4");
            Assert.Equal(4, GlobalNetDataHolder.sServerIndex);
            // Choosing S11 at index 4 also saves its id as the last server.
            Assert.Equal("11", GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Server));

            // a shorter list drops the extra rows and forgets the saved server
            list.roomsvrgroups.RemoveAt(1);
            FromLoginServer(LoginManager.SM_LOGIN_SVRLIST, list);
            EngineHost.Frames(1);
            // After one frame the grid holds only the two rows for S7 and S8. The saved 11 is no
            // longer in the list, and the key is gone.
            Assert.Equal(2, EngineHost.FindPath(grid).transform.childCount);
            Assert.False(GlobalConfig.HasConfig(GlobalConfig.Key_Last_Login_Server));
        }

        [Fact]
        public void TheRoomLinkGoesToAGatewayOfTheChosenServer()
        {
            mScene = new LoginScene();
            GlobalNetDataHolder.sServerList = null;
            // With no list received, there is nothing to connect to.
            Assert.False(LoginManager.ProcessLoginRoomServer());

            // the groups are flattened in order; the first server has no gateway
            TSM_LOGIN_SVRLIST list = new TSM_LOGIN_SVRLIST();
            list.roomsvrgroups.Add(new TRoomSvrGroup());
            list.roomsvrgroups.Add(new TRoomSvrGroup());
            list.roomsvrgroups[0].roomsvrs.Add(new TRoomSvrInfo { id = 7, name = "S7" });
            TRoomSvrInfo open = new TRoomSvrInfo { id = 8, name = "S8" };
            // Only S8 has a gateway, and it points at the fake depot server's port.
            open.gateways.Add(new TGateway { ip = "127.0.0.1", port = (uint)mScene.Start.Server.Port("depot") });
            list.roomsvrgroups[1].roomsvrs.Add(open);
            FromLoginServer(LoginManager.SM_LOGIN_SVRLIST, list);
            Assert.Equal(new[] { 7, 8 }, GlobalNetDataHolder.sServerList.ConvertAll(r => r.id));

            GlobalNetDataHolder.sServerIndex = 0;
            // Index 0 is S7, which has no gateway; index 2 is past the end of the two-entry list.
            // Both return false without connecting.
            Assert.False(LoginManager.ProcessLoginRoomServer());
            GlobalNetDataHolder.sServerIndex = 2;
            Assert.False(LoginManager.ProcessLoginRoomServer());
            GlobalNetDataHolder.sServerIndex = 1;
            Assert.True(LoginManager.ProcessLoginRoomServer());
            // A successful link records the chosen server id for the platform and saves it as the
            // last server.
            Assert.Equal("8", PlatformManager.s_ServerID);
            Assert.Equal("8", GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Server));
            mScene.WaitFor(() => mScene.Received("depot", "gateway handshake done"));
        }

        [Fact]
        public void FailedLoginsCloseTheRoomLinkAndSayWhy()
        {
            mScene = new LoginScene();
            mScene.Run(Scenes.Lines("login"));
            // Gets the buttons past the version gate with server S1.
            mScene.PassTheGate("S1:2");

            // nobody signed in on the platform
            mScene.Run("tap UI/LogoUI/Login-Button");
            mScene.WaitFor(() => mScene.Received("depot", "gateway handshake done"));
            mScene.Run("server depot TSM_ROOM_READY");
            mScene.WaitFor(() => mScene.Received("depot", "closed by the client"));
            // With no platform account, the client closes the link after TSM_ROOM_READY and the
            // loading screen never appears.
            Assert.False(EngineHost.FindPath("UI/Loading").activeSelf);

            // the room server refuses the account
            mScene.Run("platform account bob", "tap UI/LogoUI/Login-Button");
            // Counts rather than checks for presence, because the first attempt already logged one
            // handshake.
            mScene.WaitFor(() => mScene.Count("depot", "gateway handshake done") == 2);
            mScene.Run("server depot TSM_ROOM_READY");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_LOGIN2"));
            mScene.Run("server depot TSM_ROOM_LOGINFAIL {\"errmsg\":\"账号被封\"}");
            mScene.WaitFor(() => ErrorText() == "账号被封");
            mScene.WaitFor(() => mScene.Count("depot", "closed by the client") == 2);
            // A refused room login shows the server's errmsg, closes the link a second time and
            // stays in the login scene.
            Assert.Equal("LoginScene", Application.loadedLevelName);

            // A login-server refusal also puts its errmsg in the same error panel.
            FromLoginServer(LoginManager.SM_LOGIN_LOGINFAIL, new TSM_LOGIN_LOGINFAIL { errmsg = "服务器维护中" });
            Assert.Equal("服务器维护中", ErrorText());
        }

        [Fact]
        public void ANoticePageThatIsMissingOrWithoutItsBodyIsNotShown()
        {
            // Runs once with no notice page at all and once with a page cut off before its body
            // closes.
            foreach (string page in new[] { null, "<html><body><p>half a page" })
            {
                Dictionary<string, string> pages = new Dictionary<string, string>();
                if (page != null)
                {
                    pages["notice.html"] = page;
                }
                mScene = new LoginScene(pages);
                mScene.Run(Scenes.Lines("login"));
                // Sixty frames gives the notice time to load before the check.
                mScene.Run("frames 60");
                Assert.False(EngineHost.FindPath("UI/Notice/mUINotice").activeSelf);
                Assert.Equal("", EngineHost.FindPath("UI/Notice/mUINotice/0_Html/2_Com/0_Text").GetComponent<UILabel>().text);
                // Each pass needs a fresh scene, and the reset to null keeps Dispose from
                // disposing this one again.
                mScene.Dispose();
                mScene = null;
            }
        }

        [Fact]
        public void EmptyOrBannedNamesAreNotSentAndTheServersAnswersAreShown()
        {
            mScene = new LoginScene();
            string create = Lobby.C + "/CreateRole", rename = Lobby.C + "/ChangeNamePanel";
            mScene.EnterDepot("dave", null, Lobby.Scene().Concat(Scenes.Lines("createrole")).ToArray());
            mScene.WaitFor(() => EngineHost.FindPath(create).activeSelf);
            mScene.Run("type " + create + "/Panel/Input", "tap " + create + "/Panel/Create");
            // An empty name is refused on the client with an error message.
            Assert.Equal("请输入角色名", ErrorText());
            mScene.Run("type " + create + "/Panel/Input 傻逼王", "tap " + create + "/Panel/Create");
            // A name containing a banned word is refused on the client with a different message.
            Assert.Equal("角色名包含非法字符!", ErrorText());

            // the commander is made: the create-role screen closes
            mScene.Run("server depot TSM_ROOM_SUMMONER {\"Summoner\":{\"Name\":\"dave\",\"Level\":1,\"SummonerID\":\"44\"}}");
            mScene.WaitFor(() => !EngineHost.FindPath(create).activeSelf);
            // The summoner reply ends create-role mode as well as closing the screen.
            Assert.False(DepotMessage.isCreateRole);

            mScene.Run("tap " + Lobby.P + "/TopLeftAnchor/LeftOffset/Function", "tap " + Lobby.Info + "/Contents/ChangeName");
            mScene.Run("type " + rename + "/Input", "tap " + rename + "/QueRen");
            // The rename panel checks for an empty name the same way, with its own message.
            Assert.Equal("请输入新的名字", ErrorText());
            mScene.Run("type " + rename + "/Input fuck", "tap " + rename + "/QueRen", "frames 5");
            Assert.Equal("名字包含非法字符!", ErrorText());
            // None of the refused names reached the depot server, either as a create or as a
            // rename.
            Assert.False(mScene.Received("depot", "TCM_ROOM_CREATESUMMONER") || mScene.Received("depot", "TCM_ROOM_SET_NAME"));

            // the room server refuses the new name; the close button closes the panel
            mScene.Run("server depot TSM_ROOM_SET_NAME_ERR {\"Error\":3}");
            // The refusal code from the server is appended after the failure text.
            mScene.WaitFor(() => ErrorText() == "改名失败 : 3");
            mScene.Run("tap " + rename + "/Close");
            Assert.False(EngineHost.FindPath(rename).activeSelf);
        }

        [Fact]
        public void PlatformAccountEventsAndTheLoginScene()
        {
            mScene = new LoginScene();
            mScene.LogIn("dave");

            // the SDK asks for a new login: back to the login scene
            mScene.Run("platform relogin");
            // A relogin request from the platform leaves the lobby and loads the login scene
            // again.
            mScene.WaitFor(() => Application.loadedLevelName == "LoginScene");

            // an account switched in the login scene: the next enter uses the new account's answer
            mScene.Run("platform switch erin", "frames 2");
            // A switch made in the login scene is only recorded as a flag until the next login.
            Assert.True(PlatformManager.s_IsReplaceAccount);
            mScene.Run(Scenes.Lines("login"));
            mScene.Run("tap UI/LogoUI/Login-Button");
            mScene.WaitFor(() => mScene.Count("depot", "gateway handshake done") == 2);
            mScene.Run("server depot TSM_ROOM_READY");
            // The room login carries the new account, erin, as userPass, and the flag is then
            // cleared.
            mScene.WaitFor(() => mScene.Received("depot", "\"userPass\",\"value\":\"erin\"}"));
            Assert.False(PlatformManager.s_IsReplaceAccount);

            // a sign-out in the login scene only closes the room link
            mScene.Run("platform logout", "frames 2");
            // Two closes in total: one from the relogin and one from this sign-out, which leaves
            // the login scene loaded.
            mScene.WaitFor(() => mScene.Count("depot", "closed by the client") == 2);
            Assert.Equal("LoginScene", Application.loadedLevelName);
        }
    }
}
