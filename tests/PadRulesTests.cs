using System.Linq;
using JoyStick;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the gamepad jobs rest on: how the hub hands the pad's input on, the panels of a
    /// touch build, the buttons only the pad panels name, and the refusals of the screens they drive.
    /// </summary>
    public class PadRulesTests : System.IDisposable
    {
        private Pad mPad;

        public void Dispose()
        {
            mPad.Dispose();
            ActivityDepot.Reset();
            GuidePanelController.mGuideOpen = false;
            TeamUIPanel.s_isTeamLeader = false;
            TeamUIPanel.s_LeaderTank = null;
            TeamUIPanel.s_MyTank = null;
            TeamUIPanel.s_TeamMemberCount = 0;
        }

        private static bool Shown(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            return (object)go != null && go.activeInHierarchy;
        }

        [Fact]
        public void ADirectionHeldDownMovesOnceAndBClosesThePopup()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene());
            string top = PadDepot.At(PadDepot.Top), oil = PadDepot.At(PadDepot.Oil);
            // held for two frames (no release between): one step
            mPad.Run("key " + Pad.Right, "key " + Pad.Right, "frames 1");
            Assert.True(Pad.Focused(top + "/Oil"));
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.TopRight) + "/Gold"));

            mPad.Keys(Pad.Left, Pad.A);
            Assert.True(Shown(oil));
            mPad.Keys(Pad.B);
            Assert.False(Shown(oil));
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void WithoutAHubThePadPanelsTakeThemselvesAwayAndTheTouchScreenStays()
        {
            // the gamepad build's login and depot scenes without their hubs
            System.Func<string[], string[]> noHub = lines => lines.Where(l => !l.EndsWith(" JoyStick.JSHub")).ToArray();
            mPad = new Pad(null, noHub(PadLogin.Scene()));
            mPad.Run("frames 2");
            Assert.Null(EngineHost.FindPath(PadTests.Logo).GetComponent<JoyStick.Login.LogoUI>());
            Assert.NotNull(EngineHost.FindPath(PadTests.Logo + "/Login-Button").GetComponent<OnLoginAction>());
            Assert.False(Pad.Focused(PadTests.Logo + "/Login-Button"));
            mPad.EnterDepot(noHub(PadDepot.Scene()));
            // the fuel panel opened by a finger: its pad panel has gone, its buy button stays
            mPad.Run("tap \"" + PadDepot.At(PadDepot.Top) + "/Oil\"", "frames 1");
            Assert.True(Shown(PadDepot.At(PadDepot.Oil)));
            Assert.Null(EngineHost.FindPath(PadDepot.At(PadDepot.Oil)).GetComponent<JoyStick.Depot.BuyOil>());
            Assert.NotNull(EngineHost.FindPath(PadDepot.At(PadDepot.Oil) + "/CenterAnchor/Buy").GetComponent<OnClickOilBuy>());
            Assert.False(Pad.Focused(PadDepot.At(PadDepot.Oil) + "/CenterAnchor/Buy"));
        }

        [Fact]
        public void FuelWithNoPurchaseLeftTodayIsRefusedWithoutTheConfirmDialog()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(new[] { "server depot TSM_FUELSHOP_INFO {\"point\":2,\"price\":20,\"remain\":0,\"total\":5}", "frames 3" }).ToArray());
            mPad.Keys(Pad.Right, Pad.A, Pad.A);
            Assert.Equal("今日购买次数已用尽", Lobby.Text("UI Root (2D)/Camera/ErrorPanel/Label"));
            Assert.False(Shown("UI Root (2D)/Camera/SecondConfirm"));
            Assert.IsType<JoyStick.Depot.BuyOil>(Pad.Top);
        }

        [Fact]
        public void ReopenedSettingsKeepTheirRowsAndThePadWhereItWas()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene());
            string volume = PadDepot.At(PadDepot.Settings) + "/_Setting_Volume/";
            mPad.Keys(Pad.Left, Pad.A, Pad.Down, Pad.B, Pad.A);
            JSPanel settings = Pad.Top;
            Assert.IsType<JoyStick.Depot.Setting>(settings);
            Assert.Equal(6, settings.GetAllLayerCount());
            Assert.True(Pad.Focused(volume + "Checkbox_2"));
            // the effects row: left and right step its slider, not the row
            float effects = MusicSetting.mGameMusicVolume;
            mPad.Keys(Pad.Right);
            Assert.Equal(effects + 0.125f, MusicSetting.mGameMusicVolume, 3);
            Assert.True(Pad.Focused(volume + "Checkbox_2"));
        }

        [Fact]
        public void BackToTheMainScreenClosesTheOpenPanelsAndAnotherScreenIsOpened()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(Scenes.Lines("repair")).Concat(Scenes.Lines("pad-repair")).Concat(Scenes.Lines("bag")).ToArray());
            // the main screen's repair button opens the popup, a finger on the battle-item slots the bag
            mPad.Run("tap \"" + PadDepot.At(PadDepot.P) + "/RepairBtn\"", "frames 1");
            Assert.IsType<JoyStick.Depot.RepairPanel>(Pad.Top);
            mPad.Run("tap \"" + ShopTests.Slots + "Image Button\"", "frames 1");
            Assert.True(Shown("UI Root (2D)/Camera/PackagePanel"));
            Assert.False(Shown(PadDepot.At(PadDepot.P)));

            // B is the popup's close: back to the main screen
            mPad.Keys(Pad.B);
            Assert.False(Shown("UI Root (2D)/Camera/RepariUI"));
            Assert.False(Shown("UI Root (2D)/Camera/PackagePanel"));
            Assert.True(Shown(PadDepot.At(PadDepot.P)));
        }

        /// <summary>The depot with the walk-through's lines (guide.txt) and the guide panel's pad panel (pad-guide.txt).</summary>
        private void EnterWithTheGuide()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadMatch.Scene()).ToArray());
        }

        /// <summary>The guide panel (GuidePanelUI_32) opened by the main screen's guide button.</summary>
        private void OpenGuidePanel()
        {
            mPad.Run("tap \"" + PadDepot.At(PadDepot.P) + "/YinDao\"", "frames 1");
        }

        [Fact]
        public void TheGuidesBackAndPassButtonsCloseItAndSocialNoLongerReturnsThere()
        {
            EnterWithTheGuide();
            OpenGuidePanel();
            Assert.True(GuidePanelController.mGuideOpen);
            Assert.IsType<JoyStick.Depot.Guide2>(Pad.Top);
            mPad.Keys(Pad.Right, Pad.A);
            Assert.False(Shown("UI Root (2D)/Camera/GuidePanelUI"));
            Assert.False(GuidePanelController.mGuideOpen);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);

            OpenGuidePanel();
            mPad.Run("tap \"UI Root (2D)/Camera/GuidePanelUI/Pass\"");
            Assert.False(Shown("UI Root (2D)/Camera/GuidePanelUI"));
            Assert.False(GuidePanelController.mGuideOpen);
            Assert.True(Shown(PadDepot.At(PadDepot.P)));
        }

        [Fact]
        public void TheGuidesTeachMeButtonStartsTheWalkThroughAtItsFirstStep()
        {
            EnterWithTheGuide();
            // a walk-through left at a later step
            ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep4;
            OpenGuidePanel();
            mPad.Keys(Pad.A);
            Assert.False(Shown("UI Root (2D)/Camera/GuidePanelUI"));
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep1, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.True(Shown("UI Root (2D)/Camera/ConsumerGuide/GuidePanel/Step1/PanelPlay"));
        }

        [Fact]
        public void ClosingAnAwardsDetailHidesItAndTheTankDetailsCloseGoesBackToTheMainScreen()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadActivity.Scene()).Concat(Scenes.Lines("tankinfo")).Concat(Scenes.Lines("pad-tankinfo")).ToArray());
            mPad.Run("server depot TSM_NoticeInit {\"id\":51}");
            mPad.Scene.WaitFor(() => OnActivityUIRefresh.mIns != null && Shown(PadDepot.At(PadActivity.A)));
            OnActivityUIRefresh.mIns.UpdateActivityAwardItem("3001");
            Assert.True(Shown("UI Root (2D)/Camera/ActivityPanel/Detail"));
            mPad.Run("tap \"UI Root (2D)/Camera/ActivityPanel/Detail/Close\"");
            Assert.False(Shown("UI Root (2D)/Camera/ActivityPanel/Detail"));

            PanelUIController.GetUI().GoToPanelUI(PanelUI.InfoPanelUI_33, true);
            mPad.Run("frames 1");
            Assert.IsType<JoyStick.Depot.TankDetail>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(Shown("UI Root (2D)/Camera/InfoPanelUI"));
            Assert.False(Shown(PadDepot.At(PadActivity.A)));
            Assert.True(Shown(PadDepot.At(PadDepot.P)));
        }

        [Fact]
        public void TheActivityRoulettesStartButtonFiresUnlessTheLotteryIsSpinning()
        {
            mPad = new Pad();
            // the activity window with its roulette page, opened on a notice before the room server's list (no other page shown)
            mPad.EnterDepot(PadDepot.Scene().Concat(Scenes.Lines("activity")).Concat(Scenes.Lines("pad-activity")).Concat(Scenes.Lines("pad-roulette")).ToArray());
            mPad.Run("server depot TSM_NoticeInit {\"id\":52}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.ActivityPanel);
            // moving onto a roulette's button chooses it; A fires, but not while the lottery spins
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ROULETTE {\"etype\":\"ERouletteType_Gold\"}"));
            LotteryUI.mLotteryButControl = false;
            mPad.Keys(Pad.A);
            Assert.False(mPad.Scene.Received("depot", "66:2"));
            LotteryUI.mLotteryButControl = true;
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Count("depot", "66:2") == 1);
        }

        [Fact]
        public void InAMembersTeamXOpensTheRoomWhoseMatchTipHasNoCancelAndOutOfItXPlays()
        {
            mPad = PadScreens.Enter(PadScreens.TeamLobby(), Scenes.Lines("pad-teamlobby"));
            string bottom = PadDepot.At(PadDepot.P) + "/BottomAnchor/ButtomOffset/";
            // the team comes while the task window is open (the room's lines held back), its leader starts the match; B closes the window
            mPad.Run("tap \"" + PadDepot.At(PadDepot.P) + "/LeftBottomAnchor/LeftBottomOffset/TaskObject\"",
                "server depot PROTO_CUSTOMTEAM.TSM_CUSTOMTEAM_INFO {\"mode\":0,\"maxNum\":7}", PadScreens.Members(12005, 12005),
                "server depot PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME {\"waitTime\":16}");
            mPad.Scene.WaitFor(() => EngineHost.FindPath(PadScreens.Room + "/PiPeiTip").activeSelf);
            mPad.Keys(Pad.B);
            Assert.True(Shown(bottom + "ViewTeam"));
            Assert.False(Shown(bottom + "PanelPlay"));
            // X: the room, under the member's tip, which has no cancel: B sends nothing; the tip's end gives the pad back to the room
            var thrown = new System.Collections.Generic.List<string>();
            System.Action<string, LogType> seen = (text, type) => { if (type == LogType.Exception) thrown.Add(text); };
            Debug.LogWritten += seen;
            mPad.Keys(Pad.X);
            Debug.LogWritten -= seen;
            Assert.IsType<JoyStick.Function.PiPeiTippanel>(Pad.Top);
            Assert.Empty(thrown);
            mPad.Keys(Pad.B);
            mPad.Run("server depot 64:11");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.ZuDuiPanel);
            Assert.False(mPad.Scene.Received("depot", "64:14"));
            Assert.False(mPad.Scene.Received("depot", "25:1"));
            // left: X is the quick battle again
            mPad.Keys(Pad.B, Pad.A);
            mPad.Run("server depot 64:6");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.DepotUI);
            mPad.Keys(Pad.X);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "25:1 PROTO_MATCH.TCM_ROOM_MATCH_ENTER"));
        }

        [Fact]
        public void TheTeamLeaderCancelsTheMatchAndTheQuitTipsCancelLeavesTheTeam()
        {
            mPad = new Pad();
            const string Team = "UI Root (2D)/Camera/TeamUI", Tip = Team + "/RealPanel/PiPeiTip", Leave = "tap \"" + Team + "/RealPanel/Team/ExitGame\"";
            mPad.EnterDepot(PadDepot.Scene().Concat(Scenes.Lines("teamlobby")).Concat(Scenes.Lines("pad-teamlobby")).Concat(new[]
            {
                "server depot TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":12005}]}", "server depot TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\"}]}", "frames 3",
            }).ToArray());
            mPad.Run("tap \"UI Root (2D)/Camera/MainUI/TeamButton\"");
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_MENBER_INFO {\"MenberList\":[{\"Pos\":0,\"PlayerID\":\"42\",\"PlayerName\":\"Tom\",\"Captain\":1,\"Ready\":1,\"Tank\":12005}]}");
            mPad.Scene.WaitFor(() => TeamUIPanel.s_isTeamLeader);
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME {\"waitTime\":30}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.PiPeiTippanel);
            // the tip's one button is the team's match cancel: B sends it, the tip shows it is cancelling
            mPad.Keys(Pad.B);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "64:14"));
            Assert.Equal("撤销匹配中...", Lobby.Text(Tip + "/m_Tip"));
            mPad.Run("server depot 64:11");
            mPad.Scene.WaitFor(() => !Shown(Tip));

            // the quit tip: B is its cancel, it closes without leaving
            mPad.Run(Leave);
            Assert.IsType<JoyStick.Function.ExitTipPanel>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(Shown(Team + "/QuitTip"));
            Assert.False(mPad.Scene.Received("depot", "64:5"));
            mPad.Run(Leave);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "64:5"));
            // the room server's answer closes the room: the main screen and its pad panel again, its bottom row with its buttons
            mPad.Run("server depot 64:6");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.DepotUI && Shown(PadDepot.At(PadDepot.P)));
            mPad.Keys(Pad.Up);
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.P) + "/LeftBottomAnchor/LeftBottomOffset/NewChat"));
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.P) + "/BottomAnchor/ButtomOffset/MoShiPlay"));
        }
    }
}
