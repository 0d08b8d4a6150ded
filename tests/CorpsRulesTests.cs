using System;
using System.Collections.Generic;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the corps screens' jobs rest on: who may do what in a team, the two-step
    /// confirmations, the server's refusals, where a player's details go, and the league's
    /// reward branches.
    /// </summary>
    public class CorpsRulesTests : IDisposable
    {
        private CorpsDepot mDepot;

        public void Dispose()
        {
            mDepot.Dispose();
        }

        [Fact]
        public void SquadMenuRefusesWhatThePlayerMayNotDo()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            // nobody chosen yet
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Detailed");
            Assert.Contains("请选择将要查看的玩家", mDepot.Tips);
            // the captain cannot leave, a friend needs no private-chat request, a room invite needs a room team
            mDepot.Server("TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"43\",\"szName\":\"Ann\",\"uLevel\":2}]}", () => TankNetDataHolder.CheckIsInFriendList("43"));
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item2\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Chat\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item2\n"
                + "tap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Team\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/Quit\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel/mSure\nframes 5");
            Assert.Contains("你不是队长或者需要创建一个队伍", mDepot.Tips);
            Assert.Contains("战队队长无法退出战队", mDepot.Tips);
            Assert.False(mDepot.Scene.Received("depot", "63:11"));
            Assert.False(mDepot.Scene.Received("depot", "67:2"));
        }

        [Fact]
        public void LeavingTakesTwoPressesAndCancelSendsNothing()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves(CorpsDepot.WOLVES.Replace("\"name\":\"Tom\",\"corps_level\":1", "\"name\":\"Tom\",\"corps_level\":2")
                .Replace("\"name\":\"Ann\",\"corps_level\":2", "\"name\":\"Ann\",\"corps_level\":1"));
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/Quit");
            Assert.True(SurePanelController.sSurePanelOpen);
            Assert.Equal("退出战队将无法参加战队排行活动,你确定要退出战队吗？", mDepot.Text("UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel/mContent"));
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel/mCancel");
            Assert.False(SurePanelController.sSurePanelOpen);
            Assert.False(mDepot.Active("UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel"));
            // the second press, while the panel is open, acts
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/Quit\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/Quit");
            mDepot.Got("67:2");
            Assert.False(mDepot.Active("UI Root (2D)/Camera/SocialPanel/TeamPanel/mSurePanel"));
        }

        [Fact]
        public void KicksQuitsAndTransfersChangeTheTeamAndTheAuthority()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            mDepot.Server("TSM_CORPS_MEMBER_DEL {\"id\":\"44\"}", () => mDepot.Tips.Contains("Bob已被请离战队"));
            Assert.Null(FightTeamManager.GetTeamMember("44"));
            // the captain hands over: Tom is a member now, and may no longer act for the team
            mDepot.Server("TSM_CORPS_MEMBER_TRANSFER {\"id\":\"43\"}", () => mDepot.Tips.Contains("恭喜Ann已成为新的战队队长"));
            Assert.Equal(FightTeamAuthority.FT_Authority.FTA_TeamMember, FightTeamManager.CurrentAuthority);
            Assert.False(TeamPanelController.CheckIsCamp("42"));
            // Ann offline (Tom's row first) hands it back: Tom captains again, Ann is a member
            mDepot.Server("TSM_CORPS_UPDATE_MEMBER_GAME_STATE {\"id\":\"43\",\"game_state\":0}", () => FightTeamManager.GetTeamMember("43").player_state == 0);
            mDepot.Server("TSM_CORPS_MEMBER_TRANSFER {\"id\":\"42\"}", () => mDepot.Tips.Contains("队长移交完毕，恭喜您已成为新的战队队长"));
            Assert.Equal(FightTeamAuthority.FT_Authority.FTA_Captain, FightTeamManager.CurrentAuthority);
            Assert.Equal(2u, FightTeamManager.GetTeamMember("43").corps_level);
            // kicked out himself: no team left on either screen
            mDepot.Server("TSM_CORPS_MEMBER_DEL {\"id\":\"42\"}", () => TeamPanelController.sData == null);
            Assert.Null(FightTeamManager.Corps_Update_All_Obj);
            Assert.Contains("你已被请离Wolves战队", mDepot.Tips);
            mDepot.WaitFor(() => mDepot.Active("UI Root (2D)/Camera/SocialPanel/mNotTeamPanel"));
        }

        [Fact]
        public void AppointmentsTheServerRefusesChangeNothing()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            mDepot.Server("TSM_CORPS_COMMOND_MEMBER_APPOINT {\"id\":\"43\",\"appoint\":1,\"result\":1}", () => mDepot.Tips.Contains("Ann被任命为战队副队长失败"));
            Assert.Equal(2u, FightTeamManager.GetTeamMember("43").corps_level);
            // demoted himself (a vice-captain): the member's own authority follows
            FightTeamManager.GetTeamMember("42").corps_level = 3;
            mDepot.Server("TSM_CORPS_COMMOND_MEMBER_APPOINT {\"id\":\"42\",\"appoint\":0,\"result\":2}", () => mDepot.Tips.Contains("您已被降级为Wolves战队普通队员"));
            Assert.Equal(FightTeamAuthority.FT_Authority.FTA_TeamMember, FightTeamManager.CurrentAuthority);
        }

        [Fact]
        public void APlainMemberHasNoLeadersToolsOnTheTeamScreen()
        {
            mDepot = new CorpsDepot();
            // Tom is a plain member, Ann the captain
            mDepot.TeamScreen(CorpsDepot.WOLVES.Replace("\"name\":\"Tom\",\"corps_level\":1", "\"name\":\"Tom\",\"corps_level\":2")
                .Replace("\"name\":\"Ann\",\"corps_level\":2", "\"name\":\"Ann\",\"corps_level\":1"));
            Assert.False(mDepot.Active("TeamInformation/RequestButton") || mDepot.Active("TeamInformation/SettingButton") || mDepot.Active("TeamInformation/AnnouncementButton"));
            // on the captain: no kick, no appointment, no handing over
            mDepot.Run("tap TeamInformation/Grid/MemberInfoItem0");
            Assert.True(mDepot.Active("TeamInformation/Menu/Items/Info"));
            Assert.False(mDepot.Active("TeamInformation/Menu/Items/Kickout") || mDepot.Active("TeamInformation/Menu/Items/UpgradeViceCaptain")
                || mDepot.Active("TeamInformation/Menu/Items/TransferTeamleader"));
            // on another member: no promotion
            mDepot.Run("tap TeamInformation/Menu\ntap TeamInformation/Grid/MemberInfoItem2");
            Assert.False(mDepot.Active("TeamInformation/Menu/Items/UpgradeViceCaptain") || mDepot.Active("TeamInformation/Menu/Items/Kickout"));
            // his own row has no menu
            mDepot.Run("tap TeamInformation/Menu\ntap TeamInformation/Grid/MemberInfoItem1");
            Assert.False(mDepot.Active("TeamInformation/Menu"));
        }

        [Fact]
        public void TeamScreenAsksFirstFiltersTheAnnouncementAndClosesWithTheTeam()
        {
            mDepot = new CorpsDepot();
            mDepot.TeamScreen(CorpsDepot.WOLVES);
            // a kick cancelled in the confirm box sends nothing
            mDepot.Run("tap TeamInformation/Grid/MemberInfoItem2\ntap TeamInformation/Menu/Items/Kickout");
            Assert.Equal("[a0b9cd]确定将队员Bob踢出战队？", mDepot.Text("FightTeamMessageBox/Message1"));
            mDepot.Run("tap FightTeamMessageBox/Cancel\nframes 5");
            Assert.False(mDepot.Scene.Received("depot", "67:4"));
            // a blank announcement or one with a filtered word is not sent; one the server refuses keeps the dialog
            mDepot.Run("tap TeamInformation/AnnouncementButton\ntap AnnouncementDialog/Confirm\ntype AnnouncementDialog/Input 操你\ntap AnnouncementDialog/Confirm\nframes 5");
            Assert.Contains("请输入公告信息", mDepot.Tips);
            Assert.Contains("公告内容含有非法字符,请重新输入", mDepot.Tips);
            Assert.False(mDepot.Scene.Received("depot", "67:12"));
            mDepot.Server("TSM_CORPS_COMMOND_MESSAGE {\"message\":\"x\",\"result\":1}", () => mDepot.Tips.Contains("修改公告失败"));
            Assert.True(mDepot.Active("AnnouncementDialog"));
            // the team dissolved: its screen and the dialog close
            mDepot.Server("67:21", () => !mDepot.Active("TeamInformation"));
            Assert.False(mDepot.Active("AnnouncementDialog"));
        }

        [Fact]
        public void PlayerDetailsGoToTheDialogOnlyWhenTheSquadAskedForThem()
        {
            mDepot = new CorpsDepot();
            const string league = CorpsDepot.LEAGUE + "/RealPanel/SeniorPlayersPanel/RoleInfoPanel", card = league + "/MingChengObject/MingChengLable", dialog = "UI Root (2D)/Camera/RoleInfoDialog";
            mDepot.Run(string.Join("\n", Lobby.Scene()) + "\n" + CorpsDepot.MY_LEAGUE);
            mDepot.SquadOfWolves();
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/TeamPanel/MemberPanel/Item2\ntap UI Root (2D)/Camera/SocialPanel/TeamPanel/ListMenu/Detailed");
            mDepot.Server("TSM_FRIEND_DETAIL {\"szID\":\"43\",\"szName\":\"Ann\",\"unLevel\":2}", () => mDepot.Active(dialog));
            // the squad closed, the league opened: details nobody in the squad asked for go to the other screens
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/CenterAnchor/All/CloseButton\ntap " + Lobby.P + "/TopRightAnchor/RightOffset/TeamLeagueBtn");
            Assert.False(mDepot.Active(league));
            mDepot.Server("TSM_FRIEND_DETAIL {\"szID\":\"71\",\"szName\":\"Bea\",\"unLevel\":3}", () => mDepot.Active(league) && mDepot.Text(card) == "Bea");
            Assert.NotEqual("Bea", mDepot.Text(dialog + "/MingChengObject/MingChengLable"));
        }

        [Fact]
        public void AfterTheDissolveALateScoreLeavesTheSquadPageAloneAndANewTeamShowsItsOwnMembers()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            mDepot.Server("67:21", () => TeamPanelController.sData == null);
            List<string> errors = new List<string>();
            Action<string, LogType> logged = (text, type) => { if (type == LogType.Error) errors.Add(text); };
            Debug.LogWritten += logged;
            mDepot.Run("server depot TSM_CORPS_UPDATE_POINT {\"point\":88}\nserver depot TSM_CORPS_UPDATE_NUMBER {\"number\":3}");
            mDepot.Server(CorpsDepot.CONFIG.Replace(":20}", ":30}"), () => TeamPanelTotalController.sConfig.limit_number == 30);
            Assert.True(mDepot.Active("UI Root (2D)/Camera/SocialPanel/mNotTeamPanel"));
            // another team takes him in: its page lists its own members
            mDepot.Server("TSM_CORPS_UPDATE_ALL {\"id\":\"c2\",\"name\":\"Bears\",\"number\":2,\"players\":[{\"id\":\"42\",\"name\":\"Tom\",\"corps_level\":2,\"level\":3},"
                + "{\"id\":\"45\",\"name\":\"Otto\",\"corps_level\":1,\"level\":6}]}", () => mDepot.Active("UI Root (2D)/Camera/SocialPanel/TeamPanel"));
            Debug.LogWritten -= logged;
            Assert.Empty(errors);
            Assert.Equal(new[] { "Otto", "Tom" }, TeamPanelController.sItem.Where(r => r.gameObject.activeSelf).Select(r => r.transform.FindChild("Name").GetComponent<UILabel>().text).OrderBy(n => n));
        }

        [Fact]
        public void AnInvitationToATeamIsAskedAndAccepted()
        {
            mDepot = new CorpsDepot();
            const string tip = "UI Root (2D)/Camera/TeamInviteTip/mTipPanel";
            mDepot.Run(CorpsDepot.TEAM_SCREEN);
            mDepot.Server("TSM_CORPS_INVITE_FRIEND {\"CaptainID\":77,\"CaptainName\":\"Max\",\"CorpsName\":\"Bears\"}", () => mDepot.Active(tip));
            Assert.Equal("Max邀请你加入Bears", mDepot.Text(tip + "/Des"));
            mDepot.Run("tap " + tip + "/Yes");
            mDepot.Got("67:7 PROTO_CORPS.TCM_CORPS_ACCEPT_INVITE {\"whoID\":77}");
            Assert.False(mDepot.Active(tip));
        }

        [Fact]
        public void SearchPagesTypesAndJoinByRank()
        {
            mDepot = new CorpsDepot();
            mDepot.Run(CorpsDepot.TEAM_SCREEN + "\ntap Main/1_Fun9_zhandui\ntap TeamMain/SearchButton");
            mDepot.Server(CorpsDepot.CONFIG, () => FightTeamManager.Corps_Update_Config_Obj != null);
            mDepot.Got("67:10 PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST {\"page\":1");
            mDepot.Server("TSM_CORPS_COMMOND_CORPS_LIST {\"page\":1,\"corps\":[{\"id\":\"c2\",\"name\":\"Bears\",\"rank\":2,\"type\":0},{\"id\":\"c5\",\"name\":\"Elks\",\"rank\":5,\"type\":1}]}",
                () => mDepot.Active("TeamSerach/Grid/SearchItem1"));
            // the join button beside a rank joins the team of that rank
            mDepot.Run("tap TeamSerach/Grid/SearchItem1/JoinButton");
            mDepot.Got("67:11 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY {\"id\":\"c5\"}");
            // no page before the first; the other tab asks for the teams one can join
            mDepot.Run("tap TeamSerach/LastPageButton\ntap TeamSerach/CanJoin\nframes 5");
            mDepot.Got("67:17 PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN {\"page\":1}");
            Assert.Equal(1, mDepot.Scene.Count("depot", "67:10"));
            mDepot.Server("TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN {\"page\":1,\"corps\":[{\"id\":\"c9\",\"name\":\"Yaks\",\"rank\":9}]}",
                () => mDepot.Text("TeamSerach/Grid/SearchItem0/FactionName") == "Yaks");
            Assert.Equal("", mDepot.Text("TeamSerach/Grid/SearchItem0/FactionRankings"));
            Assert.False(mDepot.Active("TeamSerach/Grid/SearchItem1"));
            // the join button of a row with its rank hidden joins by the team's id
            mDepot.Run("tap TeamSerach/Grid/SearchItem0/JoinButton");
            mDepot.Got("67:11 PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY {\"id\":\"c9\"}");
        }

        [Fact]
        public void ATeamNameWithAFilteredWordIsRefused()
        {
            mDepot = new CorpsDepot();
            mDepot.Server(CorpsDepot.CONFIG, () => TeamPanelTotalController.sConfig != null);
            const string create = "UI Root (2D)/Camera/SocialPanel/mCreatePanel";
            mDepot.Run(CorpsDepot.SQUAD_SCREEN + "\n" + CorpsDepot.OPEN + "\ntap UI Root (2D)/Camera/SocialPanel/mNotTeamPanel/CreateButton\ntap " + create + "/OkButton\ntype \"" + create + "/Input\" 操你\ntap " + create + "/OkButton\nframes 5");
            Assert.Contains("战队名称包含非法字符!", mDepot.Tips);
            Assert.False(mDepot.Scene.Received("depot", "67:0"));
        }

        [Fact]
        public void JoinTypeUnchangedOrRefusedStaysAsItWas()
        {
            mDepot = new CorpsDepot();
            mDepot.SquadOfWolves();
            mDepot.Run(CorpsDepot.TEAM_SCREEN);
            FightTeamSceneManager.OpenScene(FightTeamSceneType.TeamSetting);
            // the arrows stop at the ends
            mDepot.Run("tap TeamSetting/LeftButton\ntap TeamSetting/Confirm");
            Assert.Contains("没有任何改变", mDepot.Tips);
            mDepot.Run("tap TeamSetting/RightButton\ntap TeamSetting/RightButton\ntap TeamSetting/RightButton");
            Assert.Equal("禁止任何人加入", mDepot.Text("TeamSetting/JoinType"));
            mDepot.Server("TSM_CORPS_COMMOND_CHANGE_TYPE {\"ret\":0,\"type\":2}", () => mDepot.Tips.Count > 1);
            Assert.Equal(PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT, FightTeamManager.Corps_Update_All_Obj.type);
            Assert.True(mDepot.Active("TeamSetting"));
        }

        [Fact]
        public void LeagueTeamRewardFollowsLastWeeksPlaceAndBattles()
        {
            mDepot = new CorpsDepot();
            string p = CorpsDepot.LEAGUE_TEAM + "/TeamPanel/";
            mDepot.Run(string.Join("\n", Lobby.Scene()) + "\n" + CorpsDepot.MY_LEAGUE + "\n" + string.Join("\n", CorpsDepot.LeagueTeamPage()));
            mDepot.SquadOfWolves();
            // the squad closed, the league opened
            mDepot.Run("tap UI Root (2D)/Camera/SocialPanel/CenterAnchor/All/CloseButton\ntap " + Lobby.P + "/TopRightAnchor/RightOffset/TeamLeagueBtn\nframes 2");
            mDepot.Server("TSM_CORPS_UPDATE_LEAGUE_CONFIG {\"number_limit\":100,\"corps_rank_limit\":10}", () => DepotMessage.LeagueCorpsRankLimit == 10);
            mDepot.Server("TSM_CORPS_RANKING_INFO:1 {\"corps\":[{\"id\":\"c1\",\"name\":\"Wolves\",\"rank\":1}]}", () => LeagueTeamUI.RankInfoCount == 1);
            // placed below the rewarded places
            mDepot.Server("TSM_CORPS_RANKING_INFO_LW {\"gift_state\":1,\"rank\":12,\"member_point\":50,\"corps_point\":200,\"count\":5}",
                () => mDepot.Text(p + "NoRankingPanel/m_Rank") == "第12名");
            Assert.Equal("贡献比例25%", mDepot.Text(p + "NoRankingPanel/m_Pre"));
            // a rewarded place, but too few battles
            mDepot.Server("TSM_CORPS_RANKING_INFO_LW {\"gift_state\":1,\"rank\":4,\"member_point\":50,\"corps_point\":200,\"count\":2}",
                () => mDepot.Text(p + "NoAwardPanel/m_Proportion2") == "你的战队贡献比例为25%，无战队奖励。");
            Assert.False(mDepot.Active(p + "NoRankingPanel"));
            // enough battles: the reward of the place is asked for
            mDepot.Server("TSM_CORPS_RANKING_INFO_LW {\"gift_state\":1,\"rank\":4,\"member_point\":50,\"corps_point\":200,\"count\":3}",
                () => !mDepot.Active(p + "NoAwardPanel"));
            Assert.True(mDepot.Active(p + "AwardPanel"));
            mDepot.Got("68:14 PROTO_CORPS_LEAGUE.TCM_CORPS_GET_RANKING_GIFT_BY_ORDER {\"rank\":4}");
        }

        [Fact]
        public void MyLeaguesCurrentRewardOfSeveralItemsFillsTheCurrentSlotAndShowsEachItemsDetail()
        {
            mDepot = new CorpsDepot();
            // the league, saved hidden, opened by the main screen's button
            mDepot.Run(string.Join("\n", Lobby.Scene()) + "\n" + CorpsDepot.MY_LEAGUE + "\nframes 2\ntap " + Lobby.P + "/TopRightAnchor/RightOffset/TeamLeagueBtn");
            mDepot.Server("TSM_CORPS_MEMBER_RANKING_INFO:0 {\"count\":120,\"league_count\":5,\"stage\":11}", () => true);
            mDepot.Run("server depot TSM_CORPS_RANKING_MEMBER_INFO_LW {\"gift_state\":0,\"rank\":5,\"stage\":12}");
            mDepot.Got("68:13 PROTO_CORPS_LEAGUE.TCM_CORPS_GET_RANKING_GIFT_BY_ID {\"order\":11}");
            string mine = CorpsDepot.LEAGUE + "/RealPanel/MyLeague/", slot = mine + "MyLeaguePanel/WoDeJiFenPanel/DangQianJiangLiBtn";
            // no players yet: the notice; a ranking that comes later takes its place
            Assert.True(mDepot.Active(mine + "MyLeaguePanel/NoMyLeaguePanel"));
            mDepot.Server("TSM_CORPS_MEMBER_RANKING_INFO:0 {\"count\":121,\"league_count\":5,\"stage\":11,\"players\":[{\"id\":\"70\",\"name\":\"Ace\",\"rank\":1}]}", () => true);
            mDepot.Server("TSM_CORPS_RANKING_MEMBER_INFO_LW {\"gift_state\":0,\"rank\":5,\"stage\":12}", () => mDepot.Active(mine + "MyLeaguePanel/RankingPanel/UIGril/LeagueRankingItem0"));
            Assert.False(mDepot.Active(mine + "MyLeaguePanel/NoMyLeaguePanel"));
            mDepot.Server("TSM_CORPS_RANKING_GIFT_BY_ID {\"order\":11,\"item\":[{\"id\":1001,\"number\":3},{\"id\":2001,\"number\":1},{\"id\":3001,\"number\":2}]}",
                () => GameObject.Find(slot + "/Background").GetComponent<UISprite>().spriteName == "Packs");
            // the next league's reward of one item shows on its own button
            mDepot.Server("TSM_CORPS_RANKING_GIFT_BY_ID {\"order\":10,\"item\":[{\"id\":3001,\"number\":5}]}",
                () => mDepot.Text(mine + "MyLeaguePanel/XiaYiJiLianSaiPanel/XiaYiJi/DaoJu/Label") == "x5");
            // the slot opens the reward's three items (AwardPanel beside MyLeague); an item's tap shows that item's detail
            mDepot.Run("tap " + slot + "\ntap " + CorpsDepot.LEAGUE + "/RealPanel/AwardPanel/AwardProps2/PropsBtn");
            Assert.Equal("合金零件", mDepot.Text(mine + "DetailPanel/DName"));
            // the detail's close hides it
            mDepot.Run("tap " + mine + "DetailPanel/DetailCloseBtn");
            Assert.False(mDepot.Active(mine + "DetailPanel"));
            // the league's close goes back to the main screen
            mDepot.Run("tap " + CorpsDepot.LEAGUE + "/RealPanel/Close");
            Assert.False(mDepot.Active(CorpsDepot.LEAGUE + "/RealPanel"));
            Assert.True(mDepot.Active(Lobby.P));
        }

        [Fact]
        public void LineUpAndLookUpRefusals()
        {
            mDepot = new CorpsDepot();
            // a non-leader may ready only with a tank within one level below the leader's
            mDepot.Server("TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":32004}]}", () => TankNetDataHolder.sTanks.Count == 1);
            mDepot.Run(string.Join("\n", Lobby.Scene().Concat(PadScreens.TeamLobby())));
            // in a team: the room comes while it is hidden (the task window open), back on the main screen its view-team button shows it
            mDepot.Run("tap \"" + Lobby.P + "/LeftBottomAnchor/LeftBottomOffset/TaskObject\"");
            mDepot.Server("PROTO_CUSTOMTEAM.TSM_MENBER_INFO {\"MenberList\":[{\"Pos\":0,\"PlayerID\":\"9\",\"Captain\":1,\"Ready\":1,\"Tank\":12005},"
                + "{\"Pos\":1,\"PlayerID\":\"42\",\"Ready\":0,\"Tank\":32004}]}", () => TeamUIPanel.s_TeamMemberCount == 2);
            mDepot.Run("tap \"" + Lobby.C + "/TaskPanel/CenterAnchor/Close\"\ntap \"" + Lobby.P + "/BottomAnchor/ButtomOffset/ViewTeam\"");
            mDepot.WaitFor(() => mDepot.Tips.Contains("您当前选择的坦克等级高于队长的坦克，请重新选择。"));
            mDepot.Run("tap \"" + PadScreens.Room + "/Team/StartPre\"\nframes 5");
            Assert.Contains("当前选择的坦克等级高于队长的坦克，请重新选择.", mDepot.Tips);
            Assert.False(mDepot.Scene.Received("depot", "64:6"));

            // a name to look up must be given; an unknown one is said so
            mDepot.Run(string.Join("\n", Scenes.Lines("ranking")) + "\ntap Ranking/Find\nframes 5");
            Assert.False(mDepot.Scene.Received("depot", "47:2"));
            mDepot.Server("TSM_RANK_ERR", () => mDepot.Tips.Contains("没有找到该玩家的排名"));
        }
    }
}
