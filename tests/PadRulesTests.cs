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
            mPad = new Pad();
            JSHub.sEnableJs = false;
            mPad.Run("add UI/Logo/Login-Button TankUnity.OnLoginAction", "add UI/Logo/LoginBtn TankUnity.UILoginBtn",
                "add UI/Logo JoyStick.Login.LogoUI", "add UI/Oil/Buy TankUnity.OnClickOilBuy", "add UI/Oil JoyStick.Depot.BuyOil", "frames 2");
            Assert.Null(EngineHost.FindPath("UI/Logo").GetComponent<JoyStick.Login.LogoUI>());
            Assert.Null(EngineHost.FindPath("UI/Oil").GetComponent<JoyStick.Depot.BuyOil>());
            Assert.NotNull(EngineHost.FindPath("UI/Oil/Buy").GetComponent<OnClickOilBuy>());
            Assert.False(Pad.Focused("UI/Logo/Login-Button"));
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
            mPad.EnterDepot(PadDepot.Scene().Concat(new[]
            {
                "hide \"UI Root (2D)/Camera/RepariUI\"", "add \"UI Root (2D)/Camera/RepariUI/Close\" TankUnity.OnOpenNewPanel",
                "hide \"UI Root (2D)/Camera/PackagePanel\"", "add \"UI Root (2D)/Camera/RepariUI/Bag\" TankUnity.OnOpenNewPanel",
                "set \"UI Root (2D)/Camera/RepariUI/Bag\" TankUnity.OnOpenNewPanel m_Panel PackageUI_30",
            }).ToArray());
            MainUI.s_MainUI.ShowRepair();
            mPad.Run("frames 1", "tap \"UI Root (2D)/Camera/RepariUI/Bag\"");
            Assert.True(Shown("UI Root (2D)/Camera/PackagePanel"));
            Assert.False(Shown(PadDepot.At(PadDepot.P)));

            mPad.Run("tap \"UI Root (2D)/Camera/RepariUI/Close\"");
            Assert.False(Shown("UI Root (2D)/Camera/RepariUI"));
            Assert.False(Shown("UI Root (2D)/Camera/PackagePanel"));
            Assert.True(Shown(PadDepot.At(PadDepot.P)));
        }

        /// <summary>The guide panel (GuidePanelUI_32) with its pad panel, opened as the garage's guide button opens it.</summary>
        private void OpenGuidePanel()
        {
            mPad.Run("add \"UI Root (2D)/Camera/GuideCtrl\" TankUnity.GuidePanelController", "hide \"UI Root (2D)/Camera/GuidePanelUI\"",
                "add \"UI Root (2D)/Camera/GuidePanelUI/Teach\" TankUnity.OnClickGuide", "add \"UI Root (2D)/Camera/GuidePanelUI/Back\" TankUnity.OnClickGuideClose",
                "add \"UI Root (2D)/Camera/GuidePanelUI/Pass\" TankUnity.OnClickCloseGuide",
                "add \"UI Root (2D)/Camera/GuidePanelUI\" JoyStick.Depot.Guide2", "frames 1");
            GuidePanelController.sGuidePanel.InitGuidePanel();
            mPad.Run("frames 1");
        }

        [Fact]
        public void TheGuidesBackAndPassButtonsCloseItAndSocialNoLongerReturnsThere()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene());
            OpenGuidePanel();
            Assert.True(GuidePanelController.mGuideOpen);
            Assert.IsType<JoyStick.Depot.Guide2>(Pad.Top);
            mPad.Keys(Pad.Right, Pad.A);
            Assert.False(Shown("UI Root (2D)/Camera/GuidePanelUI"));
            Assert.False(GuidePanelController.mGuideOpen);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);

            GuidePanelController.sGuidePanel.InitGuidePanel();
            mPad.Run("frames 1", "tap \"UI Root (2D)/Camera/GuidePanelUI/Pass\"");
            Assert.False(Shown("UI Root (2D)/Camera/GuidePanelUI"));
            Assert.False(GuidePanelController.mGuideOpen);
            Assert.True(Shown(PadDepot.At(PadDepot.P)));
        }

        [Fact]
        public void TheGuidesTeachMeButtonStartsTheWalkThroughAtItsFirstStep()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(new[]
            {
                "add \"UI Root (2D)/Camera/ConsumerGuide/GuidePanel/Center/Offset/QuitButton\" TankUnity.GuideQuitOnclick",
                "add \"UI Root (2D)/Camera/ConsumerGuide\" TankUnity.ConsumerGuideUI",
            }).ToArray());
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
            mPad.EnterDepot(PadDepot.Scene().Concat(PadActivity.Scene()).Concat(new[]
            {
                "add \"UI Root (2D)/Camera/ActivityPanel/Detail/Close\" TankUnity.OnClickActivityDetailClose",
                "hide \"UI Root (2D)/Camera/InfoPanelUI\"", "add \"UI Root (2D)/Camera/InfoPanelUI/Close\" CloseAllPanel",
                "add \"UI Root (2D)/Camera/InfoPanelUI/Share\" TankUnity.OnClickXuanYao", "add \"UI Root (2D)/Camera/InfoPanelUI\" JoyStick.Depot.TankDetail",
            }).ToArray());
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
            string page = "\"UI Root (2D)/Camera/ActivityPanel/Roulette";
            mPad.EnterDepot(PadDepot.Scene().Concat(new[]
            {
                // an activity window holding the roulette's page, opened by a button of the main screen
                "hide \"UI Root (2D)/Camera/ActivityPanel\"", "add " + page + "/LotteryBtn\" TankUnity.OnClickActivityRoulteet",
                "add " + page + "/LotteryBtn_Gold\" TankUnity.OnClickActivityRoulteet", "add " + page + "\" JoyStick.Depot.Activity.DaBaPanel",
                "add \"UI Root (2D)/Camera/ActivityPanel\" JoyStick.Depot.ActivityPanel",
                "add \"UI Root (2D)/Camera/MainUI/MainUIPanel/Open/Button\" TankUnity.OnBtnClose",
                "link \"UI Root (2D)/Camera/MainUI/MainUIPanel/Open/Button\" TankUnity.OnBtnClose otherUI \"UI Root (2D)/Camera/ActivityPanel\"",
            }).ToArray());
            mPad.Run("tap \"UI Root (2D)/Camera/MainUI/MainUIPanel/Open/Button\"", "frames 2");
            Assert.IsType<JoyStick.Depot.ActivityPanel>(Pad.Top);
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
        public void TheTeamLeaderCancelsTheMatchAndTheQuitTipsCancelLeavesTheTeam()
        {
            mPad = new Pad();
            string scene = "add Main TankUnity.MainUI\nadd Team/QuitTip TankUnity.TeamTip\nadd Team/FriendTip TankUnity.TeamTip\n"
                + "add Team/PiPei/Cancel TankUnity.OnClickCancelPP\nadd Team/PiPei TankUnity.PiPeiTip\nlink Team/PiPei TankUnity.PiPeiTip m_Cancecl Team/PiPei/Cancel\n"
                + "link Team/PiPei TankUnity.PiPeiTip m_Start Team/PiPei/S0 Team/PiPei/S1 Team/PiPei/S2 Team/PiPei/S3 Team/PiPei/S4 Team/PiPei/S5\n"
                + "add Team/PiPei JoyStick.Function.PiPeiTippanel\nhide Team/PiPei\n"
                + "add Team/QuitTip/Yes TankUnity.OnClickRealExitOrKick\nadd Team/QuitTip/No TankUnity.OnClickCloseExitPanel\n"
                + "add Team/QuitTip JoyStick.Function.ExitTipPanel\nhide Team/QuitTip\n"
                + "add Team TankUnity.TeamUIPanel\nlink Team TankUnity.TeamUIPanel m_QuitTip Team/QuitTip\nlink Team TankUnity.TeamUIPanel m_FriendTip Team/FriendTip\n"
                + "link Team TankUnity.TeamUIPanel m_PiPeiTip Team/PiPei\nadd Main/TeamButton TankUnity.OnClickCreateTeam\nadd Team/m_Close TankUnity.OnClickExitOrKick";
            for (int i = 0; i < 7; i++)
            {
                scene += "\nadd Team/Slot" + i + " TankUnity.TeamMember";
            }
            scene += "\nlink Team TankUnity.TeamUIPanel m_Members Team/Slot0 Team/Slot1 Team/Slot2 Team/Slot3 Team/Slot4 Team/Slot5 Team/Slot6";
            mPad.EnterDepot("server depot TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":12005}]}", "server depot TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\"}]}", "frames 3");
            mPad.Run(scene.Split('\n').Concat(new[] { "frames 2", "tap Main/TeamButton" }).ToArray());
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_MENBER_INFO {\"MenberList\":[{\"Pos\":0,\"PlayerID\":\"42\",\"PlayerName\":\"Tom\",\"Captain\":1,\"Ready\":1,\"Tank\":12005}]}");
            mPad.Scene.WaitFor(() => TeamUIPanel.s_isTeamLeader);
            mPad.Run("server depot PROTO_CUSTOMTEAM.TSM_RETURN_WAIT_TIME {\"waitTime\":30}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Function.PiPeiTippanel);
            // the tip's one button is the team's match cancel: B sends it, the tip shows it is cancelling
            mPad.Keys(Pad.B);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "64:14"));
            Assert.Equal("撤销匹配中...", Lobby.Text("Team/PiPei/m_Tip"));
            mPad.Run("server depot 64:11");
            mPad.Scene.WaitFor(() => !Shown("Team/PiPei"));

            // the quit tip: B is its cancel, it closes without leaving
            mPad.Run("tap Team/m_Close");
            Assert.IsType<JoyStick.Function.ExitTipPanel>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(Shown("Team/QuitTip"));
            Assert.False(mPad.Scene.Received("depot", "64:5"));
            mPad.Run("tap Team/m_Close");
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "64:5"));
        }
    }
}
