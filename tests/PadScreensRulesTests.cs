using System.Linq;
using JoyStick;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the second half's pad screens rest on: where the focus goes back to, how the grids
    /// and tabs wrap, and the refusals the screens' own code makes when the pad presses a button.
    /// </summary>
    public class PadScreensRulesTests : System.IDisposable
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
        public void DeleteAllIsAboveTheFirstMailAndTheBoxOpenedAgainStartsOnItsNewestMail()
        {
            mPad = PadScreens.Enter(PadScreens.Mailbox());
            mPad.Run("server depot TSM_MSGLIST {\"msgs\":[{\"id\":\"m1\",\"title\":\"Welcome\",\"items\":[{\"id\":1001,\"count\":2,\"position\":0}]}]}");
            mPad.Scene.WaitFor(() => TankNetDataHolder.sOfflineMsg.Count == 1);
            PadScreens.Reach(mPad, PadDepot.At(PadDepot.TopRight) + "/Message", Pad.Right);
            mPad.Keys(Pad.A);
            // up from the first mail is the delete-all button, down from it the first mail again
            mPad.Keys(Pad.Up);
            Assert.True(Pad.Focused(PadScreens.Mail + "/Center/Content/DeleteAllButton"));
            mPad.Keys(Pad.Down);
            Assert.True(Pad.Focused(PadScreens.MailList + "/MsgItem0"));

            // a plain mail comes in: the mailbox opened again starts on it, and delete-all goes out
            mPad.Run("server depot TSM_APPEND {\"msg\":{\"id\":\"m2\",\"title\":\"Notice\"}}");
            mPad.Scene.WaitFor(() => TankNetDataHolder.sOfflineMsg.Count == 2);
            mPad.Keys(Pad.B, Pad.A);
            Assert.True(Pad.Focused(PadScreens.MailList + "/MsgItem0"));
            Assert.Equal("[84E7FF]标题:[-][CACACA]Notice[-]", mPad.Scene.Text(PadScreens.MailList + "/MsgItem0/MsgTitleLabel"));
            mPad.Keys(Pad.Up, Pad.A);
            mPad.Scene.WaitFor(() => Got("[depot] 45:4"));
        }

        [Fact]
        public void TheCrewDetailRowGoesBackToItsMemberAndTheLevelUpGridMovesByRowsAndWraps()
        {
            mPad = PadScreens.Enter(PadScreens.CrewScreen());
            mPad.Run(CrewScene.Roster(CrewScene.M("m1", 101), CrewScene.M("m2", 102), CrewScene.M("m3", 103), CrewScene.M("m4", 104), CrewScene.M("m5", 101)));
            mPad.Scene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            mPad.Run("tap \"" + CrewScene.OldBtn + "\"", "frames 1");
            string list = PadScreens.Crew + "/Center/MemberList", detail = PadScreens.Crew + "/Center/MemberDetail";
            mPad.Scene.WaitFor(() => Pad.Focused(list + "/0/BG"));
            mPad.Keys(Pad.Down, Pad.Down);
            string second = EngineHost.FindPath(list).GetComponentsInChildren<TankMember>().OrderByDescending(m => m.transform.localPosition.y).ElementAt(1).name;
            Assert.True(Pad.Focused(list + "/" + second));
            // A goes to the detail's buttons (level-up first), B back to the same member
            mPad.Keys(Pad.A);
            Assert.True(Pad.Focused(detail + "/LevelUp"));
            mPad.Keys(Pad.B);
            Assert.True(Pad.Focused(list + "/" + second));
            Assert.False(Pad.Focused(detail + "/LevelUp"));

            // the level-up list of the other four, three to a row: down a row, down again wraps to the first
            mPad.Keys(Pad.A, Pad.A, Pad.Up, Pad.Up, Pad.A);
            string grid = PadScreens.Crew + "/LevelUp/UpdateMemberList/Table/";
            string[] cards = EngineHost.FindPath(grid).GetComponentsInChildren<TankUpdateMember>().Select(c => grid + c.name).OrderBy(n => n).ToArray();
            Assert.Equal(4, cards.Length);
            Assert.True(Pad.Focused(cards[0]));
            mPad.Keys(Pad.Down);
            Assert.True(Pad.Focused(cards[3]));
            mPad.Keys(Pad.Down);
            Assert.True(Pad.Focused(cards[0]));
            // up from the first row goes to the last card; B leaves the list, A comes back where it was
            mPad.Keys(Pad.Up);
            Assert.True(Pad.Focused(cards[3]));
            mPad.Keys(Pad.B);
            Assert.False(Pad.Focused(cards[3]));
            mPad.Keys(Pad.A);
            Assert.True(Pad.Focused(cards[3]));
        }

        [Fact]
        public void TheSquadPageComesBackToTheSameMemberAndItsMenuButtonIsAboveTheChat()
        {
            mPad = PadScreens.Enter(PadScreens.SocialScreen());
            mPad.Run("server depot TSM_CORPS_UPDATE_CONFIG {\"limit_count\":3,\"limit_gold\":1000,\"limit_level\":5,\"limit_number\":20}",
                "server depot TSM_CORPS_UPDATE_ALL {\"id\":\"c1\",\"name\":\"Wolves\",\"number\":3,\"players\":[{\"id\":\"42\",\"name\":\"Tom\",\"corps_level\":1,\"level\":3},"
                + "{\"id\":\"43\",\"name\":\"Ann\",\"corps_level\":2,\"player_state\":1,\"level\":4},{\"id\":\"44\",\"name\":\"Cid\",\"corps_level\":2,\"level\":2}]}");
            mPad.Scene.WaitFor(() => TeamPanelController.sData != null);
            mPad.Keys(Pad.Y, Pad.A, Pad.Down, Pad.Down);
            string members = PadScreens.Team + "/MemberPanel";
            string third = EngineHost.FindPath(members).GetComponentsInChildren<SocialFriendItem>().Select(i => i.name).OrderBy(n => n).ElementAt(2);
            Assert.True(Pad.Focused(members + "/" + third));
            // right: the input, the send button, and the list again on the same member; left runs the other way
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(PadScreens.Team + "/Input"));
            mPad.Keys(Pad.Right, Pad.Right);
            Assert.True(Pad.Focused(members + "/" + third));
            mPad.Keys(Pad.Left);
            Assert.True(Pad.Focused(PadScreens.Team + "/SendButton"));
            // up from the send button is the menu button, down from it the input
            mPad.Keys(Pad.Up);
            Assert.True(Pad.Focused(PadScreens.Team + "/MenuButton"));
            mPad.Keys(Pad.Down);
            Assert.True(Pad.Focused(PadScreens.Team + "/Input"));

            // Cid is kicked while the page is open: the list the pad walks holds the two left, down from the second wraps to the first
            mPad.Run("server depot TSM_CORPS_MEMBER_DEL {\"id\":\"44\"}");
            mPad.Scene.WaitFor(() => !PadScreens.Shown(members + "/" + third));
            string first = EngineHost.FindPath(members).GetComponentsInChildren<SocialFriendItem>().Select(i => i.name).OrderBy(n => n).First();
            Assert.True(Pad.Focused(members + "/" + first));
            mPad.Keys(Pad.Down, Pad.Down);
            Assert.True(Pad.Focused(members + "/" + first));
        }

        /// <summary>Tom accepts Max's invitation with the pad; the room opens with Tom on a tank of TANK beside the leader's 12005 (level 3).</summary>
        private void JoinTeam(int tank)
        {
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND {\"whoID\":77,\"whoName\":\"Max\"}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.InviteTipPanel);
            mPad.Keys(Pad.A);
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO {\"mode\":1,\"maxNum\":7}", PadScreens.Members(12005, tank));
            mPad.Scene.WaitFor(() => TeamUIPanel.s_MyTank != null && Pad.Top is JoyStick.Function.ZuDuiPanel);
        }

        [Fact]
        public void AMembersReadyIsRefusedOnATankAboveTheLeadersOrMoreThanOneLevelBelow()
        {
            mPad = PadScreens.Enter(PadScreens.TeamLobby());
            JoinTeam(22003);
            string ready = PadScreens.Room + "/Team/StartPre";
            // level 4 against the leader's 3: the room's chat says so, the ready button stays, nothing goes out
            Assert.Equal("[FF0000]您当前选择的坦克等级高于队长的坦克，请重新选择。[-]", mPad.Scene.Text(PadScreens.Lobby + "/m_SubChatPanel/1000001/m_MSG"));
            mPad.Keys(Pad.Right, Pad.Right, Pad.A);
            Assert.True(Pad.Focused(ready));
            // level 1: too far below
            mPad.Run("server depot TSM_UPDATE_MENBER {\"Pos\":1,\"PlayerID\":\"42\",\"Ready\":0,\"Tank\":10003}");
            mPad.Scene.WaitFor(() => TeamUIPanel.s_MyTank.m_TankLevel == 1);
            mPad.Keys(Pad.A);
            Assert.True(Pad.Focused(ready));
            Assert.False(Got("[depot] 64:6"));
            // level 3, the leader's: readied, the button gives way to cancel-ready
            mPad.Run("server depot TSM_UPDATE_MENBER {\"Pos\":1,\"PlayerID\":\"42\",\"Ready\":0,\"Tank\":30003}");
            mPad.Scene.WaitFor(() => TeamUIPanel.s_MyTank.m_TankLevel == 3);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("[depot] 64:6"));
            Assert.Equal("CancelP", ((JSButton)Pad.Top.GetCurrentLayer().getCurrentWidget()).GameObject.name);
        }

        [Fact]
        public void ADeclinedInvitationLeavesTheRoomClosedWhenItsInfoComes()
        {
            mPad = PadScreens.Enter(PadScreens.TeamLobby());
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_INVITE_FRIEND {\"whoID\":77,\"whoName\":\"Max\"}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.InviteTipPanel);
            mPad.Keys(Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_DECLINE_INVITE {\"whoID\":77}"));
            Assert.False(PadScreens.Shown(PadScreens.Lobby + "/FriendTip"));
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO {\"mode\":1,\"maxNum\":7}", "frames 3");
            Assert.False(PadScreens.Shown(PadScreens.Room));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void TheLeagueTabsWrapAroundBothEndsAndOpenTheTabReached()
        {
            mPad = PadScreens.Enter(PadScreens.LeagueScreen());
            mPad.Keys(Pad.Down);
            PadScreens.Reach(mPad, PadDepot.At(PadDepot.TopRight) + "/TeamLeagueBtn", Pad.Left);
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Depot.TeamWarPanel>(Pad.Top);
            // LB from the overview is the last tab, the top players, which asks for them
            mPad.Keys(Pad.LB);
            Assert.True(Pad.Focused(PadScreens.League + "/ButtonObject/SeniorPlayersPanel"));
            Assert.Equal(3, JoyStick.Depot.TeamWarPanel.jsTableIndex);
            mPad.Scene.WaitFor(() => Got("[depot] 68:15"));
            // RB from the last is the overview again
            mPad.Keys(Pad.RB);
            Assert.True(Pad.Focused(PadScreens.League + "/ButtonObject/MyLeagueInfoPanel"));
            Assert.Equal(0, JoyStick.Depot.TeamWarPanel.jsTableIndex);
        }

        [Fact]
        public void AOnTheTopBarsPlayerBlockOpensTheGamerInfoWhichTakesThePadWithSharingOffAndItsRenameButtonOpensTheRenamePanel()
        {
            mPad = PadScreens.Enter();
            // the top bar's first button is the player's block with the name, which opens the record
            Assert.Equal("Tom", Lobby.Text(PadDepot.At(PadDepot.Top) + "/Function/Name"));
            mPad.Keys(Pad.A);
            // the share button hid itself as the record opened (sharing is off), once the pad's RoleInfo had built its row (the
            // panel's scripts start before its children's): B closes the record, opened again its row is VIP and rename
            Assert.False(PadScreens.Shown(PadScreens.Gamer + "/Contents/XuanYao"));
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Gamer));
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.Top) + "/Function"));
            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Depot.RoleInfo>(Pad.Top);
            Assert.True(Pad.Focused(PadScreens.Gamer + "/Contents/VIPSprite"));
            mPad.Keys(Pad.Right, Pad.Right);
            Assert.True(Pad.Focused(PadScreens.Gamer + "/Contents/VIPSprite"));
            mPad.Keys(Pad.Right, Pad.A);
            Assert.IsType<JoyStick.Depot.ChangeName>(Pad.Top);
            mPad.Scene.WaitFor(() => Got("[depot] 21:3"));
            // B closes the rename panel (the record's row is built again, on its first button), then the record
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Rename));
            Assert.True(Pad.Focused(PadScreens.Gamer + "/Contents/VIPSprite"));
            mPad.Keys(Pad.B);
            Assert.False(PadScreens.Shown(PadScreens.Gamer));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void InBattleAHeldFireButtonFiresUntilLetGoAndLBHasNoButton()
        {
            PadScreens.Battle(battle =>
            {
                battle.Run("key " + Pad.LB, "frames 3");
                // RB held two seconds: past the long press the gun fires again and again; let go, it stops
                battle.Run("key " + Pad.RB + " 60");
                battle.Until(() => battle.Sent("TCM_ARENA_ATTACK ").Count >= 2);
                battle.Run("frames 30");
                int shots = battle.Sent("TCM_ARENA_ATTACK ").Count;
                battle.Run("frames 30");
                Assert.Equal(shots, battle.Sent("TCM_ARENA_ATTACK ").Count);
                Assert.Empty(battle.Sent("stdItem\":1"));
            });
        }

        [Fact]
        public void InBattleAMutantsGreyedButtonsAreNotPressedByThePad()
        {
            PadScreens.Battle(battle =>
            {
                battle.Run("server arena TSM_REPORT_INIT {\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1}]}",
                    "server arena TSM_REPORT_UPDATE_PLAYER_CAMP {\"info\":[{\"SummonerID\":\"42\",\"IndexID\":0,\"camp\":1,\"Mutation\":1}]}");
                battle.Until(() => battle.Active(BattleScene.FIRE + "/sForbidenImg"));
                battle.Run("key " + Pad.RB, "frames 1", "key " + Pad.A, "frames 3");
                Assert.Empty(battle.Sent("TCM_ARENA_ATTACK "));
            });
        }

        [Fact]
        public void TheSquadMenuDoesNotBefriendAFriendNorInviteWithoutARoomTeam()
        {
            mPad = PadScreens.Enter(PadScreens.SocialScreen());
            PadScreens.Tips tips = new PadScreens.Tips();
            mPad.Run("server depot TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"43\",\"szName\":\"Ann\",\"uLevel\":2}]}");
            mPad.Scene.WaitFor(() => TankNetDataHolder.CheckIsInFriendList("43"));
            string ann = PadScreens.ToAnn(mPad), menu = PadScreens.Team + "/ListMenu";
            mPad.Keys(Pad.A);
            PadScreens.Reach(mPad, menu + "/Firend", Pad.Down);
            mPad.Keys(Pad.A, Pad.A);
            PadScreens.Reach(mPad, menu + "/Team", Pad.Down);
            mPad.Keys(Pad.A, Pad.Y);
            Assert.Equal(new[] { "已经是好友了", "你不是队长或者需要创建一个队伍" }, tips.Said);
            Assert.False(Got("TCM_FRIEND_APPEND") || Got("TCM_INVITE_FRIEND"));
        }

        [Fact]
        public void TheOlderRecruitIsPaidWhileItCoolsDownAndTheEliteOneRefusedPastTheDaysTen()
        {
            mPad = PadScreens.Enter(PadScreens.CrewScreen());
            mPad.Run(CrewScene.Roster(CrewScene.M("m1", 101, true)));
            PadScreens.ToCrew(mPad);
            mPad.Run(PadScreens.Recruits("\"UsedCount\":0,\"MaxCount\":5,\"TimeOut\":3725"));
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.MemberZhaoMuPanel);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => Got("TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":0}"));
            GlobalConfig.bujiOne = 0;
            try
            {
                mPad.Keys(Pad.Right);
                Assert.True(Pad.Focused(PadScreens.Crew + "/ZhaoMu/Content/ZhaoMu2/ZhaoMuB2"));
                mPad.Keys(Pad.A, Pad.Right, Pad.A);
                mPad.Scene.WaitFor(() => Got("TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":2}"));
                Assert.False(Got("RecruitType\":1"));
            }
            finally
            {
                GlobalConfig.bujiOne = 10;
            }
        }
    }
}
