using System.Collections.Generic;
using System.Linq;
using JoyStick;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The screens of the gamepad build's second half as a run builds them beside the depot's main
    /// screen (PadDepot): each screen's file under example/scenes and its pad panels' file (pad-*.txt),
    /// where the panels look for their widgets.
    /// </summary>
    internal static class PadScreens
    {
        public const string C = "UI Root (2D)/Camera";
        public const string Mail = C + "/MessageUINew/CenterAnchor";
        public const string MailList = Mail + "/Center/Content/ContentBasePanel";

        /// <summary>
        /// The mailbox (mail.txt: NewMessage on MessageUINew, its content CenterAnchor, opened by the main screen's Message button) with its
        /// pad panel (pad-mail.txt: JoyStick.Depot.Message on the content).
        /// </summary>
        public static string[] Mailbox()
        {
            return Scenes.Lines("mail").Concat(Scenes.Lines("pad-mail")).ToArray();
        }

        public const string Crew = C + "/MemberUI";

        /// <summary>
        /// The older crew screen (crewold.txt: OnMemberUpdate on MemberUI, opened by the main screen's OldBtn; its level-up's
        /// MemberLevelUpPanel) with its pad panels (pad-crew.txt: MembersUIPanel on MemberUI over the list Center/MemberList, the detail
        /// Center/MemberDetail (LevelUp, UnWear, wear: OnClickMemberWear), the recruit panel ZhaoMu (MemberZhaoMuPanel, the buttons under
        /// Content with OnClickZhaoMu, Close), the level-up panel LevelUp with its confirms SelectPanel (MemberSelectPanel: Cancel, Select)
        /// and ConfirmPanel (MemberPanel: Cancel, Sure, opened by LevelUpdate), and the close buttons (OnCloseRotateControl, the pads' B).
        /// </summary>
        public static string[] CrewScreen()
        {
            return Scenes.Lines("crewold").Concat(Scenes.Lines("pad-crew")).ToArray();
        }

        public const string Social = C + "/SocialPanel", Team = Social + "/TeamPanel", Sure = Team + "/mSurePanel", Friends = Social + "/CenterAnchor/All";
        public const string Fun = PadDepot.P + "/BottomRightAnchor/RightObject/FunPopPanel/FunPop";

        /// <summary>
        /// The social screen (social.txt: SocialPanel, opened by the function bar's first button, OnClickSocial, and closed by
        /// CenterAnchor/All/CloseButton, back to the main screen; its squad page TeamPanel) with its pad panels (pad-social.txt: the
        /// tab host SocialPanel with two OnClickSocialLeft tabs; on the squad page TeamNoramlPanel over the members MemberPanel, Input
        /// and SendButton, the member menu ListMenu with TemaMenuPanel, the squad's menu Menu with TemaMenuPanel2, the confirm box
        /// mSurePanel with SurePanel; the batch invite AddPanel with TeamAddPanel; the friend page's menu with FriendMenuPanel).
        /// </summary>
        public static string[] SocialScreen()
        {
            return Scenes.Lines("social").Concat(Scenes.Lines("pad-social")).ToArray();
        }

        public const string ChatPanel = C + "/ChatPanel", ChatAll = ChatPanel + "/CenterAnchor/all", ChatList = ChatAll + "/Center/Chat/MsgContentPanel/Base";

        /// <summary>
        /// The chat (chat.txt) with its pad panels (pad-chat.txt: the main screen's MsgPopButton opening it, GhatPanel on its content
        /// CenterAnchor and UpPanle on the popup over a name, whose OnClickOtherPos the popup's pad closes it with).
        /// </summary>
        public static string[] ChatScreen()
        {
            return Scenes.Lines("chat").Concat(Scenes.Lines("pad-chat")).ToArray();
        }

        /// <summary>What the screens' plain text tips (1002/211) said.</summary>
        public class Tips : IUIUpdate
        {
            public readonly List<string> Said = new List<string>();

            public Tips()
            {
                GameManager.RegisterUIUpdateObserver(this);
            }

            public void UpdateUI(MessageObject Msg)
            {
                if (Msg.mType == 1002 && Msg.mCmd == 211)
                {
                    Said.Add(Msg.mObj.ToString());
                }
            }
        }

        public const string Lobby = C + "/TeamUI", Room = Lobby + "/RealPanel";

        /// <summary>
        /// The team lobby of example/scenes/teamlobby.txt (TeamUIPanel on TeamUI, its room RealPanel with the pad panel ZuDuiPanel:
        /// the seven seats SubPanel/Slot0..6 with their kick buttons, the mode buttons, leave, chat input, the start, ready
        /// and cancel-ready buttons (Team/StartGame, StartPre, CancelP: a member's room shows ready), the tank list, the invite panel,
        /// the close button OnClickCloseTeam), the invitation tip FriendTip (InviteTipPanel: Yes, No) and the leave tip QuitTip
        /// (ExitTipPanel: Yes, No), the main screen's create-team and view-team buttons.
        /// </summary>
        public static string[] TeamLobby()
        {
            return Scenes.Lines("teamlobby");
        }

        /// <summary>The custom team's members as the room server lists them: the leader Max (77) and Tom (42), each with a tank model.</summary>
        public static string Members(int maxTank, int tomTank)
        {
            return "server depot PROTO_CUSTOMTEAM.TSM_MENBER_INFO {\"MenberList\":[{\"Pos\":0,\"PlayerID\":\"77\",\"PlayerName\":\"Max\",\"Captain\":1,\"Ready\":1,\"Tank\":"
                + maxTank + "},{\"Pos\":1,\"PlayerID\":\"42\",\"PlayerName\":\"Tom\",\"Ready\":0,\"Tank\":" + tomTank + "}]}";
        }

        public const string League = C + "/TeamWarPanel/RealPanel", Mine = League + "/MyLeague";

        /// <summary>
        /// The league (league.txt: LeagueUIPanel on TeamWarPanel, its RealPanel opened by the main screen's TeamLeagueBtn; my league
        /// MyLeague with MyLeagueUIPanel; the top players' LeagueRefresh; leagueteam.txt: the team page) with its pad panels (pad-league.txt:
        /// TeamWarPanel on RealPanel, the four tabs under ButtonObject; the overview's MyLeague and its rank info Infomation, opened and
        /// closed by OnClickInfomation; the ranking's MyLeaguePanel, its player card's MyLeagueRoleInfo, the player popup's SeePlayerInfo;
        /// my own ranking's MyRanking, NoMyLeague; the team page's TeamPanel, MyTeamRanking, NoTeam, TeamMemberInfo; SeniorPlayers).
        /// </summary>
        public static string[] LeagueScreen()
        {
            return new[] { "league", "leagueteam", "pad-league" }.SelectMany(Scenes.Lines).ToArray();
        }

        /// <summary>The player's record GamerInfoPanel (main.txt, with its rename button and panel ChangeNamePanel; its other buttons and the pads' RoleInfo and ChangeName: pad-depot.txt).</summary>
        public const string Gamer = C + "/GamerInfoPanel", Rename = C + "/ChangeNamePanel";

        /// <summary>The depot's main screen with these SCREENS, the pad on; the statics they keep reset.</summary>
        public static Pad Enter(params string[][] screens)
        {
            PanelUIController.OnDestroy();
            Leave(null);
            TeamUIPanel.s_NeedOpen = false;
            TeamUIPanel.s_InviteList.Clear();
            TeamUIPanel.s_HasShowInvite = false;
            TeamUIPanel.s_MyTank = null;
            TeamUIPanel.s_LeaderTank = null;
            TeamUIPanel.s_isTeamLeader = false;
            TeamUIPanel.s_TeamChatIndex = 0;
            JoyStick.Depot.TeamWarPanel.jsTableIndex = 0;
            JoyStick.Depot.League.MyLeaguePanel.mMyLeaguePanel = null;
            JoyStick.Depot.League.SeePlayerInfo.mSeePlayerInfoControl = false;
            GameManager.sDisplayShare = false;
            // a player without tasks: the task panel does not open over the main screen by itself
            TankNetDataHolder.sTaskType = null;
            TankNetDataHolder.sTaskCornertipsCount = 0;
            Pad pad = new Pad();
            pad.EnterDepot(PadDepot.Scene().Concat(screens.SelectMany(s => s)).ToArray());
            return pad;
        }

        /// <summary>The player leaves: the team room, the squad (a detail asked from its menu), the mail, the crew and the friends the screens got are not the next player's.</summary>
        public static void Leave(Pad pad)
        {
            if (pad != null)
            {
                pad.Dispose();
            }
            TankNetDataHolder.s_InATeam = false;
            FightTeamManager.IsFromFigthTeamOpen = false;
            TeamPanelController.Clear();
            TeamPanelTotalController.sConfig = null;
            TankNetDataHolder.sOfflineMsg.Clear();
            TankNetDataHolder.sCurOfflineMsgTotalCount = 0;
            TankNetDataHolder.sMessageCornertipsCount = 0;
            MembersDataPool.Destroy();
            TankNetDataHolder.sMemberItems = null;
            OnMemberUpdate.s_ZhaoMuIndex = 0;
            TankNetDataHolder.sFriendsList = new List<PROTO_FRIEND.TCltFriendInfo>();
            ChatMSGData.SafeFree();
            AddPanelController.sAddPanelOpen = false;
            SurePanelController.sSurePanelOpen = false;
        }

        /// <summary>
        /// Tom's squad with Ann (43) in it, the social screen opened on its squad page (Y, A) and
        /// the pad down to Ann; returns her row.
        /// </summary>
        public static string ToAnn(Pad pad)
        {
            pad.Run("server depot TSM_CORPS_UPDATE_CONFIG {\"limit_count\":3,\"limit_gold\":1000,\"limit_level\":5,\"limit_number\":20}",
                "server depot TSM_CORPS_UPDATE_ALL {\"id\":\"c1\",\"name\":\"Wolves\",\"number\":2,\"players\":[{\"id\":\"42\",\"name\":\"Tom\",\"corps_level\":1,\"level\":3},"
                + "{\"id\":\"43\",\"name\":\"Ann\",\"corps_level\":2,\"level\":4}]}");
            pad.Scene.WaitFor(() => TeamPanelController.sData != null);
            pad.Keys(Pad.Y, Pad.A);
            string members = Team + "/MemberPanel";
            string ann = members + "/" + EngineHost.FindPath(members).GetComponentsInChildren<SocialFriendItem>().Single(i => i.GetName() == "Ann").name;
            Reach(pad, ann, Pad.Down);
            return ann;
        }

        /// <summary>The older crew screen opened by the main screen's OldBtn (a finger: no pad panel reaches it), the pad on its list's first row.</summary>
        public static void ToCrew(Pad pad)
        {
            pad.Scene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            pad.Run("tap \"" + CrewScene.OldBtn + "\"", "frames 1");
            pad.Scene.WaitFor(() => Pad.Focused(Crew + "/Center/MemberList/0/BG"));
        }

        /// <summary>The room server's recruit prices and both free counts (normal: FREE), which open the older screen's recruit panel.</summary>
        public static string[] Recruits(string free)
        {
            return new[] { "server depot TSM_MEMBER_RECRUIT_EXPENSE {\"Expense_0\":100,\"Expense_1\":280,\"Expense_2\":2520}",
                "server depot TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":0," + free + "}", "server depot TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":1,\"UsedCount\":1,\"MaxCount\":1}" };
        }

        /// <summary>
        /// Presses MOVE until the widget at PATH has the pad's focus: the main screen's rows hold
        /// the buttons the player's data shows.
        /// </summary>
        public static void Reach(Pad pad, string path, string move)
        {
            for (int i = 0; i < 12 && !Pad.Focused(path); i++)
            {
                pad.Keys(move);
            }
            Assert.True(Pad.Focused(path));
        }

        /// <summary>Tom in the gamepad build's battle (its scene holds a hub too, the touch stick takes itself away), spawned; or (report) back in its depot with the battle report panel.</summary>
        public static void Battle(System.Action<BattleScene> play, bool report = false)
        {
            JSHub.sEnableJs = true;
            BattleScene battle = null;
            try
            {
                battle = new BattleScene(report: report);
                if (!report)
                {
                    battle.Run("add Pad JoyStick.JSHub");
                    battle.Spawn();
                }
                play(battle);
            }
            finally
            {
                JSHub.sEnableJs = false;
                JSHub.sInArean = false;
                if (battle != null)
                {
                    battle.Dispose();
                }
            }
        }

        public static bool Shown(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            return (object)go != null && go.activeInHierarchy;
        }
    }

    public class PadScreensTests : System.IDisposable
    {
        private Pad mPad;

        public void Dispose()
        {
            PadScreens.Leave(mPad);
        }

        private bool Got(string text)
        {
            return mPad.Scene.Received("depot", text);
        }

        [Fact]
        public void TheMailboxIsReadAndItsAttachmentsClaimedWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.Mailbox());
            mPad.Run("server depot TSM_MSGLIST {\"msgs\":[{\"id\":\"m1\",\"title\":\"Welcome\",\"items\":[{\"id\":1001,\"count\":2,\"position\":0},{\"id\":2001,\"count\":1,\"position\":1}]},"
                + "{\"id\":\"m2\",\"title\":\"Notice\",\"isopen\":true}]}");
            mPad.Scene.WaitFor(() => TankNetDataHolder.sOfflineMsg.Count == 2);
            // the top bar's mail button opens the mailbox on its first mail
            PadScreens.Reach(mPad, PadDepot.At(PadDepot.TopRight) + "/Message", Pad.Right);
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Depot.Message>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.MailList + "/MsgItem0"));
            mPad.Keys(Pad.Down);
            Assert.True(Pad.Focused(PadScreens.MailList + "/MsgItem1"));

            // the first mail opened: its attachments, then its button, claim them
            mPad.Keys(Pad.Up, Pad.A);
            string tween = PadScreens.MailList + "/MsgItem0/Tween";
            Assert.True(PadScreens.Shown(tween));
            Assert.True(Pad.Focused(tween + "/DaojuItemBasePanle/DaojuItem0"));
            mPad.Keys(Pad.Right, Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_GETITEM {\"msgid\":\"m1\",\"position\":1}"));

            // B closes the mail, then the mailbox: the main screen has the pad again
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(tween));
            Assert.True(Pad.Focused(PadScreens.MailList + "/MsgItem0"));
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Mail));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void TheCrewIsBrowsedAndAMemberLevelledUpWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.CrewScreen());
            mPad.Run(CrewScene.Roster(CrewScene.M("m1", 101, true), CrewScene.M("m2", 102, false, 2), CrewScene.M("m3", 103)));
            mPad.Scene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            // the main screen's OldBtn (a finger: no pad panel reaches it) opens the older crew screen, which takes the pad
            mPad.Run("tap \"" + CrewScene.OldBtn + "\"", "frames 1");
            Assert.IsType<JoyStick.Function.MembersUIPanel>(Pad.Top);
            string list = PadScreens.Crew + "/Center/MemberList", up = PadScreens.Crew + "/LevelUp";
            mPad.Scene.WaitFor(() => Pad.Focused(list + "/0/BG"));
            mPad.Keys(Pad.Down, Pad.Down);
            Assert.True(Pad.Focused(list + "/201970001"));

            // A shows the member and goes to its buttons; the first, level-up, opens its panel on the level-up button
            mPad.Keys(Pad.A);
            Assert.Equal("古德里安(2级)", mPad.Scene.Text(PadScreens.Crew + "/Center/MemberDetail/Name"));
            Assert.True(Pad.Focused(PadScreens.Crew + "/Center/MemberDetail/LevelUp"));
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Function.MemberLevelUpPanel>(Pad.Top);
            Assert.True(Pad.Focused(up + "/LevelUpdate"));

            // up to the list, A enters it: the team's member asks first, Select picks it
            mPad.Keys(Pad.Up, Pad.Up, Pad.A);
            Assert.True(Pad.Focused(up + "/UpdateMemberList/Table/100000000"));
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Function.MemberSelectPanel>(Pad.Top);
            mPad.Keys(Pad.Right, Pad.A);
            Assert.True(EngineHost.FindPath(up + "/UpdateMemberList/Table/100000000").GetComponent<TankUpdateMember>().GetSelected());

            // B leaves the list, down to the level-up button, Sure sends it
            mPad.Keys(Pad.B, Pad.Down, Pad.Down, Pad.A);
            Assert.IsType<JoyStick.Function.MemberPanel>(Pad.Top);
            mPad.Keys(Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_MEMBER_LEVELUP {\"Id0\":\"m2\",\"Id1\":[\"m1\"]}"));

            // B closes the level-up panel, B the crew screen
            mPad.Keys(Pad.B, Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Crew));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.Top) + "/Function"));
        }

        [Fact]
        public void AMemberIsWornAndUnwornAndOneRecruitedWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.CrewScreen());
            mPad.Run(CrewScene.Roster(CrewScene.M("m1", 101, true), CrewScene.M("m2", 102, false, 2)));
            PadScreens.ToCrew(mPad);
            string detail = PadScreens.Crew + "/Center/MemberDetail";
            // m2, not in the team: its detail's second button is wear
            mPad.Keys(Pad.Down, Pad.Down, Pad.A, Pad.Right);
            Assert.True(Pad.Focused(detail + "/wear"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_MEMBER_SELECT {\"Id\":\"m2\",\"Select\":true}"));
            mPad.Run("server depot TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m2\",\"Select\":true}");
            mPad.Scene.WaitFor(() => PadScreens.Shown(detail + "/UnWear"));
            PadScreens.Reach(mPad, detail + "/UnWear", Pad.Right);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_MEMBER_SELECT {\"Id\":\"m2\",\"Select\":false}"));

            // the prices and free counts open the recruit panel on its first button: a free recruit
            mPad.Run(PadScreens.Recruits("\"UsedCount\":1,\"MaxCount\":5"));
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.MemberZhaoMuPanel);
            Assert.True(Pad.Focused(PadScreens.Crew + "/ZhaoMu/Content/ZhaoMu1/ZhaoMuB1"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":0}"));
        }

        [Fact]
        public void TheRecruitResultGoesBackToTheRecruitScreenWithThePad()
        {
            mPad = PadScreens.Enter(CrewScene.MainUI(), CrewScene.Recruit());
            mPad.Run(CrewScene.Roster(CrewScene.M("m1", 101, true)), "frames 3", "tap " + CrewScene.Bar, "tap " + CrewScene.Main + "/Add",
                "server depot TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":0,\"UsedCount\":1,\"MaxCount\":5}");
            mPad.Scene.Expect(CrewScene.ZhaoMu(1) + "/mFreeCountGroup/Label", "4/5");
            mPad.Run("tap " + CrewScene.ZhaoMu(1) + "/Buy");
            mPad.Scene.WaitFor(() => Got("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":0}"));
            mPad.Run("server depot TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("n1", 103) + "]}", "server depot TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":0,\"Id\":[\"n1\"]}");
            // the result takes the pad on its Back; X is no key of the result's, A goes back to the recruit screen
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.MemberResultPanel2);
            Assert.True(Pad.Focused(CrewScene.ResultAt + "/mCenterNoBestOne/Back"));
            mPad.Keys(Pad.X);
            Assert.True(PadScreens.Shown(CrewScene.ResultAt + "/mCenterNoBestOne"));
            mPad.Keys(Pad.A);
            Assert.False(PadScreens.Shown(CrewScene.ResultAt + "/mCenterNoBestOne"));
            Assert.True(PadScreens.Shown(CrewScene.RecruitAt));
            Assert.IsNotType<JoyStick.Function.MemberResultPanel2>(Pad.Top);
        }

        [Fact]
        public void TheSquadMembersMenuShowsAMemberAndAddsHimAsAFriendWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.SocialScreen());
            string menu = PadScreens.Team + "/ListMenu";
            PadScreens.ToAnn(mPad);
            // Ann's menu: her detail, then add her as a friend (the menu closes)
            mPad.Keys(Pad.A);
            PadScreens.Reach(mPad, menu + "/Detailed", Pad.Down);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_FRIEND_DETAIL {\"szID\":\"43\"}"));
            PadScreens.Reach(mPad, menu + "/Firend", Pad.Down);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_FRIEND_APPEND {\"eType\":2,\"szID\":\"43\"}"));
            Assert.False(PadScreens.Shown(menu));
        }

        [Fact]
        public void TheSquadPageOfTheSocialScreenIsWorkedWithThePadAndItsChatSent()
        {
            mPad = PadScreens.Enter(PadScreens.SocialScreen());
            PadScreens.Tips tips = new PadScreens.Tips();
            mPad.Run("server depot TSM_CORPS_UPDATE_CONFIG {\"limit_count\":3,\"limit_gold\":1000,\"limit_level\":5,\"limit_number\":20}",
                "server depot TSM_CORPS_UPDATE_ALL {\"id\":\"c1\",\"name\":\"Wolves\",\"number\":2,\"players\":[{\"id\":\"42\",\"name\":\"Tom\",\"corps_level\":1,\"player_state\":1,\"level\":3},"
                + "{\"id\":\"43\",\"name\":\"Ann\",\"corps_level\":2,\"level\":4}]}");
            mPad.Scene.WaitFor(() => TeamPanelController.sData != null);
            // Y opens the function bar, its first button the social screen on the squad's first member
            mPad.Keys(Pad.Y, Pad.A);
            Assert.IsType<JoyStick.Function.SocialPanel>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.Team + "/MemberPanel/Item0"));
            mPad.Keys(Pad.Down);
            Assert.True(Pad.Focused(PadScreens.Team + "/MemberPanel/Item3"));

            // A opens the member's menu on its first entry; B closes it
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Function.TemaMenuPanel>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.Team + "/ListMenu/Chat"));
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Team + "/ListMenu"));

            // right to the input, right to the send button: nothing typed is refused
            mPad.Keys(Pad.Right, Pad.Right, Pad.A);
            Assert.Equal(new[] { "不能发送空内容" }, tips.Said);
            mPad.Keys(Pad.Left, Pad.A);
            mPad.Run("type \"" + PadScreens.Team + "/Input\" gg all");
            mPad.Keys(Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_CORPS_CHAT {\"chatText\":\"gg all\"}"));

            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Social));
            Assert.IsType<JoyStick.Function.JFunUI>(Pad.Top);
        }

        [Fact]
        public void TheChatIsWorkedWithThePadANameAddedAsAFriendAndBClosesIt()
        {
            mPad = PadScreens.Enter(PadScreens.ChatScreen());
            mPad.Run("server depot TSM_CHAT {\"Id\":\"7\",\"Name\":\"Bob\",\"Text\":\"hi\",\"Type\":0}", "server depot TSM_CHAT {\"Id\":\"8\",\"Name\":\"Eve\",\"Text\":\"up?\",\"Type\":0}");
            mPad.Scene.WaitFor(() => ChatMSGData.m_ChatAllMsgList.Count == 2);
            // the bottom row's chat button opens the chat on its input; A selects it, a line typed, down to send, A
            PadScreens.Reach(mPad, PadDepot.At(PadDepot.P) + "/LeftBottomAnchor/LeftBottomOffset/MsgPopButton", Pad.Up);
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Depot.GhatPanel>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.ChatAll + "/Bottom/Input"));
            mPad.Keys(Pad.A);
            mPad.Run("type \"" + PadScreens.ChatAll + "/Bottom/Input\" see you at 8");
            mPad.Keys(Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_CHAT_PUBLIC {\"Text\":\"see you at 8\"}"));

            // X does nothing here; right goes to the names, on the newest: Eve's popup, its second button adds her
            mPad.Keys(Pad.X, Pad.Right);
            Assert.True(Pad.Focused(PadScreens.ChatList + "/Content1/TextCollider10001"));
            mPad.Keys(Pad.A, Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_FRIEND_APPEND {\"eType\":2,\"szID\":\"8\"}"));
            Assert.False(PadScreens.Shown(PadScreens.ChatAll + "/Center/UpPanle"));

            // B is the close button: the main screen has the pad again
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.ChatPanel));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void TheSquadsMenuInvitesATickedFriendAndDissolvesAndTheFriendMenuWorksWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.SocialScreen());
            PadScreens.Tips tips = new PadScreens.Tips();
            mPad.Run("server depot TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"8\",\"szName\":\"Eve\",\"eType\":2,\"bOnline\":true},{\"szID\":\"9\",\"szName\":\"Max\",\"eType\":2,\"bOnline\":true}]}");
            PadScreens.ToAnn(mPad);
            // right to the input, up to the menu button: the squad's menu, down to AddMember: the list on Eve
            mPad.Keys(Pad.Right, Pad.Up, Pad.A);
            Assert.IsType<JoyStick.Function.TemaMenuPanel2>(Pad.Top);
            PadScreens.Reach(mPad, PadScreens.Team + "/Menu/AddMember", Pad.Down);
            mPad.Keys(Pad.A);
            string rows = PadScreens.Social + "/AddPanel/MemberPanel/";
            Assert.True(Pad.Focused(rows + "Item0"));
            // nothing ticked, the confirm refuses; A ticks Max
            mPad.Keys(Pad.Up, Pad.A);
            Assert.Equal(new[] { "请勾选将要邀请的玩家" }, tips.Said);
            mPad.Keys(Pad.Up, Pad.A, Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_CORPS_COMMOND_MEMBER_ADD {\"id\":\"9\"}"));
            Assert.False(PadScreens.Shown(PadScreens.Social + "/AddPanel"));

            // the squad page has the pad back on its menu button: the menu's dissolve asks, A confirms
            mPad.Keys(Pad.A, Pad.Up, Pad.A);
            Assert.IsType<JoyStick.Function.SurePanel>(Pad.Top);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("[depot] 67:1"));
            Assert.False(PadScreens.Shown(PadScreens.Sure));

            // the friend page's menu (its rows have no pad panel: a finger opens it on Max): X does nothing, down, A deletes him
            mPad.Run("tap \"" + PadScreens.Social + "/mFriendGrid/friendItem1\"", "tap \"" + PadScreens.Friends + "/MenuButton\"");
            Assert.IsType<JoyStick.Function.FriendMenuPanel>(Pad.Top);
            mPad.Keys(Pad.X, Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_FRIEND_REMOVE {\"szID\":\"9\"}"));
            mPad.Run("tap \"" + PadScreens.Friends + "/MenuButton\"");
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Friends + "/0MenuPanle"));
        }

        [Fact]
        public void AnInvitationIsTakenWithThePadAndTheTeamLobbyReadiedAndLeft()
        {
            mPad = PadScreens.Enter(PadScreens.TeamLobby());
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND {\"whoID\":77,\"whoName\":\"Max\"}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.InviteTipPanel);
            Assert.True(Pad.Focused(PadScreens.Lobby + "/FriendTip/Yes"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ACCEPT_INVITE {\"Tank\":\"t1\",\"whoID\":77}"));

            // the room opens on the mode row; right, right is the ready button
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO {\"mode\":1,\"maxNum\":7}", PadScreens.Members(12005, 12005));
            mPad.Scene.WaitFor(() => TeamUIPanel.s_LeaderTank != null);
            Assert.IsType<JoyStick.Function.ZuDuiPanel>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.Room + "/Team/ModePanel/ModeI1"));
            mPad.Keys(Pad.Right, Pad.Right);
            Assert.True(Pad.Focused(PadScreens.Room + "/Team/StartPre"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "[depot] 64:6"));

            // B asks to leave, A leaves
            mPad.Keys(Pad.B);
            Assert.IsType<JoyStick.Function.ExitTipPanel>(Pad.Top);
            Assert.Equal("确定要退出队伍吗？", mPad.Scene.Text(PadScreens.Lobby + "/QuitTip/m_Tip"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "[depot] 64:5"));
        }

        [Fact]
        public void TheTeamRoomsTankListAndInvitePanelAreWorkedWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.TeamLobby());
            string list = PadScreens.Room + "/SelectPanel/", invite = PadScreens.Room + "/FriendPanel";
            mPad.Run("server depot TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":12005,\"Durable\":90},{\"Id\":\"t3\",\"StdID\":22003,\"Durable\":90}]}",
                "server depot TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\",\"Position\":0}]}", "server depot TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"50\",\"szName\":\"Eve\",\"uLevel\":2,\"bOnline\":true}]}",
                "server depot PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND {\"whoID\":77,\"whoName\":\"Max\"}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.InviteTipPanel);
            mPad.Keys(Pad.A);
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO {\"mode\":1,\"maxNum\":7}", PadScreens.Members(22003, 12005));
            mPad.Scene.WaitFor(() => TeamUIPanel.s_LeaderTank != null);
            // down, right: the room's change-tank button; A opens the list on the first nation, down to its tank
            mPad.Keys(Pad.Down, Pad.Right, Pad.A, Pad.Down);
            Assert.IsType<JoyStick.Function.ChangeTankPanel>(Pad.Top);
            Assert.True(Pad.Focused(list + "TankPanel/20000"));
            // X: the list has no X button; RB: the next nation's tanks (the leader's level: the Tiger)
            mPad.Keys(Pad.X);
            Assert.True(Pad.Focused(list + "TankPanel/20000"));
            mPad.Keys(Pad.RB);
            Assert.Equal(new[] { "虎式" }, EngineHost.FindPath(list + "TankPanel").GetComponentsInChildren<TankSelectItem>().Select(t => t.m_TankName.text));
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(list));
            Assert.IsType<JoyStick.Function.ZuDuiPanel>(Pad.Top);

            // left to the seats, down to the empty third: A opens the invite panel on the friends; A ticks Eve, right, A asks her
            mPad.Keys(Pad.Left, Pad.Down, Pad.A);
            Assert.IsType<JoyStick.Function.FriendYaoQingPanel>(Pad.Top);
            Assert.True(Pad.Focused(invite + "/FriendPanel/10000"));
            mPad.Keys(Pad.A, Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_INVITE_FRIEND {\"friendID\":[\"50\"]}"));
            Assert.False(PadScreens.Shown(invite));
            // again: B closes it, the room's panel is back
            mPad.Keys(Pad.A, Pad.B);
            Assert.False(PadScreens.Shown(invite));
            Assert.True(PadScreens.Shown(PadScreens.Room + "/Team"));
            Assert.IsType<JoyStick.Function.ZuDuiPanel>(Pad.Top);
        }

        [Fact]
        public void TheLeagueIsWorkedWithThePadItsRankInfoOpenedAndAPlayerSeen()
        {
            mPad = PadScreens.Enter(PadScreens.LeagueScreen());
            mPad.Run("server depot TSM_CORPS_UPDATE_CONFIG {\"limit_count\":3,\"limit_gold\":1000,\"limit_level\":5,\"limit_number\":20}");
            mPad.Scene.WaitFor(() => TeamPanelTotalController.sConfig != null);
            // the second row's league button opens the league on its overview
            mPad.Keys(Pad.Down);
            PadScreens.Reach(mPad, PadDepot.At(PadDepot.TopRight) + "/TeamLeagueBtn", Pad.Left);
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Depot.TeamWarPanel>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.League + "/ButtonObject/MyLeagueInfoPanel"));
            string info = PadScreens.Mine + "/MyLeagueInfoPanel/Infomation";
            mPad.Keys(Pad.Right, Pad.A);
            Assert.True(PadScreens.Shown(info));
            Assert.IsType<JoyStick.Depot.League.Infomation>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(info));

            // RB: my league, its ranking from the server; down to the second player, A asks for the player
            mPad.Keys(Pad.RB);
            Assert.True(Pad.Focused(PadScreens.League + "/ButtonObject/MyLeague"));
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "[depot] 68:4"));
            mPad.Run("server depot TSM_CORPS_MEMBER_RANKING_INFO:0 {\"count\":120,\"league_count\":5,\"stage\":14,\"point_floor\":400,\"point_ceil\":600,"
                + "\"players\":[{\"id\":\"70\",\"name\":\"Ace\",\"rank\":1,\"point\":990},{\"id\":\"71\",\"name\":\"Bea\",\"rank\":2,\"point\":870},"
                + "{\"id\":\"72\",\"name\":\"Cid\",\"rank\":3},{\"id\":\"73\",\"name\":\"Dan\",\"rank\":4},{\"id\":\"74\",\"name\":\"Eli\",\"rank\":5}]}",
                "server depot TSM_CORPS_RANKING_MEMBER_INFO_LW {\"gift_state\":0,\"rank\":5,\"stage\":15}");
            string rows = PadScreens.Mine + "/MyLeaguePanel/RankingPanel/UIGril/LeagueRankingItem";
            mPad.Scene.WaitFor(() => Pad.Focused(rows + "0"));
            // five rows fit the list: up to the last leaves its scroll bar at the top
            mPad.Keys(Pad.Up);
            Assert.Equal(0f, EngineHost.FindPath(PadScreens.Mine + "/MyLeaguePanel/Scroll Bar").GetComponent<UIScrollBar>().scrollValue);
            mPad.Keys(Pad.Down, Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_FRIEND_DETAIL {\"szID\":\"71\"}"));
            Assert.True(PadScreens.Shown(PadScreens.League + "/SeePlayerInfoPanel"));

            // B closes the popup; the player's card comes and B closes it, then the league
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.League + "/SeePlayerInfoPanel"));
            mPad.Run("server depot TSM_FRIEND_DETAIL {\"szID\":\"71\",\"szName\":\"Bea\",\"unLevel\":3}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.League.MyLeagueRoleInfo);
            Assert.Equal("Bea", mPad.Scene.Text(PadScreens.Mine + "/MyLeaguePanel/RoleInfoPanel/MingChengObject/MingChengLable"));
            mPad.Keys(Pad.B, Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.League));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void TheLeaguesTeamPageTopPlayersAndOwnRankingAreWorkedWithThePad()
        {
            mPad = PadScreens.Enter(PadScreens.LeagueScreen());
            string team = CorpsDepot.LEAGUE_TEAM + "/TeamPanel/", detail = CorpsDepot.LEAGUE_TEAM + "/TeamMemberInfoPanel";
            mPad.Run("server depot " + CorpsDepot.CONFIG, "server depot " + CorpsDepot.WOLVES);
            mPad.Scene.WaitFor(() => TeamPanelController.sData != null);
            // the league, LB twice: the team page, the pad on its ranking's first team
            mPad.Keys(Pad.Down);
            PadScreens.Reach(mPad, PadDepot.At(PadDepot.TopRight) + "/TeamLeagueBtn", Pad.Left);
            mPad.Keys(Pad.A, Pad.LB, Pad.LB);
            mPad.Run("server depot TSM_CORPS_RANKING_INFO:1 {\"corps\":[{\"id\":\"c9\",\"name\":\"Bears\",\"rank\":1},{\"id\":\"c1\",\"name\":\"Wolves\",\"rank\":2}]}",
                "server depot TSM_CORPS_RANKING_INFO_LW {\"gift_state\":0}");
            // the rows shown before the ranking came had the pad first: it is on Bears once the page, filled, has collected them again
            mPad.Scene.WaitFor(() => Got("[depot] 68:16") && mPad.Scene.Text(team + "RankingPanel/UIGril/0/m_TeamName") == "Bears" && Pad.Focused(team + "RankingPanel/UIGril/0"));
            // A: Bears' detail on its first player; Y: nothing here; B closes it and the ranking has the pad again
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_CORPS_GET_INFO_BY_ID {\"id\":\"c9\"}"));
            mPad.Run("server depot TSM_CORPS_INFO_BY_ID {\"id\":\"c9\",\"name\":\"Bears\",\"players\":[{\"name\":\"Max\",\"level\":5},{\"name\":\"Eve\",\"level\":2}]}");
            mPad.Scene.WaitFor(() => Pad.Focused(detail + "/TeamRankingPanel/UIGrid/10000"));
            // its rows make one layer beside the update button's, also a while later
            mPad.Run("frames 8");
            Assert.Equal(2, EngineHost.FindPath(detail).GetComponent<JoyStick.Depot.League.TeamMemberInfo>().GetAllLayerCount());
            mPad.Keys(Pad.Y, Pad.B);
            Assert.False(PadScreens.Shown(detail));
            mPad.Scene.WaitFor(() => Pad.Focused(team + "RankingPanel/UIGril/0"));
            // left to the buttons: my team's rank, its row, its back button back to the ranking; twice, the page shown again holds its two layers anew
            for (int i = 0; i < 2; i++)
            {
                mPad.Keys(Pad.Left);
                PadScreens.Reach(mPad, team + "RankingBtn", Pad.Down);
                mPad.Keys(Pad.A);
                mPad.Scene.WaitFor(() => Got("[depot] 68:3"));
                mPad.Run("server depot TSM_CORPS_RANKING_INFO:3 {\"corps\":[{\"id\":\"c1\",\"name\":\"Wolves\",\"rank\":2}]}");
                mPad.Scene.WaitFor(() => Pad.Focused(team + "MyRankingPanel/MyTeamItem1001"));
                Assert.Equal(2, EngineHost.FindPath(team + "MyRankingPanel").GetComponent<JoyStick.Depot.League.MyTeamRanking>().GetAllLayerCount());
                mPad.Keys(Pad.Left);
                PadScreens.Reach(mPad, team + "BackBtn", Pad.Down);
                mPad.Keys(Pad.A);
                mPad.Scene.WaitFor(() => Pad.Focused(team + "RankingPanel/UIGril/0"));
            }

            // RB: the top players, whose list comes after the page has opened; down to Bea, A asks for her
            mPad.Keys(Pad.RB);
            mPad.Run("frames 10", "server depot TSM_CORPS_RANKING_MEMBER_TOP20 {\"member\":[{\"id\":\"70\",\"name\":\"Ace\",\"rank\":1},{\"id\":\"71\",\"name\":\"Bea\",\"rank\":2}]}");
            string top = PadScreens.League + "/SeniorPlayersPanel/SeniorPlayersInfoPanel/UIGril/JiangBeiPanelItem_";
            mPad.Scene.WaitFor(() => Pad.Focused(top + "0"));
            mPad.Keys(Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_FRIEND_DETAIL {\"szID\":\"71\"}"));

            // RB, RB: my league; left, down to my ranking: A asks it, A on its first player opens the player's popup
            mPad.Keys(Pad.RB, Pad.RB);
            mPad.Run("server depot TSM_CORPS_MEMBER_RANKING_INFO:0 {\"league_count\":5,\"stage\":14,\"players\":[{\"id\":\"70\",\"name\":\"Ace\",\"rank\":1}]}",
                "server depot TSM_CORPS_RANKING_MEMBER_INFO_LW {\"gift_state\":0}");
            mPad.Scene.WaitFor(() => Pad.Focused(PadScreens.Mine + "/MyLeaguePanel/RankingPanel/UIGril/LeagueRankingItem0"));
            mPad.Keys(Pad.Left);
            PadScreens.Reach(mPad, PadScreens.Mine + "/MyLeaguePanel/WoDePaiHangBtn", Pad.Down);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("[depot] 68:2"));
            mPad.Run("server depot TSM_CORPS_MEMBER_RANKING_INFO:2 {\"league_count\":5,\"stage\":14,\"players\":[{\"id\":\"41\",\"name\":\"Zed\",\"rank\":30}]}");
            mPad.Scene.WaitFor(() => Pad.Focused(PadScreens.Mine + "/MyLeaguePanel/MyRankingPanel/UIGril/LeagueRankingItem0"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_FRIEND_DETAIL {\"szID\":\"41\"}"));
            Assert.True(PadScreens.Shown(PadScreens.League + "/SeePlayerInfoPanel"));
        }

        [Fact]
        public void TheTankIsDrivenAndFiredWithThePadInBattle()
        {
            PadScreens.Battle(battle =>
            {
                // the D-pad held up drives forward
                battle.Run("key " + Pad.Up + " 20");
                battle.Until(() => battle.Sent("TCM_ARENA_MOVE").Count >= 3);
                List<string> moves = battle.Sent("TCM_ARENA_MOVE");
                Assert.True(BattleScene.Number(moves.Last(), "pos_Y") > BattleScene.Number(moves.First(), "pos_Y") + 3);
                // RB fires (at Ann, locked ahead), A uses the item whose button carries the A
                battle.Run("key " + Pad.RB, "frames 1");
                Assert.InRange(BattleScene.Number(battle.One("TCM_ARENA_ATTACK "), "Angle"), 4f, 7f);
                battle.Run("key " + Pad.A, "frames 1");
                battle.One("\"stdItem\":1001,\"indexs\"");
            });
        }

        [Fact]
        public void TheBattleReportIsWorkedWithThePadAFriendAskedAndBClosesIt()
        {
            PadScreens.Battle(battle =>
            {
                string panel = "UI Root (2D)/Camera/ZhanBaoPanel/", rows = panel + "ZhanBaoList/ZhanBaoListPanel/Grid/";
                System.Action<string[]> keys = k => battle.Run(k.SelectMany(key => new[] { "key " + key, "frames 1" }).ToArray());
                battle.Run("server depot TSM_BATTLEREPORT {\"Rows\":[{\"Fields\":[{\"ID\":0,\"Value\":\"10003\"},{\"ID\":1,\"Value\":\"42\"},{\"ID\":2,\"Value\":\"Tom\"}]},"
                    + "{\"Fields\":[{\"ID\":0,\"Value\":\"12005\"},{\"ID\":1,\"Value\":\"43\"},{\"ID\":2,\"Value\":\"Ann\"},{\"ID\":3,\"Value\":\"1\"}]}]}");
                battle.Until(() => battle.Text(panel + "Simple/Field_2") == "Tom");
                // A on the ranking opens the list on the first row; Ann's add-friend (down, right), A: her menu
                keys(new[] { Pad.A });
                Assert.True(Pad.Focused(rows + "ZhanBaoItem_0"));
                keys(new[] { Pad.Down, Pad.Right, Pad.A });
                Assert.True(Pad.Focused(panel + "Social/UpPanle/1SiliaoButton"));
                keys(new[] { Pad.Down, Pad.A });
                battle.Until(() => battle.Login.Received("depot", "TCM_FRIEND_APPEND {\"eType\":2,\"szID\":\"43\"}"));
                // right on the personal-info button (no column beside it) is ignored
                keys(new[] { Pad.Down, Pad.Right });
                Assert.True(Pad.Focused(panel + "ZhanBaoList/GeRenXinXiButton"));
                // Ann's row: her lines; B closes the report for the mode panel
                keys(new[] { Pad.Up, Pad.Left, Pad.A });
                battle.Until(() => battle.Text(panel + "GeRen/Field_3") == "1");
                keys(new[] { Pad.B });
                Assert.True(battle.Active("UI Root (2D)/Camera/ModelPanelUI"));
                Assert.False(battle.Active(panel));
            }, true);
        }

        [Fact]
        public void TheDeathBoardIsWorkedWithThePadInBattle()
        {
            PadScreens.Battle(battle =>
            {
                string dead = "UI Root (2D)/Camera/DeadUI(Clone)";
                battle.Die(1);
                battle.Until(() => battle.Text(dead + "/1_Center/3_Revive") == "1次");
                Assert.IsType<JsDeadUI>(Pad.Top);
                Assert.True(Pad.Focused(dead + "/1_Center/3_Revive"));
                // B: a board opened by the death has no close button to press
                battle.Run("key " + Pad.B, "frames 1");
                Assert.True(battle.Active(dead));
                battle.Run("key " + Pad.A);
                battle.Until(() => battle.Sent("[arena] 52:12").Count > 0);
                battle.Run("server arena TSM_ARENA_RELIVE {\"Index\":0}");
                battle.Until(() => !battle.Active(dead));
                // the revive went out once
                Assert.Single(battle.Sent("[arena] 52:12"));
            });
        }
    }
}
