/*
 * Drives the depot's fight team, squad, team lobby, challenge, league and ranking screens end to
 * end through a LoginScene. CorpsDepot resets the static state these screens share, logs a player
 * in, records every team tip the game raises, and offers helpers that load a screen's scene
 * script, feed a server message and block until the game has acted on it. Each test builds its own
 * CorpsDepot, plays taps, typed text and server messages as script lines, then checks label texts,
 * active objects, static fields and the messages the depot server received. Order matters: a
 * screen's scene lines and the data it needs must come before the tap that opens it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A logged-in player in the depot with the corps screens the run adds; the tips the screens
    /// show (1002/211) are kept in Tips.
    /// </summary>
    internal class CorpsDepot : IDisposable
    {
        /// <summary>
        /// The harness every helper forwards to: it runs script lines, reads labels and records
        /// what each server got.
        /// </summary>
        public readonly LoginScene Scene;
        /// <summary>
        /// Shared by reference with the TipLabel registered in the constructor, so tips show up
        /// here without any further call.
        /// </summary>
        public readonly List<string> Tips = new List<string>();

        /// <summary>
        /// Observer of the game's UI updates that ignores every message except the team tip and
        /// appends that tip's text.
        /// </summary>
        private class TipLabel : IUIUpdate
        {
            /// <summary>
            /// Set to the depot's own Tips list at registration, so both names point at one list.
            /// </summary>
            public List<string> Tips;

            public void UpdateUI(MessageObject Msg)
            {
                // Both the protocol type and the command must match, so the list holds team tips
                // and nothing else.
                if (Msg.mType == (int)ProtoType.Game && Msg.mCmd == (int)CltToCltMsg.CLTMSG_TEAM_TIP)
                {
                    // The tip's text travels as the message object; the cast expects the sender to
                    // have put a string there.
                    Tips.Add((string)Msg.mObj);
                }
            }
        }

        /// <summary>The squad screen: the social screen SocialPanel of example/scenes/social.txt, hidden, its opener OnClickSocial on the function bar's Fun1 (OPEN),
        /// its squad page TeamPanel with its menus, the batch invite AddPanel and the create panel.</summary>
        public static readonly string SQUAD_SCREEN = string.Join("\n", Scenes.Lines("social"));

        /// <summary>The squad page and the tap that opens the social screen on it.</summary>
        public const string SQUAD = "UI Root (2D)/Camera/SocialPanel/", OPEN = "tap UI Root (2D)/Camera/MainUI/MainUIPanel/BottomRightAnchor/RightObject/FunPopPanel/FunPop/Fun1";

        /// <summary>
        /// In the tests the squad page's count reads 3/20 with WOLVES: its number of 3 over this
        /// limit_number of 20.
        /// </summary>
        public const string CONFIG = "TSM_CORPS_UPDATE_CONFIG {\"limit_count\":3,\"limit_gold\":1000,\"limit_level\":5,\"limit_number\":20}";

        /// <summary>Tom (42) captains Wolves with Ann (43, online) and Bob (44, offline).</summary>
        public const string WOLVES = "TSM_CORPS_UPDATE_ALL {\"id\":\"c1\",\"name\":\"Wolves\",\"number\":3,\"rank\":7,\"total_point\":900,\"players\":["
            + "{\"id\":\"42\",\"name\":\"Tom\",\"corps_level\":1,\"player_state\":1,\"level\":3,\"league_state\":5},"
            + "{\"id\":\"43\",\"name\":\"Ann\",\"corps_level\":2,\"player_state\":1,\"level\":4,\"league_state\":1},"
            + "{\"id\":\"44\",\"name\":\"Bob\",\"corps_level\":2,\"player_state\":0,\"level\":2}]}";

        /// <summary>
        /// Every field cleared below is static and outlives the test that set it, because xUnit
        /// builds a new test class per test but keeps the process; resetting them first stops one
        /// test's team, tanks, friends or open panels from leaking into the next.
        /// </summary>
        public CorpsDepot()
        {
            FightTeamManager.DestoryTeam();
            FightTeamManager.Corps_Update_Config_Obj = null;
            // Starts as a plain member, so any captain rank a test sees comes from the team data
            // that test sends.
            FightTeamManager.CurrentAuthority = FightTeamAuthority.FT_Authority.FTA_Common;
            FightTeamManager.IsFromFigthTeamOpen = false;
            TeamPanelController.Clear();
            TeamPanelController.sTeamPanelOpen = false;
            TeamPanelController.sItem = null;
            TeamPanelTotalController.sConfig = null;
            SurePanelController.sSurePanelOpen = false;
            ChallengeUIPanel.sSelectTank = null;
            ChallengeUIPanel.sMplayerList = null;
            ChallengeUIPanel.sPlayerInfo = null;
            ChallengeUIPanel.sConfig = null;
            ChallengeUIPanel.mHaveSelectWeightNum = 0;
            DepotMessage.LeagueCorpsRankLimit = 0;
            LeagueRefresh.mRankingIndex = -1;
            TeamUIPanel.s_InviteList.Clear();
            TeamUIPanel.s_HasShowInvite = false;
            TeamUIPanel.s_MyTank = null;
            TeamUIPanel.s_LeaderTank = null;
            TeamUIPanel.s_isTeamLeader = false;
            TeamUIPanel.s_TeamMemberCount = 0;
            // The friend and tank lists are emptied so waits such as sTanks.Count == 1 count only
            // the current test's messages.
            TankNetDataHolder.sFriendsList.Clear();
            TankNetDataHolder.s_InATeam = false;
            TankNetDataHolder.sTanks.Clear();
            TankNetDataHolder.sSelTanks = null;
            // The login comes after the reset, so nothing it sets up is wiped by it.
            Scene = new LoginScene();
            Scene.EnterDepot("tom");
            // Registered after login, so only tips raised once the test is under way land in Tips.
            GameManager.RegisterUIUpdateObserver(new TipLabel { Tips = Tips });
        }

        public void Dispose()
        {
            // Ends this test's scene; the static fields stay as they are until the next
            // constructor resets them.
            Scene.Dispose();
        }

        /// <summary>The start's commands, one a line.</summary>
        public void Run(string script)
        {
            // Splits on '\n' only, so each line of a joined scene script or of a multi-step tap
            // string becomes one command, run in order.
            Scene.Run(script.Split('\n'));
        }

        /// <summary>The room server sends CLASS {JSON}, and the game has it before the next line.</summary>
        public void Server(string message, Func<bool> arrived)
        {
            // The "server depot" command makes the depot server send the message to the game.
            Scene.Run("server depot " + message);
            // The wait is on a condition the game itself sets, not on time, so the next line sees
            // the handled message; each caller passes the field or label that message changes.
            Scene.WaitFor(arrived);
        }

        public void WaitFor(Func<bool> condition)
        {
            Scene.WaitFor(condition);
        }

        /// <summary>Waits until the room server got a message holding TEXT.</summary>
        public void Got(string text)
        {
            // Tests pass a prefix here, such as the command number with the start of the JSON,
            // e.g. the page request checked only up to "page":1.
            Scene.WaitFor(() => Scene.Received("depot", text));
        }

        public string Text(string path)
        {
            return Scene.Text(path);
        }

        public bool Active(string path)
        {
            // The cast to object compares the reference only, bypassing Unity's overloaded == for
            // UnityEngine.Object.
            GameObject go = EngineHost.FindPath(path);
            // activeInHierarchy is false when any parent is inactive, so a shown child of a hidden
            // panel counts as not active.
            return (object)go != null && go.activeInHierarchy;
        }

        /// <summary>The team button and the fight team's screens it opens, the search and the team invitation's tip (example/scenes/fightteam.txt).</summary>
        public static readonly string TEAM_SCREEN = string.Join("\n", Scenes.Lines("fightteam"));

        /// <summary>The team's information screen, opened by the team button, with TEAM (TSM_CORPS_UPDATE_ALL) on it.</summary>
        public void TeamScreen(string team)
        {
            // The scene lines come first so the screens exist, then the team data is waited into
            // FightTeamManager, and only then the tap, so the screen opens already holding the
            // team.
            Run(TEAM_SCREEN);
            Server(team, () => FightTeamManager.Corps_Update_All_Obj != null);
            Run("tap Main/1_Fun9_zhandui");
        }

        /// <summary>
        /// LEAGUE_TEAM is built from LEAGUE, so moving the league panel moves both paths.
        /// </summary>
        public const string LEAGUE = "UI Root (2D)/Camera/TeamWarPanel", LEAGUE_TEAM = LEAGUE + "/RealPanel/LeagueTeam";

        /// <summary>The league (example/scenes/league.txt): LeagueUIPanel on LEAGUE, its content RealPanel saved hidden (the main screen's TeamLeagueBtn opens it) with its
        /// close LeagueOnCloseBtn and tabs, my league MyLeagueUIPanel on RealPanel/MyLeague with the current and next rewards' buttons, the item detail DetailPanel
        /// (its close DetailCloseBtn) and the rewards' panel AwardPanel beside it (two slots), both hidden, the top players LeagueRefresh.</summary>
        public static readonly string MY_LEAGUE = string.Join("\n", Scenes.Lines("league"));

        /// <summary>
        /// The league's team page LeagueTeamUI on LEAGUE_TEAM (example/scenes/leagueteam.txt, after the league's lines, whose LeagueUIPanel links it): under
        /// TeamPanel last week's panels, this season's NormalPanel with the reward tiers JiangLi, the ranking RankingPanel (rows UIGril/0..49), my team's
        /// MyRankingPanel, NoTeamPanel and the buttons, hidden as the scene keeps them; a team's detail TeamMemberInfoPanel (UpdateBtn, Close).
        /// </summary>
        public static string[] LeagueTeamPage()
        {
            // Returned as lines rather than joined, so callers can append them after the league's
            // own lines, which must come first.
            return Scenes.Lines("leagueteam");
        }

        /// <summary>The squad screen with Wolves (or TEAM) on it, opened.</summary>
        public void SquadOfWolves(string team = WOLVES)
        {
            // The scene lines go first so the squad controllers exist when the config and team
            // data arrive.
            Run(SQUAD_SCREEN);
            Server(CONFIG, () => TeamPanelTotalController.sConfig != null);
            // Waits on the squad controller's own copy of the team, not on FightTeamManager's,
            // since that is what this page draws from.
            Server(team, () => TeamPanelController.sData != null);
            Run(OPEN);
            // The first member row turning active shows the list is filled before any test reads a
            // row.
            WaitFor(() => Active(SQUAD + "TeamPanel/MemberPanel/Item0"));
        }
    }

    /// <summary>The jobs of the fight team, team lobby, challenge, league and ranking screens from the start.</summary>
    public class CorpsTests : IDisposable
    {
        /// <summary>
        /// Assigned at the start of each test; Dispose relies on every test doing so.
        /// </summary>
        private CorpsDepot mDepot;

        public void Dispose()
        {
            // xUnit calls this after each test, closing that test's scene.
            mDepot.Dispose();
        }

        [Fact]
        public void FightTeamKeptInStepWithTheServer()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            // The main screen's team name is set after the data arrives, so it is waited for
            // rather than asserted.
            mDepot.WaitFor(() => mDepot.Text("Main/mZhanDuiName") == "Wolves");
            // 3 members from WOLVES over the limit of 20 from CONFIG.
            Assert.Equal("3/20", mDepot.Text("UI Root (2D)/Camera/SocialPanel/TeamPanel/Info/Number"));
            // Same rather than Equal: the squad controller holds the very object the manager
            // received, so later member messages change both.
            Assert.Same(FightTeamManager.Corps_Update_All_Obj, TeamPanelController.sData);
            // Tom, the logged-in player with id 42, has corps_level 1 in WOLVES, and with that
            // team the authority reads captain.
            Assert.Equal(FightTeamAuthority.FT_Authority.FTA_Captain, FightTeamManager.CurrentAuthority);

            // Cid joins as the fourth player, so the wait counts four entries in the shared player
            // list.
            mDepot.Server("TSM_CORPS_MEMBER_ADD {\"member\":[{\"id\":\"45\",\"name\":\"Cid\",\"corps_level\":2,\"player_state\":1,\"level\":5}]}",
                () => TeamPanelController.sData.players.Count == 4);
            // After the handover to Ann (43), Tom's authority drops to plain member and the leader
            // lookup below returns Ann.
            mDepot.Server("TSM_CORPS_MEMBER_TRANSFER {\"id\":\"43\"}", () => FightTeamManager.CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_TeamMember);
            Assert.Equal("Ann", FightTeamManager.GetTeamleader().name);
            mDepot.Server("TSM_CORPS_QUIT {\"id\":\"45\"}", () => mDepot.Tips.Contains("Cid已退出战队"));
            // activeSelf counts only the rows still shown, whatever the length of sItem: Tom, Ann
            // and Bob.
            mDepot.WaitFor(() => TeamPanelController.sItem.Count(r => r.gameObject.activeSelf) == 3);

            // The disband message clears the team in the squad controller, and the next line
            // checks the manager too.
            mDepot.Server("67:21", () => TeamPanelController.sData == null);
            Assert.Null(FightTeamManager.Corps_Update_All_Obj);
            Assert.Contains("战队已经解散", mDepot.Tips);
            // The squad page swaps its team panel for the no-team panel.
            mDepot.WaitFor(() => mDepot.Active("UI Root (2D)/Camera/SocialPanel/mNotTeamPanel") && !mDepot.Active("UI Root (2D)/Camera/SocialPanel/TeamPanel"));
            // The main screen's team name falls back to the no-team text.
            mDepot.WaitFor(() => mDepot.Text("Main/mZhanDuiName") == "无战队");
        }

        [Fact]
        public void SquadPageFollowsTheTeamsCountScoreAndRank()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            // Two updates are sent without waits; only the rank, sent after them, is waited for
            // before the count and score are read.
            mDepot.Run("server depot TSM_CORPS_UPDATE_NUMBER {\"number\":4}\nserver depot TSM_CORPS_UPDATE_POINT {\"point\":1250}");
            mDepot.Server("TSM_CORPS_UPDATE_RANK {\"rank\":3}", () => mDepot.Text("UI Root (2D)/Camera/SocialPanel/TeamPanel/Info/Rank") == "3");
            // 4 from the update over the same limit of 20.
            Assert.Equal("4/20", mDepot.Text("UI Root (2D)/Camera/SocialPanel/TeamPanel/Info/Number"));
            Assert.Equal("1250", mDepot.Text("UI Root (2D)/Camera/SocialPanel/TeamPanel/Info/Score"));
        }

        [Fact]
        public void SquadInvitesTheTickedOnlineFriends()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            // Cat has no bOnline field, unlike Eve and Max.
            mDepot.Server("TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"8\",\"szName\":\"Eve\",\"bOnline\":true},{\"szID\":\"9\",\"szName\":\"Max\",\"bOnline\":true},"
                + "{\"szID\":\"10\",\"szName\":\"Cat\"}]}", () => TankNetDataHolder.sFriendsList.Count == 3);
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/Menu/AddMember");
            // Only online friends are listed: Eve in Item0, Max in Item1, and no third row for
            // Cat.
            Assert.Equal("Max", mDepot.Text("UI Root (2D)/Camera/SocialPanel/AddPanel/MemberPanel/Item1/Name"));
            Assert.False(mDepot.Active("UI Root (2D)/Camera/SocialPanel/AddPanel/MemberPanel/Item2"));
            // nobody ticked: nothing goes out
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/AddPanel/Button");
            // Pressing send with no box ticked raises this tip instead of a request.
            Assert.Contains("请勾选将要邀请的玩家", mDepot.Tips);
            // Ticking Max's row and sending invites id 9 only.
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/AddPanel/MemberPanel/Item1/Checkbox\ntap UI Root (2D)/Camera/SocialPanel/AddPanel/Button");
            mDepot.Got("67:3 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_ADD {\"id\":\"9\"}");
            // A count of one shows the earlier empty press sent nothing.
            Assert.Equal(1, mDepot.Scene.Count("depot", "TCM_CORPS_COMMOND_MEMBER_ADD"));
            // The invite panel closes once the request goes out.
            Assert.False(mDepot.Active("UI Root (2D)/Camera/SocialPanel/AddPanel"));
        }

        [Fact]
        public void TeamScreenAppointsAViceCaptainAndDemotesHim()
        {
            mDepot = new CorpsDepot();
            mDepot.TeamScreen(CorpsDepot.WOLVES);
            Assert.Equal("Wolves", mDepot.Text("TeamInformation/TeamName"));
            // The name label keeps its colour prefix as the screen writes it.
            Assert.Equal("[a0b9cd]Ann", mDepot.Text("TeamInformation/Grid/MemberInfoItem1/Name"));
            // the captain's menu on a plain member: promote, and kick
            mDepot.Run("tap TeamInformation/Grid/MemberInfoItem1");
            Assert.True(mDepot.Active("TeamInformation/Menu/Items/Kickout"));
            mDepot.Run("tap TeamInformation/Menu/Items/UpgradeViceCaptain");
            // The confirmation names the member it will promote.
            Assert.Equal("[a0b9cd]确定将队员Ann任命为战队副队长？", mDepot.Text("FightTeamMessageBox/Message1"));
            mDepot.Run("tap FightTeamMessageBox/Confirm");
            // Appoint 1 with Ann's id 43 asks for the promotion.
            mDepot.Got("67:13 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPOINT {\"appoint\":1,\"id\":\"43\"}");
            // The server's reply with result 2 makes the vice-captain mark on Ann's row show.
            mDepot.Server("TSM_CORPS_COMMOND_MEMBER_APPOINT {\"id\":\"43\",\"appoint\":1,\"result\":2}", () => mDepot.Active("TeamInformation/Grid/MemberInfoItem1/ViceCaptain"));

            // The same row and menu path demotes, this time sending appoint 0.
            mDepot.Run("tap TeamInformation/Grid/MemberInfoItem1\ntap TeamInformation/Menu/Items/DemoteMember\ntap FightTeamMessageBox/Confirm");
            mDepot.Got("67:13 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPOINT {\"appoint\":0,\"id\":\"43\"}");
            // The matching reply hides the vice-captain mark again.
            mDepot.Server("TSM_CORPS_COMMOND_MEMBER_APPOINT {\"id\":\"43\",\"appoint\":0,\"result\":2}", () => !mDepot.Active("TeamInformation/Grid/MemberInfoItem1/ViceCaptain"));
        }

        [Fact]
        public void SearchTeamsPageJoinAndCreate()
        {
            mDepot = new CorpsDepot();
            // Loads the screens, opens the fight team screen and its search in one script.
            mDepot.Run(CorpsDepot.TEAM_SCREEN + "\ntap Main/1_Fun9_zhandui\ntap TeamMain/SearchButton");
            mDepot.Server(CorpsDepot.CONFIG, () => FightTeamManager.Corps_Update_Config_Obj != null);
            // Opening the search asks for the first page; the check stops at the page number.
            mDepot.Got("67:10 PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST {\"page\":1");
            mDepot.Server("TSM_CORPS_COMMOND_CORPS_LIST {\"page\":1,\"corps\":[{\"id\":\"c2\",\"name\":\"Bears\",\"rank\":2,\"type\":1,\"count\":8},"
                + "{\"id\":\"c3\",\"name\":\"Owls\",\"rank\":3,\"type\":2,\"count\":20}]}", () => mDepot.Active("TeamSerach/Grid/SearchItem1"));
            // Teams fill the search rows in the order the server sent them.
            Assert.Equal("Bears", mDepot.Text("TeamSerach/Grid/SearchItem0/FactionName"));
            // a team that takes no one has no join button
            Assert.False(mDepot.Active("TeamSerach/Grid/SearchItem1/JoinButton"));

            // The next-page button asks for page 2, and the join button on Bears' row applies to
            // team c2.
            mDepot.Run("tap TeamSerach/NextPageButton\ntap TeamSerach/Grid/SearchItem0/JoinButton");
            mDepot.Got("TCM_CORPS_COMMOND_CORPS_LIST {\"page\":2");
            mDepot.Got("67:11 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY {\"id\":\"c2\"}");

            // the social screen without a squad: its create button opens the create panel
            mDepot.Run(CorpsDepot.SQUAD_SCREEN + "\n" + CorpsDepot.OPEN + "\ntap UI Root (2D)/Camera/SocialPanel/mNotTeamPanel/CreateButton\ntype \"UI Root (2D)/Camera/SocialPanel/mCreatePanel/Input\" Lions\ntap UI Root (2D)/Camera/SocialPanel/mCreatePanel/OkButton");
            mDepot.Got("67:0 PROTO_CORPS.TCM_CORPS_COMMOND_CREATE {\"name\":\"Lions\"}");
        }

        [Fact]
        public void ActOnAMember()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            // Item2 holds Ann, as the detail request for id 43 shows; Detailed asks the friend
            // server for her profile.
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item2\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Detailed");
            mDepot.Got("63:8 PROTO_FRIEND.TCM_FRIEND_DETAIL {\"szID\":\"43\"}");
            // The profile reply opens the role dialog with her name.
            mDepot.Server("TSM_FRIEND_DETAIL {\"szID\":\"43\",\"szName\":\"Ann\",\"unLevel\":2}", () => mDepot.Active("RoleInfoDialog"));
            Assert.Equal("Ann", mDepot.Text("RoleInfoDialog/MingChengObject/MingChengLable"));

            // The friend and chat menu entries each send their own request for Ann's id.
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Firend\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item2\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Chat");
            mDepot.Got("63:2 PROTO_FRIEND.TCM_FRIEND_APPEND {\"eType\":2,\"szID\":\"43\"}");
            mDepot.Got("63:11 PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT {\"szID\":\"43\"}");

            // Qingli on Bob's row (Item3) opens a confirmation naming him.
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item3\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Qingli");
            Assert.Contains("Bob", mDepot.Text("UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel/mContent"));
            // Confirming removes Bob; ChangeCamp on Ann's row, once confirmed, hands the team over
            // to her.
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel/mSure\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item2\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/ChangeCamp\n"
                + "tap UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel/mSure");
            // Both requests are checked after the whole script ran, in the order they were sent.
            mDepot.Got("67:4 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_DEL {\"id\":\"44\"}");
            mDepot.Got("67:5 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_TRANSFER {\"id\":\"43\"}");

            // the server's answer to a promotion
            mDepot.Server("TSM_CORPS_COMMOND_MEMBER_APPOINT {\"id\":\"43\",\"appoint\":1,\"result\":2}", () => mDepot.Tips.Contains("Ann已被任命为战队副队长"));
            // The appointment also rewrites Ann's stored corps_level from 2 to 3.
            Assert.Equal(3u, FightTeamManager.GetTeamMember("43").corps_level);
        }

        [Fact]
        public void JoinRequestsJoinTypeAndAnnouncementFromTheTeamScreen()
        {
            mDepot = new CorpsDepot();
            mDepot.TeamScreen(CorpsDepot.WOLVES);
            mDepot.Run("tap TeamInformation/RequestButton");
            // The request button asks for the first page of join requests.
            mDepot.Got("67:14 PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_LIST {\"page\":1}");
            mDepot.Server("TSM_CORPS_COMMOND_APPLY_LIST {\"players\":[{\"id\":\"50\",\"name\":\"Eve\"},{\"id\":\"51\",\"name\":\"Max\"}]}",
                () => mDepot.Active("RequestJoinTeam/Grid/RequestJoinItem1"));
            // The count text takes the number of players in the reply, here 2.
            Assert.Equal("目前有2个申请", mDepot.Text("RequestJoinTeam/Count"));
            mDepot.Run("tap RequestJoinTeam/Grid/RequestJoinItem0/Accept\ntap RequestJoinTeam/Grid/RequestJoinItem1/Reject");
            // Accept sends agree 1 for Eve (50), Reject sends agree 0 for Max (51).
            mDepot.Got("67:15 PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_EXE {\"agree\":1,\"id\":\"50\"}");
            mDepot.Got("67:15 PROTO_CORPS.TCM_CORPS_COMMOND_APPLY_EXE {\"agree\":0,\"id\":\"51\"}");
            // the server's answer: the page is asked again
            mDepot.Run("server depot TSM_CORPS_COMMOND_APPLY_EXE");
            // A second first-page request shows the list was asked for again.
            mDepot.WaitFor(() => mDepot.Scene.Count("depot", "67:14") == 2);

            mDepot.Run("tap TeamInformation/SettingButton");
            // The setting screen opens on the team's current join type.
            Assert.Equal("任何人都可加入", mDepot.Text("TeamSetting/JoinType"));
            // RightButton steps to the next join type, and Confirm sends it as type 1.
            mDepot.Run("tap TeamSetting/RightButton\ntap TeamSetting/Confirm");
            mDepot.Got("67:16 PROTO_CORPS.TCM_CORPS_COMMOND_CHANGE_TYPE {\"type\":1}");
            mDepot.Server("TSM_CORPS_COMMOND_CHANGE_TYPE {\"ret\":1,\"type\":1}", () => mDepot.Tips.Contains("战队加入类型已更改为需要批准方可加入"));
            // After the reply with ret 1, the team's stored type becomes CORPS_JOIN_VALIDATE and
            // the setting screen closes.
            Assert.Equal(PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_VALIDATE, FightTeamManager.Corps_Update_All_Obj.type);
            Assert.False(mDepot.Active("TeamSetting"));

            // The type command takes the rest of the line as text, so the announcement may contain
            // spaces.
            mDepot.Run("tap TeamInformation/AnnouncementButton\ntype AnnouncementDialog/Input Training at eight\ntap AnnouncementDialog/Confirm");
            mDepot.Got("67:12 PROTO_CORPS.TCM_CORPS_COMMOND_MESSAGE {\"message\":\"Training at eight\"}");
            // The announcement label changes only from the server's echo, not from the typed text.
            mDepot.Server("TSM_CORPS_COMMOND_MESSAGE {\"message\":\"Training at eight\"}", () => mDepot.Text("TeamInformation/Announcement") == "Training at eight");
            Assert.False(mDepot.Active("AnnouncementDialog"));
        }

        [Fact]
        public void TeamLobbyForGroupMatchmaking()
        {
            mDepot = new CorpsDepot();
            // Path prefixes of the lobby and of the team room's slots, team buttons and friend
            // panel.
            const string L = PadScreens.Lobby, S = PadScreens.Room + "/SubPanel/", T = PadScreens.Room + "/Team/", F = PadScreens.Room + "/FriendPanel/";
            // Tanks, selection and friends arrive first, because the create request carries the
            // selected tank's id t1 and the invite list needs Eve.
            mDepot.Server("TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":12005}]}", () => TankNetDataHolder.sTanks.Count == 1);
            mDepot.Server("TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\"}]}", () => TankNetDataHolder.sSelTanks != null && TankNetDataHolder.sSelTanks.Count == 1);
            mDepot.Server("TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"50\",\"szName\":\"Eve\",\"uLevel\":2,\"bOnline\":true}]}", () => TankNetDataHolder.sFriendsList.Count == 1);
            // The two frames let the lobby and team screens start before the first check.
            mDepot.Run(string.Join("\n", Lobby.Scene().Concat(PadScreens.TeamLobby())) + "\nframes 2");
            // no team yet: no view-team button
            Assert.False(mDepot.Active(Lobby.P + "/BottomAnchor/ButtomOffset/ViewTeam"));
            mDepot.Run("tap \"" + Lobby.M + "/TeamButton\"");
            // The create request carries maxNum 7, mode 0 and the selected tank t1.
            mDepot.Got("64:1 PROTO_CUSTOMTEAM.TCM_CREATE_CUSTOMTEAM {\"maxNum\":7,\"mode\":0,\"Tank\":\"t1\"}");
            // Tom listed with Captain 1 makes the local player team leader.
            mDepot.Server("PROTO_CUSTOMTEAM.TSM_MENBER_INFO {\"MenberList\":[{\"Pos\":0,\"PlayerID\":\"42\",\"PlayerName\":\"Tom\",\"Captain\":1,\"Ready\":1,\"Tank\":12005}]}",
                () => TeamUIPanel.s_isTeamLeader);
            Assert.Equal("Tom", mDepot.Text(S + "Slot0/m_PlayerName"));

            // invite a friend from an empty slot
            mDepot.Run("tap \"" + S + "Slot1\"\nframes 1\ntap \"" + F + "FriendPanel/10015/m_Selected\"\ntap \"" + F + "AskButton\"");
            // The invite lists Eve's id 50.
            mDepot.Got("64:2 PROTO_CUSTOMTEAM.TCM_INVITE_FRIEND {\"friendID\":[\"50\"]}");

            // the leader starts only when everyone is ready
            mDepot.Server("TSM_ADD_MENBER {\"Menber\":{\"Pos\":1,\"PlayerID\":\"50\",\"PlayerName\":\"Eve\",\"Ready\":0,\"Tank\":12005}}",
                () => TeamUIPanel.s_TeamMemberCount == 2);
            mDepot.Run("tap \"" + T + "StartGame\"");
            // The refusal names the member who is not ready.
            Assert.Equal("无法开始匹配,玩家[ff0000]Eve[-]还没有准备就绪", mDepot.Text("UI Root (2D)/Camera/ErrorPanel/Label"));
            // Ready 1 for Eve hides her slot's mark.
            mDepot.Server("TSM_UPDATE_MENBER {\"Pos\":1,\"PlayerID\":\"50\",\"Ready\":1,\"Tank\":12005}", () => !mDepot.Active(S + "Slot1/m_Mark"));
            mDepot.Run("tap \"" + T + "StartGame\"");
            // With everyone ready the start request goes out; only its command number is checked.
            mDepot.Got("64:12");
            // the match tip (hidden again at once: no wait time yet) set its stars up to the leader's tank level (3)
            Assert.Equal("Start,Start,Start,StartBG,StartBG,StartBG", string.Join(",", EngineHost.FindPath(PadScreens.Room + "/PiPeiTip/m_BattleLevelObj")
                .GetComponentsInChildren<UISprite>(true).Select(s => s.spriteName)));
            // the tip shown with its wait, the leader's cancel cancels the team's match
            mDepot.Server("PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME {\"waitTime\":30}", () => mDepot.Active(PadScreens.Room + "/PiPeiTip/m_Cancecl"));
            // The wait-time message shows the match tip's cancel button, and the leader's tap on
            // it sends the cancel.
            mDepot.Run("tap \"" + PadScreens.Room + "/PiPeiTip/m_Cancecl\"");
            mDepot.Got("64:14");

            // the leader's tap on Eve's slot shows its close button, which asks to kick her
            mDepot.Run("tap \"" + S + "Slot1\"\ntap \"" + S + "Slot1/Normal/Close\"");
            // The leader's tap on Eve's slot, then its close button, opens a kick confirmation.
            Assert.Equal("确定要将该队员踢出队伍吗？", mDepot.Text(L + "/QuitTip/m_Tip"));
            mDepot.Run("tap \"" + L + "/QuitTip/Yes\"");
            // Confirming expels Eve by her id 50.
            mDepot.Got("64:13 PROTO_CUSTOMTEAM.TCM_EXPEL_MENBER {\"menberID\":\"50\"}");

            // an invitation turned down, then the team left
            mDepot.Server("PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND {\"whoID\":77,\"whoName\":\"Max\"}", () => mDepot.Active(L + "/FriendTip"));
            Assert.Equal("[ffff00]Max[-]邀请你加入他的队伍,是否同意？", mDepot.Text(L + "/FriendTip/m_Tip"));
            // Declining, then leaving the team and confirming, send two requests.
            mDepot.Run("tap \"" + L + "/FriendTip/No\"\ntap \"" + T + "ExitGame\"\ntap \"" + L + "/QuitTip/Yes\"");
            // The decline returns the inviter's numeric whoID.
            mDepot.Got("64:4 PROTO_CUSTOMTEAM.TCM_DECLINE_INVITE {\"whoID\":77}");
            mDepot.Got("64:5");
        }

        [Fact]
        public void TeamRoomOpensFromTheMainScreenListsTanksByNationAndClosesItsInvitePanel()
        {
            mDepot = new CorpsDepot();
            const string M = Lobby.M, R = PadScreens.Room;
            // No tank is selected in this test; only the list arrives below.
            mDepot.Run(string.Join("\n", Lobby.Scene().Concat(PadScreens.TeamLobby())));
            mDepot.Server("TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":12005},{\"Id\":\"t2\",\"StdID\":10003},{\"Id\":\"t3\",\"StdID\":22003}]}", () => TankNetDataHolder.sTanks.Count == 3);
            // the team comes while the room is hidden and the task window open; back on the main screen its view-team button shows it
            mDepot.Run("tap \"" + Lobby.P + "/LeftBottomAnchor/LeftBottomOffset/TaskObject\"\nserver depot PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO {\"mode\":1,\"maxNum\":7}\n" + PadScreens.Members(22003, 12005));
            // The member count reaching two shows both members were handled.
            mDepot.WaitFor(() => TeamUIPanel.s_TeamMemberCount == 2);
            mDepot.Run("tap \"" + Lobby.C + "/TaskPanel/CenterAnchor/Close\"");
            // Back on the main screen, the view-team button opens the room with the team already
            // filled.
            mDepot.Run("tap \"" + M + "/MainUIPanel/BottomAnchor/ButtomOffset/ViewTeam\"");
            // Max sits in slot 0 of the members sent above.
            Assert.Equal("Max", mDepot.Text(R + "/SubPanel/Slot0/m_PlayerName"));
            // the tank list: the leader's level and one below of the first nation, then of the second; back
            Func<string[]> tanks = () => EngineHost.FindPath(R + "/SelectPanel/TankPanel").GetComponentsInChildren<TankSelectItem>().Select(t => t.m_TankName.text).ToArray();
            mDepot.Run("tap \"" + R + "/Team/ChangeTank\"\nframes 1");
            // The first tab shows one tank; the tab button 1 switches the list to the other
            // nation's one.
            Assert.Equal(new[] { "M4谢尔曼" }, tanks());
            mDepot.Run("tap \"" + R + "/SelectPanel/ButtonTable/1\"");
            Assert.Equal(new[] { "虎式" }, tanks());
            mDepot.Run("tap \"" + R + "/SelectPanel/Back\"");
            // Back hides the select panel.
            Assert.False(mDepot.Active(R + "/SelectPanel"));
            // an empty seat: the invite panel; its team tab without a squad shows the tip; the close brings the room's panel back
            mDepot.Run("tap \"" + R + "/SubPanel/Slot2\"\nframes 1\ntap \"" + R + "/FriendPanel/ButtonTable/FightTeam\"");
            // The team tab of the invite panel shows its tip, since this test has no squad.
            Assert.True(mDepot.Active(R + "/FriendPanel/NTTip"));
            mDepot.Run("tap \"" + R + "/FriendPanel/Close\"");
            Assert.False(mDepot.Active(R + "/FriendPanel"));
            // Closing the invite panel brings the room's team panel back.
            Assert.True(mDepot.Active(R + "/Team"));
        }

        [Fact]
        public void ChallengeLineUpRankingsAndRewards()
        {
            mDepot = new CorpsDepot();
            // Four tanks, so the grid has rows Item0 to Item3.
            mDepot.Server("TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":12005},{\"Id\":\"t2\",\"StdID\":22003},{\"Id\":\"t3\",\"StdID\":32004},{\"Id\":\"t4\",\"StdID\":33002}]}",
                () => TankNetDataHolder.sTanks.Count == 4);
            // The two frames let the challenge screen build its grids before the taps.
            mDepot.Run(string.Join("\n", Scenes.Lines("challenge")) + "\nframes 2");
            // three heavy tanks: the third is refused until one is taken out
            mDepot.Run("tap Challenge/mTankGrid/Item1\ntap Challenge/mTankGrid/Item2\ntap Challenge/mTankGrid/Item3");
            // The third tap is refused, so the line-up stays at the first two picks.
            Assert.Equal(new uint[] { 22003, 32004 }, ChallengeUIPanel.sSelectTank.Tanks);
            Assert.Contains("最多只能出战两辆重坦！", mDepot.Tips);
            // Tapping slot 0 takes a tank out, freeing room for the third pick.
            mDepot.Run("tap Challenge/mSelectedPanel/Slot0\ntap Challenge/mTankGrid/Item3");
            Assert.Equal("KV-2", mDepot.Text("Challenge/mSelectedPanel/Slot0/NameLabel"));

            mDepot.Server("TSM_PLAYER_LIST {\"Players\":[{\"PlayerID\":\"42\",\"Name\":\"Tom\",\"Index\":1},{\"PlayerID\":\"60\",\"Name\":\"Zed\",\"Index\":5,\"DevelopLevel\":8}]}",
                () => mDepot.Active("Challenge/mRankGrid/Item1"));
            // Zed's index 5 is shown with its colour prefix.
            Assert.Equal("[A7A7A7]5", mDepot.Text("Challenge/mRankGrid/Item1/Rank"));
            mDepot.Run("tap Challenge/mRankGrid/Item1");
            // Tapping Zed's row asks for his info by his id 60.
            mDepot.Got("32:7 PROTO_CLIENT_CHALLENGE.TCM_QUERY_PLAYER_INFO {\"PlayerID\":\"60\"}");
            mDepot.Server("TSM_PLAYER_INFO {\"Tanks\":[{\"Id\":22003,\"Star\":3}]}", () => mDepot.Active("Challenge/mPlayerInfoTankPanel/Item0"));
            // The first tank of the reply is listed by its name.
            Assert.Equal("虎式", mDepot.Text("Challenge/mPlayerInfoTankPanel/Item0/NameLabel"));
            mDepot.Server("PROTO_CLIENT_CHALLENGE.TSM_CONFIG {\"Awards\":[{\"BeginIndx\":2,\"EndIndx\":10,\"Items\":[{\"Id\":1001,\"Count\":3}]}]}",
                () => mDepot.Active("Challenge/mAwardGrid/Item0"));
            // BeginIndx 2 and EndIndx 10 give the range 2-10.
            Assert.Equal("第2-10名", mDepot.Text("Challenge/mAwardGrid/Item0/Rank"));
            // a reward's icon shows the item's detail
            mDepot.Run("tap Challenge/mAwardGrid/Item0/Award1");
            // Tapping the reward's icon shows the item's detail text.
            Assert.Equal("战斗中恢复生命值", mDepot.Text("Challenge/AwardDetail/DDetail"));
        }

        [Fact]
        public void LeagueTeamPageShowsTheRewardTiersAndATeamsDetail()
        {
            mDepot = new CorpsDepot();
            string tab = CorpsDepot.LEAGUE + "/RealPanel/ButtonObject/LeagueTeam", p = CorpsDepot.LEAGUE_TEAM + "/TeamPanel/", d = CorpsDepot.LEAGUE_TEAM + "/TeamMemberInfoPanel";
            // Lobby, league and league team lines go in this order, as LeagueTeamPage requires.
            mDepot.Run(string.Join("\n", Lobby.Scene()) + "\n" + CorpsDepot.MY_LEAGUE + "\n" + string.Join("\n", CorpsDepot.LeagueTeamPage()));
            // Config and WOLVES arrive first, so the page knows the player's own team.
            mDepot.Server(CorpsDepot.CONFIG, () => TeamPanelTotalController.sConfig != null);
            mDepot.Server(CorpsDepot.WOLVES, () => TeamPanelController.sData != null);
            // the league opened, the tab asks for the ranking; a row tapped before it came holds no team and asks nothing
            mDepot.Run("tap \"" + Lobby.P + "/TopRightAnchor/RightOffset/TeamLeagueBtn\"\ntap \"" + tab + "\"\ntap \"" + p + "RankingPanel/UIGril/1\"");
            // The tab's ranking request goes out; only its command number is checked.
            mDepot.Got("68:5");
            mDepot.Server("TSM_CORPS_RANKING_INFO:1 {\"corps\":[{\"id\":\"c9\",\"name\":\"Bears\",\"rank\":1},{\"id\":\"c1\",\"name\":\"Wolves\",\"rank\":2},{\"id\":\"c5\",\"name\":\"Foxes\",\"rank\":3}]}",
                () => mDepot.Text(p + "RankingPanel/UIGril/0/m_TeamName") == "Bears");
            // Three teams fill rows 0 to 2, and row 3 stays hidden.
            Assert.Equal("Foxes", mDepot.Text(p + "RankingPanel/UIGril/2/m_TeamName"));
            Assert.False(mDepot.Active(p + "RankingPanel/UIGril/3"));
            // The wait is on the client's next request, sent after this last-week reply.
            mDepot.Server("TSM_CORPS_RANKING_INFO_LW {\"gift_state\":0}", () => mDepot.Scene.Received("depot", "68:16"));
            // this season's reward tiers; the one without a place (-1) has no row
            mDepot.Server("TSM_CORPS_RANKING_CORPS_GIFT_LIST {\"item_list\":[{\"rank\":1,\"item\":[{\"id\":3001,\"number\":5},{\"id\":2002,\"number\":2}]},"
                + "{\"rank\":-1,\"item\":[{\"id\":1001,\"number\":1}]},{\"rank\":2,\"item\":[{\"id\":3001,\"number\":3}]}]}", () => mDepot.Active(p + "NormalPanel/JiangLi/UIGril"));
            // Each child of the grid is one reward tier row.
            Transform tiers = EngineHost.FindPath(p + "NormalPanel/JiangLi/UIGril").transform;
            // Empty labels are dropped before joining: rank 1 with two items gives "No.1 x5 x2",
            // the rank -1 tier has no row, and rank 2 gives "No.2 x3".
            Assert.Equal(new[] { "No.1 x5 x2", "No.2 x3" }, tiers.Cast<Transform>().Select(t => string.Join(" ", t.GetComponentsInChildren<UILabel>().Select(l => l.text).Where(l => l != ""))));
            // No detail request yet, so the row tapped before the ranking arrived sent nothing.
            Assert.False(mDepot.Scene.Received("depot", "68:7"));

            // Bears' row: the team's detail; Update asks again, Close brings the ranking back
            mDepot.Run("tap \"" + p + "RankingPanel/UIGril/0\"");
            // Bears' row asks for team c9's detail.
            mDepot.Got("68:7 PROTO_CORPS_LEAGUE.TCM_CORPS_GET_INFO_BY_ID {\"id\":\"c9\"}");
            mDepot.Server("TSM_CORPS_INFO_BY_ID {\"id\":\"c9\",\"name\":\"Bears\",\"rank\":1,\"total_point\":1500,\"players\":[{\"name\":\"Max\",\"level\":5,\"point\":800,"
                + "\"league_state\":4,\"stage\":14,\"stage_order\":3}]}", () => mDepot.Active(d));
            // Max's row in the detail is named 10000; his name, league level and rank labels are
            // joined with spaces.
            Assert.Equal("Max 2级银杯 第3名", string.Join(" ", new[] { "m_PlayerName", "m_LeagueLevelLabel", "m_LeagueRankLabel" }.Select(l => mDepot.Text(d + "/TeamRankingPanel/UIGrid/10000/" + l))));
            // The ranking page is hidden while the detail is shown.
            Assert.False(mDepot.Active(p));
            mDepot.Run("tap \"" + d + "/UpdateBtn\"\ntap \"" + d + "/Close\"");
            // Two detail requests now: the row tap and UpdateBtn.
            mDepot.WaitFor(() => mDepot.Scene.Count("depot", "68:7 ") == 2);
            Assert.False(mDepot.Active(d));
            // Close hides the detail and shows the ranking rows again.
            Assert.True(mDepot.Active(p + "RankingPanel/UIGril/0"));
        }

        [Fact]
        public void LeagueTeamRankingMyLeagueAndTopPlayers()
        {
            mDepot = new CorpsDepot();
            mDepot.Server(CorpsDepot.CONFIG, () => TeamPanelTotalController.sConfig != null);
            mDepot.Run(string.Join("\n", Lobby.Scene()) + "\n" + CorpsDepot.MY_LEAGUE + "\nframes 2\ntap " + Lobby.P + "/TopRightAnchor/RightOffset/TeamLeagueBtn");
            // my league: the league opened on it asks for its data; the server's answers fill it
            mDepot.Got("68:11");
            // The wait condition is always true, so this line only sends; the next message's wait
            // covers both.
            mDepot.Server("TSM_CORPS_MEMBER_RANKING_INFO:0 {\"count\":120,\"league_count\":5,\"stage\":14,\"point_floor\":400,\"point_ceil\":600,"
                + "\"players\":[{\"id\":\"70\",\"name\":\"Ace\",\"rank\":1,\"point\":990}]}", () => true);
            mDepot.Server("TSM_CORPS_RANKING_MEMBER_INFO_LW {\"gift_state\":0,\"rank\":5,\"stage\":15}",
                () => mDepot.Active("UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/MyLeaguePanel/RankingPanel/UIGril/LeagueRankingItem0"));
            // The point range comes from point_floor 400 and point_ceil 600.
            Assert.Equal("2级银杯联赛 400-600", mDepot.Text("UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/MyLeaguePanel/WoDeJiFenPanel/LianSai/Label"));
            mDepot.Run("tap UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/MyLeaguePanel/RankingPanel/UIGril/LeagueRankingItem0");
            // Tapping Ace's row asks for his profile by his id 70.
            mDepot.Got("63:8 PROTO_FRIEND.TCM_FRIEND_DETAIL {\"szID\":\"70\"}");

            // the top-20 players and one player's profile
            mDepot.Run("tap UI Root (2D)/Camera/TeamWarPanel/RealPanel/ButtonObject/SeniorPlayersPanel");
            // The top players tab asks for its list.
            mDepot.Got("68:15");
            mDepot.Server("TSM_CORPS_RANKING_MEMBER_TOP20 {\"member\":[{\"id\":\"70\",\"name\":\"Ace\",\"rank\":1,\"point\":990},{\"id\":\"71\",\"name\":\"Bea\",\"rank\":2}]}",
                () => mDepot.Active("UI Root (2D)/Camera/TeamWarPanel/RealPanel/SeniorPlayersPanel/SeniorPlayersInfoPanel/UIGril/JiangBeiPanelItem_1"));
            mDepot.Run("tap UI Root (2D)/Camera/TeamWarPanel/RealPanel/SeniorPlayersPanel/SeniorPlayersInfoPanel/UIGril/JiangBeiPanelItem_1");
            // Tapping Bea's row asks for her profile by her id 71.
            mDepot.Got("63:8 PROTO_FRIEND.TCM_FRIEND_DETAIL {\"szID\":\"71\"}");
            // The reply opens the role panel inside the top players page with her name.
            mDepot.Server("TSM_FRIEND_DETAIL {\"szID\":\"71\",\"szName\":\"Bea\",\"unLevel\":3}",
                () => mDepot.Active(CorpsDepot.LEAGUE + "/RealPanel/SeniorPlayersPanel/RoleInfoPanel") && mDepot.Text(CorpsDepot.LEAGUE + "/RealPanel/SeniorPlayersPanel/RoleInfoPanel/MingChengObject/MingChengLable") == "Bea");
        }

        [Fact]
        public void PvpRankingAndARankLookedUpByName()
        {
            mDepot = new CorpsDepot();
            mDepot.Run(string.Join("\n", Scenes.Lines("pvpranking")));
            // Loading the PvP ranking scene sends its request at once.
            mDepot.Got("73:3");
            mDepot.Server("TSM_RANK_BATTLE_POINT_RESULT {\"rows\":[{\"id\":\"80\",\"name\":\"Gus\",\"index\":1,\"point\":3100},{\"id\":\"81\",\"name\":\"Hal\",\"index\":4,\"point\":1900}]}",
                () => mDepot.Active("Rank/mRankGrid/Item1"));
            // Hal's name is shown with a colour prefix.
            Assert.Equal("[C1C1C1]Hal[-]", mDepot.Text("Rank/mRankGrid/Item1/Name"));
            mDepot.Server("TSM_RANK_BATTLE_POINT_GIFT {\"gifts\":[{\"rank\":3,\"items\":[{\"id\":2001,\"number\":5}]},{\"rank\":10,\"items\":[{\"id\":1001,\"number\":3}]}]}",
                () => mDepot.Active("Rank/mAwardGrid/Item1"));
            // The second tier starts one after the previous tier's rank: 3 + 1 = 4, up to its own
            // rank 10.
            Assert.Equal("[C1C1C1]第4-10名[-]", mDepot.Text("Rank/mAwardGrid/Item1/Rank"));

            // The ranking scene is loaded, then its second tab, the typed name and the find
            // button, all in one script.
            mDepot.Run(string.Join("\n", Scenes.Lines("ranking")) + "\ntap Ranking/Tab2\ntype Ranking/Find/Input Hal\ntap Ranking/Find");
            mDepot.Got("47:2 PROTO_RANKING.TCM_RANK_ASK_OTHER {\"Name\":\"Hal\",\"RankingType\":1}");
            // The result line joins the reply's Name, Index and Value.
            mDepot.Server("TSM_RANK_RESULT {\"Name\":\"Hal\",\"Index\":4,\"Value\":1900}", () => mDepot.Text("Ranking/mResult") == "Hal 第4名 1900");
        }
    }
}
