/*
 * Runs the activity area's jobs end to end through an ActivityDepot. Each test builds a fresh
 * depot and mounts the screens it needs. It then feeds server messages, each a name and a JSON
 * payload paired with a condition to wait on, and drives taps, typing and frame steps through
 * Run's text commands. Last, it checks sprites, labels, visibility, tips, the client messages Got
 * finds and static flags on TankNetDataHolder and other classes. xUnit makes a new instance of the
 * class for each test and calls Dispose after it, so each test's depot is disposed when that test
 * ends.
 */
using System;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the activity area's jobs rest on: badges and claims, refusals, what opens a
    /// screen and what does not, the channel build, the roulette's guards, the sign-in award's
    /// one showing, the guide's steps and the trial tank's states.
    /// </summary>
    public class ActivityRulesTests : IDisposable
    {
        /// <summary>
        /// Assigned at the start of every test, directly or through EnterWithGuide, and disposed by
        /// Dispose once the test is over.
        /// </summary>
        private ActivityDepot mDepot;

        public void Dispose()
        {
            mDepot.Dispose();
        }

        [Fact]
        public void ClaimsCountDownTheBadgeAndRefusalsShowTheServersError()
        {
            mDepot = new ActivityDepot();
            mDepot.AddActivityWindow();
            // The notice with id 51 opens the window with the activity list in place, so the badge
            // count below reflects the claimable entries before any tap.
            mDepot.OpenActivitiesOnNotice(51);
            // claimable: first recharge, one fuel, one rank, one notice
            Assert.Equal(4, TankNetDataHolder.sActivityCornertipsCount);

            // The first tab shows the first-recharge page active1, whose Rechange button carries
            // ACanGetUp while its award can be claimed.
            mDepot.Run("tap @ActivityPanel/m_TypeBaseObject/TypeItem0");
            Assert.Equal("ACanGetUp", mDepot.Sprite("ActivityPanel/CenterAnchor/Center/Content/active1/Rechange/Background"));
            // A draw reply with drawstatus 2 and an error is a refusal: once the server's text is
            // among the tips, neither the button sprite nor the badge count of 4 has moved.
            mDepot.Server("TSM_ACTIVE_DRAW", "{\"type\":1,\"id\":11,\"drawstatus\":2,\"error\":\"还没有充值\"}", () => mDepot.Tips.Contains("还没有充值"));
            Assert.Equal("ACanGetUp", mDepot.Sprite("ActivityPanel/CenterAnchor/Center/Content/active1/Rechange/Background"));
            Assert.Equal(4, TankNetDataHolder.sActivityCornertipsCount);

            // The same draw with drawstatus 5 and no error is the accepted claim: the badge goes
            // from 4 to 3 and the button turns to AHaveGetBlack3.
            mDepot.Server("TSM_ACTIVE_DRAW", "{\"type\":1,\"id\":11,\"drawstatus\":5}", () => TankNetDataHolder.sActivityCornertipsCount == 3);
            Assert.Equal("AHaveGetBlack3", mDepot.Sprite("ActivityPanel/CenterAnchor/Center/Content/active1/Rechange/Background"));
            Assert.True(TankNetDataHolder.sBShouChongGetAwardSuccees);
        }

        [Fact]
        public void UnclaimableButtonsSendNothingAndTheRechargeButtonOpensTheShop()
        {
            mDepot = new ActivityDepot();
            mDepot.AddActivityWindow();
            // Three types arrive: first recharge (type 1) with entry 11 and the rank type 4 with
            // entry 42, both at drawstatus 2, which leaves them unearned, and the notice type 5
            // with entry 51.
            mDepot.Server("TSM_ACTIVE_INIT", "{\"vecType\":[{\"type\":1,\"imgid\":1,\"vecInfo\":[{\"id\":11,\"drawstatus\":2}]},{\"type\":4,\"imgid\":4,\"vecInfo\":[{\"id\":42,\"drawstatus\":2,\"title\":\"中士\"}]},{\"type\":5,\"imgid\":5,\"vecInfo\":[{\"id\":51,\"title\":\"a\",\"desc\":\"x\"}]}]}",
                () => TankNetDataHolder.sActiveType != null);
            // The notice with id 51 opens the window on its active5 page.
            mDepot.Server("TSM_NoticeInit", "{\"id\":51}", () => mDepot.Shown("ActivityPanel/CenterAnchor/Center/Content/active5"));
            // Taps the rank tab's Get button for entry 42, then the recharge page's button.
            // Neither may send TCM_ACTIVE_DRAW, and the recharge button shows ARechargeUp and
            // opens BuyPanel instead. Five frames give the shop time to show.
            mDepot.Run("tap @ActivityPanel/m_TypeBaseObject/TypeItem1", "tap @ActivityPanel/CenterAnchor/Center/Content/active4/junxianItem/JunXianItem0/Get",
                "tap @ActivityPanel/m_TypeBaseObject/TypeItem0", "tap @ActivityPanel/CenterAnchor/Center/Content/active1/Rechange", "frames 5");
            Assert.Equal("ARechargeUp", mDepot.Sprite("ActivityPanel/CenterAnchor/Center/Content/active1/Rechange/Background"));
            Assert.True(mDepot.Shown("BuyPanel"));
            Assert.False(mDepot.Got("TCM_ACTIVE_DRAW"));
        }

        [Fact]
        public void TheActivityListAloneOpensNoWindowButLeavesTheLeagueToOpen()
        {
            mDepot = new ActivityDepot();
            mDepot.AddActivityWindow();
            // Cleared first, so the wait below proves that this init is what set it.
            TankNetDataHolder.sWaitToOpenLeagueRanking = false;
            mDepot.Server("TSM_ACTIVE_INIT", ActivityDepot.Activities, () => TankNetDataHolder.sWaitToOpenLeagueRanking);
            // Three frames give any window the chance to open before the check that ActivityPanel
            // stayed inactive.
            mDepot.Run("frames 3");
            Assert.False(mDepot.Find("ActivityPanel").activeSelf);
        }

        [Fact]
        public void TheDailyLeaguePanelOpensOnceALogin()
        {
            mDepot = new ActivityDepot();
            mDepot.AddLeaguePanel();
            // The first init of this login opens the league's RealPanel. After it is hidden, a
            // second init only sets sWaitToOpenLeagueRanking, and three frames later the panel is
            // still hidden.
            mDepot.Server("TSM_ACTIVE_INIT", ActivityDepot.Activities, () => mDepot.Shown("TeamWarPanel/RealPanel"));
            mDepot.Run("hide @TeamWarPanel/RealPanel");
            mDepot.Server("TSM_ACTIVE_INIT", ActivityDepot.Activities, () => TankNetDataHolder.sWaitToOpenLeagueRanking);
            mDepot.Run("frames 3");
            Assert.False(mDepot.Shown("TeamWarPanel/RealPanel"));

            // logging out makes it due again for the next login
            GameManager.Instance().GobackToLoginScene();
            Assert.Equal(0, TankNetDataHolder.sFirsyOpenLeagueRanking);
        }

        [Fact]
        public void GiftCodesAreSentAndARefusalClearsTheInput()
        {
            mDepot = new ActivityDepot();
            mDepot.AddActivityWindow();
            mDepot.OpenActivitiesOnNotice(51);
            // The typed text has spaces around AB12, while the message waited for carries just
            // AB12, so the code is trimmed before TCM_GIFT_DRAW goes out. TypeItem4 opens the
            // gift-code page active6.
            mDepot.Run("tap @ActivityPanel/m_TypeBaseObject/TypeItem4", "type @ActivityPanel/CenterAnchor/Center/Content/active6/Content/Input  AB12 ",
                "tap @ActivityPanel/CenterAnchor/Center/Content/active6/Content/Exchange");
            Assert.Equal("礼包兑换", mDepot.Text("ActivityPanel/CenterAnchor/Center/Content/active6/Content/ExchangeTitle"));
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_GIFT_DRAW {\"code\":\"AB12\"}"));
            // A reply with bsuc false shows the server's error as a tip and empties the input; one
            // with bsuc true shows the fixed mail-delivery tip.
            mDepot.Server("TSM_GIFT_DRAW", "{\"bsuc\":false,\"error\":\"礼包码无效\"}", () => mDepot.Tips.Contains("礼包码无效"));
            Assert.Equal("", mDepot.Text("ActivityPanel/CenterAnchor/Center/Content/active6/Content/Input"));

            mDepot.Server("TSM_GIFT_DRAW", "{\"bsuc\":true}", () => mDepot.Tips.Contains("你的礼包已经发放到邮件里，请注意查收"));
        }

        [Fact]
        public void ChannelGiftsComeOnlyOnTheChannelBuildAndCarryTheChannel()
        {
            mDepot = new ActivityDepot();
            mDepot.AddActivityWindow();
            // The channel build is switched on before module 2 opens; the wait is for the depot
            // log line that opening produces. The echo then stores the channel name in
            // sUCActivyChannel.
            PlatformManager.ANDROID_UC = true;
            mDepot.Server("TSM_MODULE_OPEN", "{\"moduleid\":2}", () => mDepot.Got("[depot] 70:0"));
            mDepot.Server("TSM_CHANNEL_GIFT_ECHO", "{\"channel\":\"UC\"}", () => TankNetDataHolder.sUCActivyChannel == "UC");
            mDepot.OpenActivitiesOnNotice(51);
            // the channel's tab comes first
            Assert.Equal("ATypeUpIcon7", mDepot.Sprite("ActivityPanel/m_TypeBaseObject/TypeItem0/baseBG"));
            // Opening the channel's tab asks for its gifts, carrying the channel name stored from
            // the echo.
            mDepot.Run("tap @ActivityPanel/m_TypeBaseObject/TypeItem0");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_CHANNEL_GIFT_COMMOND_INFO {\"channel\":\"UC\"}"));
            // Two gifts give rows named 1000000 and 1000001. The first lists its three items as
            // name*count, two to a line, so they take two lines. The second, with state 2, shows
            // no GetButton.
            mDepot.Server("TSM_CHANNEL_GIFT_INFO", "{\"gifts\":[{\"type\":1,\"title\":\"新手礼包\",\"content\":\"九游\",\"icon_id\":2002,\"state\":0,\"items\":[{\"id\":2001,\"number\":2},{\"id\":2002,\"number\":1},{\"id\":1001,\"number\":3}]},{\"type\":2,\"title\":\"等级礼包\",\"state\":2}]}",
                () => mDepot.Find("ActivityPanel/m_UCAwardBaseObject/1000001") != null);
            Assert.Equal("经验卡*2,金币袋*1\n修理包*3", mDepot.Text("ActivityPanel/m_UCAwardBaseObject/1000000/AwardDesc"));
            Assert.False(mDepot.Shown("ActivityPanel/m_UCAwardBaseObject/1000001/GetButton"));

            mDepot.Run("tap @ActivityPanel/m_UCAwardBaseObject/1000000/GetButton");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_CHANNEL_GIFT_COMMOND_GET {\"channel\":\"UC\",\"type\":1}"));
            // A result of 0 goes through Run's server command with no wait; after five frames the
            // GetButton is still shown. Only the result 1 below hides it.
            mDepot.Run("server depot TSM_CHANNEL_GIFT_GET {\"result\":0,\"type\":1}", "frames 5");
            Assert.True(mDepot.Shown("ActivityPanel/m_UCAwardBaseObject/1000000/GetButton"));
            mDepot.Server("TSM_CHANNEL_GIFT_GET", "{\"result\":1,\"type\":1}", () => !mDepot.Shown("ActivityPanel/m_UCAwardBaseObject/1000000/GetButton"));
        }

        [Fact]
        public void TheLotteryNeedsItsModuleAndIgnoresTapsWhileItSpins()
        {
            mDepot = new ActivityDepot();
            mDepot.AddLottery();
            // Before OpenLottery the roulette module is not open, so the main UI's luck button
            // sends no TCM_ROULETTE.
            mDepot.Run("tap @MainUI/MainUIPanel/TopRightAnchor/RightOffset/Func/Anchor/4_LuckObject", "frames 5");
            Assert.False(mDepot.Got("TCM_ROULETTE"));

            mDepot.OpenLottery();
            mDepot.Run("tap @LotteryPanel/CenterAnchor/Buttons/FireButton");
            // The stop position 3 arrives, and the test waits for mLotteryButControl to go false.
            // In that state the second Fire and the Close below are both ignored: one TCM_START is
            // counted and the panel stays up.
            mDepot.Server("TSM_STOPPOS", "{\"pos\":3}", () => !LotteryUI.mLotteryButControl);
            mDepot.Run("tap @LotteryPanel/CenterAnchor/Buttons/FireButton", "tap @LotteryPanel/CenterAnchor/Buttons/CloseButton", "frames 5");
            Assert.Equal(1, mDepot.Scene.Count("depot", "TCM_START"));
            Assert.True(mDepot.Shown("LotteryPanel"));

            // Collider3 shows once the wheel reaches stop position 3. Touching the turret trigger
            // onto it, then Close, does hide the panel.
            mDepot.Scene.WaitFor(() => mDepot.Shown("LotteryPanel/CenterAnchor/Cornerpanel/Collider3"));
            mDepot.Run("touch @LotteryPanel/mTurretTriggerObj @LotteryPanel/CenterAnchor/Cornerpanel/Collider3", "frames 2", "tap @LotteryPanel/CenterAnchor/Buttons/CloseButton", "frames 2");
            Assert.False(mDepot.Shown("LotteryPanel"));
        }

        [Fact]
        public void ALuckyOpeningAsksForTheLuckRoulette()
        {
            mDepot = new ActivityDepot();
            // With sActivityOpenByLuck set, the activity init asks for the luck roulette and
            // clears the flag, as the assert after it checks.
            TankNetDataHolder.sActivityOpenByLuck = true;
            mDepot.Server("TSM_ACTIVE_INIT", ActivityDepot.Activities, () => mDepot.Got("TCM_ROULETTE {\"etype\":\"EROULETTE_LUCK\"}"));
            Assert.False(TankNetDataHolder.sActivityOpenByLuck);
        }

        [Fact]
        public void ARefusedTaskClaimShowsTheErrorAndKeepsTheButton()
        {
            mDepot = new ActivityDepot();
            mDepot.Server("TSM_Task_INIT", ActivityDepot.Tasks, () => mDepot.Find(ActivityDepot.TaskRows + "TaskItem10001") != null);
            mDepot.OpenTasks();
            // claimable first, then unfinished, then done; daily tasks are on another tab
            Assert.Equal("神射手", mDepot.Text(ActivityDepot.TaskRows + "TaskItem10001/Title/Name"));
            Assert.Null(mDepot.Find(ActivityDepot.TaskRows + "TaskItem10003"));
            Assert.True(mDepot.Shown("TaskPanel/CenterAnchor/Menu/Main/Flag") && mDepot.Shown("TaskPanel/CenterAnchor/Menu/Dayly/Flag"));
            Assert.False(mDepot.Shown("TaskPanel/CenterAnchor/Menu/Branch/Flag"));
            // The unfinished task 10002 offers no claim button.
            Assert.False(mDepot.Shown(ActivityDepot.TaskRows + "TaskItem10002/Title/GetAwardButton"));

            // A task draw that carries an error is refused even with drawstatus 5, the status an
            // accepted activity draw had in the first test. The error shows as a tip, 10001 keeps
            // its claim button and the task badge stays at 3.
            mDepot.Server("TSM_TASK_DRAW", "{\"id\":103,\"drawstatus\":5,\"error\":\"任务还没有完成\"}", () => mDepot.Tips.Contains("任务还没有完成"));
            Assert.True(mDepot.Shown(ActivityDepot.TaskRows + "TaskItem10001/Title/GetAwardButton"));
            Assert.Equal(3, TankNetDataHolder.sTaskCornertipsCount);
        }

        [Fact]
        public void TheSignInAwardOpensOnceAndClosesForGood()
        {
            mDepot = new ActivityDepot();
            // The sign-in award opens SeqLoginUI and leaves DepotMessage.isSeqLogin false; closing
            // the window then hides it.
            mDepot.Server("TSM_ROWLOGIN_AWARD", "{\"day\":1,\"awards\":[{\"day\":1,\"itemid\":2001,\"itemcount\":1}]}", () => mDepot.Shown("SeqLoginUI"));
            Assert.False(DepotMessage.isSeqLogin);
            mDepot.Run("tap @SeqLoginUI/Close", "frames 5");
            Assert.False(mDepot.Shown("SeqLoginUI"));
        }

        /// <summary>The new-player guide's overlay in the depot, after the tutorial battle or a guide step left STEP.</summary>
        private void EnterWithGuide(bool tutorialWon, ConsumerGuideType step)
        {
            mDepot = new ActivityDepot();
            // A won tutorial and the guide step are both set before ConsumerGuideUI is added, so
            // it finds them in place when it starts; two frames let the added components run.
            DepotMessage.isOpenGuideResultPanel = tutorialWon;
            ConsumerGuideManager.m_CurConsumerGuideType = step;
            mDepot.Run("add @ConsumerGuide/GuidePanel/Center/Offset/QuitButton TankUnity.GuideQuitOnclick",
                "add @ConsumerGuide TankUnity.ConsumerGuideUI", "frames 2");
        }

        [Fact]
        public void AWonTutorialStartsTheGuideWithABattleThatCannotBeSkipped()
        {
            // A won tutorial with the guide closed moves the guide to Step1 and shows its battle
            // panel without the quit button. It also clears the won flag, as the assert after it
            // checks, and records command 351.
            EnterWithGuide(true, ConsumerGuideType.ConsumerGuideStepClose);
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep1, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.True(mDepot.Shown("ConsumerGuide/GuidePanel/Step1/PanelPlay"));
            Assert.False(mDepot.Shown("ConsumerGuide/GuidePanel/Center/Offset/QuitButton"));
            Assert.False(DepotMessage.isOpenGuideResultPanel);
            Assert.Contains(351, mDepot.Commands);
        }

        [Fact]
        public void TheGuideGoesOnAfterItsBattleAndStopsWhenSkipped()
        {
            // Back from step 2_1's battle with no won tutorial, the guide goes on to Step3 with
            // its mail pointer and text. Quitting then hides the panel and closes the guide.
            EnterWithGuide(false, ConsumerGuideType.ConsumerGuideStep2_1);
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep3, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.True(mDepot.Shown("ConsumerGuide/GuidePanel/Step3/OffsetMail1/Mail1"));
            Assert.StartsWith("怎么样？配件加强后", mDepot.Text("ConsumerGuide/GuidePanel/Center/Offset/Contents"));

            mDepot.Run("tap @ConsumerGuide/GuidePanel/Center/Offset/QuitButton");
            Assert.False(mDepot.Shown("ConsumerGuide/GuidePanel"));
            Assert.Equal(ConsumerGuideType.ConsumerGuideStepClose, ConsumerGuideManager.m_CurConsumerGuideType);
        }

        [Fact]
        public void AGuideButtonPressedOutOfTurnDoesNothing()
        {
            mDepot = new ActivityDepot();
            mDepot.AddGuide();
            // The prefix for tapping a guide button by its path under the guide's panel.
            string g = "tap @" + ActivityDepot.Guide;
            // at step 6 the claim, the way back and the later steps' buttons are hidden: their taps are refused
            mDepot.Run(g + "Step6/OffsetTask2/Task2/Btn", g + "Step6/OffsetTask3/Task3/Btn", g + "Step7/OffsetActivity1/Activity1/Btn",
                g + "Step7/OffsetActivity2/Activity2/Btn", g + "Step8/OffsetShooting1/Shooting1/Btn", "frames 3");
            Assert.True(mDepot.Shown("MainUI") && !mDepot.Shown("TaskPanel") && !mDepot.Shown("ActivityPanel") && !mDepot.Shown("LotteryPanel"));
            // No depot log line starting 60: or 66: may appear, so none of the refused taps
            // reached the depot.
            Assert.False(mDepot.Got("[depot] 60:") || mDepot.Got("[depot] 66:"));

            // the tasks in and the task panel opened: its button again, or the way back before the claim, does nothing
            mDepot.Server("TSM_Task_INIT", ActivityDepot.Tasks, () => mDepot.Find(ActivityDepot.TaskRows + "TaskItem10000") != null);
            // Task1's button twice and then Task3's: the task panel opens, Task2's pointer stays
            // up, the step stays 6 and no 60: line appears.
            mDepot.Run(g + "Step6/OffsetTask1/Task1/Btn", g + "Step6/OffsetTask1/Task1/Btn", g + "Step6/OffsetTask3/Task3/Btn", "frames 3");
            Assert.True(mDepot.Shown("TaskPanel") && mDepot.Shown(ActivityDepot.Guide + "Step6/OffsetTask2/Task2"));
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep6, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.False(mDepot.Got("[depot] 60:"));
        }

        [Fact]
        public void ALostTutorialStartsNoGuide()
        {
            // With neither a won tutorial nor an open step, command 351 is never sent and the
            // guide stays closed.
            EnterWithGuide(false, ConsumerGuideType.ConsumerGuideStepClose);
            Assert.DoesNotContain(351, mDepot.Commands);
            Assert.Equal(ConsumerGuideType.ConsumerGuideStepClose, ConsumerGuideManager.m_CurConsumerGuideType);
        }

        [Fact]
        public void TheTrialEndsHiddenAfterARechargeAndForgetsANullState()
        {
            mDepot = new ActivityDepot();
            // The trial screen gets two frames to start before the first info arrives.
            mDepot.Screen("trial");
            mDepot.Run("frames 2");
            // an unknown tank shows no offer
            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":1,\"tankid\":99999,\"count\":3,\"tankitemid\":3002}", () => NewerGuideMainUI.sStateInfo != null);
            Assert.Equal("", mDepot.Text("NewGuide/UI1/sLabelType_1"));
            // State 1 with tank 12005 shows sMark and state 3 hides it. State 0 sets sStateInfo
            // back to null.
            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":1,\"tankid\":12005,\"count\":3,\"tankitemid\":3002}", () => mDepot.Shown("NewGuide/sMark"));
            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":3,\"tankid\":12005}", () => !mDepot.Shown("NewGuide/sMark"));
            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":0}", () => NewerGuideMainUI.sStateInfo == null);
        }

        [Fact]
        public void CancellingTheRatingSendsNothing()
        {
            mDepot = new ActivityDepot();
            // Code 7 opens a tip whose Sure button gets type 3. Cancel closes the tip and sends no
            // TCM_ASSESS.
            mDepot.Server("TSM_ASSESS", "{\"code\":7,\"Url\":\"http://127.0.0.1:19103/rate.html\"}", () => mDepot.Shown("TipRoot/Tip"));
            Assert.Equal(3, mDepot.Find("TipRoot/Tip/Sure").GetComponent<OnClickTipSure>().m_Type);
            mDepot.Run("tap @TipRoot/Tip/Cancel", "frames 5");
            Assert.False(mDepot.Shown("TipRoot/Tip"));
            Assert.False(mDepot.Got("TCM_ASSESS"));
        }
    }
}
