/*
 * Tests drive the depot's activity features through a scripted scene. ActivityDepot builds a
 * logged-in depot with two selected tanks, records UI messages, tips and log lines, and offers
 * helpers that load screens, run script lines, push server messages on the depot link and wait
 * until the game reflects them. Each test builds a fresh ActivityDepot, adds the screens it needs,
 * then alternates taps with server replies and waits on a condition after each step. Static game
 * state is cleared when a depot is constructed, not when it is disposed, so the next test's
 * constructor is what removes one test's leftovers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A logged-in player with two tanks in the depot's main screen (example/scenes/main.txt: its data script, the task
    /// window and its auto show, the dialogs); the screens of the activities, roulette, tasks and guides are the files
    /// under example/scenes README's section names, added by each test. The screens' messages (1002), the tips among them
    /// (1002/211), and the log are recorded.
    /// </summary>
    internal class ActivityDepot : IDisposable, IUIUpdate
    {
        /// <summary>
        /// Prefix that Find, Shown, Text and the "@" substitution in Run all put in front of their
        /// paths, so every path a test writes is relative to the camera.
        /// </summary>
        public const string Cam = "UI Root (2D)/Camera/";
        /// <summary>
        /// The running scene; tests call its WaitFor and Received directly, and every helper below
        /// goes through it.
        /// </summary>
        public readonly LoginScene Scene;
        /// <summary>
        /// Holds the payload of each type-1002 message whose command is General_Panel_2, in arrival
        /// order.
        /// </summary>
        public readonly List<string> Tips = new List<string>();
        /// <summary>
        /// Every Debug log text written after construction finishes; the share, rate-us and
        /// tutorial tests search it.
        /// </summary>
        public readonly List<string> Logs = new List<string>();
        /// <summary>
        /// Command of every type-1002 message in arrival order, duplicates kept; the league test
        /// looks for 318 here.
        /// </summary>
        public readonly List<int> Commands = new List<int>();

        /// <summary>The activities', tasks' and guides' state a player leaves behind.</summary>
        internal static void Reset()
        {
            // These fields are static and outlive a test, so without this a previous test's
            // activity list, open modules or guide step would still be set, and a wait such as
            // sActiveType != null would pass before any server message arrived.
            TankNetDataHolder.sActiveType = null;
            TankNetDataHolder.sTaskType = null;
            TankNetDataHolder.sActivityCornertipsCount = 0;
            TankNetDataHolder.sTaskCornertipsCount = 0;
            TankNetDataHolder.sActivityOpen = false;
            TankNetDataHolder.sWaitToOpenActivity = false;
            TankNetDataHolder.mChouJiangOpen = null;
            TankNetDataHolder.mUCActiveOpen = null;
            TankNetDataHolder.sUCActivyChannel = string.Empty;
            TankNetDataHolder.sCheckSelTanks = false;
            TankNetDataHolder.sHaveGuideStatus = 0;
            TankNetDataHolder.sWaitToOpenLeagueRanking = false;
            TankNetDataHolder.sFirsyOpenLeagueRanking = 0;
            DepotMessage.isSeqLogin = false;
            DepotMessage.sAwardData = null;
            DepotMessage.isOpenGuideResultPanel = false;
            // With the guide closed, the guide overlay stays off unless a test sets a step itself,
            // as AddGuide does.
            ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStepClose;
            NewerGuideMainUI.sStateInfo = null;
            NewerGuideMainUI.sStdItem = null;
            UITipPanel.s_ShowAess = false;
            // The roulette test waits for mLotteryButControl to turn false after a stop position
            // and true again once the prizes show, so every depot must start with it true.
            LotteryUI.mLotteryButControl = true;
            LotteryUI.mLotteryState = 10;
            PlatformManager.ANDROID_UC = false;
        }

        /// <summary>SHARE: the login server offered a battle report to share, as in Lobby.Enter.</summary>
        public ActivityDepot(string share = null)
        {
            // Statics are cleared before the scene exists, so the new scene never sees another
            // test's values.
            Reset();
            Lobby.Reset();
            Scene = new LoginScene();
            // Set before EnterDepot so the depot sees them on entry; with no share the flag is
            // false and the message null.
            GameManager.sDisplayShare = share != null;
            GameManager.sMessageShare = share;
            // The player name in this JSON is what the tutorial test later expects in
            // OnClickToGuideDitu.sPlayerName.
            Scene.EnterDepot("alice", "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":5000,\"SumDamage\":\"0\"}", Lobby.Scene().ToArray());
            // Two tanks, t1 at position 0 and t2 at position 1; the guide step-5 test relies on
            // this order when the current index moves from 0 to 1.
            Scene.Run("server depot TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":10003},{\"Id\":\"t2\",\"StdID\":12005}]}",
                "server depot TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\",\"Position\":0},{\"Id\":\"t2\",\"Position\":1}]}");
            // Tests may only start once both selections are stored, because tank index and tank
            // panels read sSelTanks.
            Scene.WaitFor(() => TankNetDataHolder.sSelTanks != null && TankNetDataHolder.sSelTanks.Count == 2);
            // Two frames let the main screen finish its first updates before anything is recorded.
            Run("frames 2");
            // The observer and log handler are attached last, so Commands, Tips and Logs hold only
            // what tests cause, not the login and tank setup.
            GameManager.RegisterUIUpdateObserver(this);
            Debug.LogWritten += Logged;
        }

        /// <summary>
        /// The log type is ignored, so warnings and errors are stored alongside ordinary lines.
        /// </summary>
        private void Logged(string text, LogType type)
        {
            Logs.Add(text);
        }

        public void Dispose()
        {
            // Handlers are detached before the scene is disposed, so nothing the scene does while
            // shutting down reaches this depot's lists.
            Debug.LogWritten -= Logged;
            GameManager.UnRegisterUIUpdateObserver(this);
            Scene.Dispose();
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Only type 1002 is recorded; a General_Panel_2 message lands in both Commands and
            // Tips.
            if (Msg.mType == 1002)
            {
                Commands.Add(Msg.mCmd);
            }
            if (Msg.mType == 1002 && Msg.mCmd == (int)UIPanelType.General_Panel_2)
            {
                Tips.Add((string)Msg.mObj);
            }
        }

        /// <summary>The screen NAME's lines, example/scenes/NAME.txt.</summary>
        public void Screen(string name)
        {
            // The script lines go to Scene.Run unchanged, so "@" words in a screen file are not
            // expanded as they are in Run.
            Scene.Run(Scenes.Lines(name));
        }

        /// <summary>Run lines; a word "@PATH" is the quoted path "UI Root (2D)/Camera/PATH".</summary>
        public void Run(params string[] lines)
        {
            // Example: "tap @MainUI/TaskObject" becomes tap "UI Root
            // (2D)/Camera/MainUI/TaskObject". \S* stops at whitespace, so a path cannot hold a
            // space, and every "@" word in a line is expanded, as the two-path touch lines need.
            Scene.Run(lines.Select(l => Regex.Replace(l, "@(\\S*)", "\"" + Cam + "$1\"")).ToArray());
        }

        /// <summary>The server stand-in sends CLASS with JSON on the depot link, and the frames run until the game has it.</summary>
        public void Server(string cls, string json, Func<bool> until)
        {
            // The message goes out in one Run, then frames run until UNTIL holds; UNTIL is the
            // only sign the game handled it, so it must become true only after handling.
            Scene.Run("server depot " + cls + " " + json);
            Scene.WaitFor(until);
        }

        public GameObject Find(string path)
        {
            // Returns null when nothing is at the path; Shown and Text test for that.
            return EngineHost.FindPath(Cam + path);
        }

        public bool Shown(string path)
        {
            // False both for a missing object and for one under an inactive parent, since
            // activeInHierarchy is used.
            GameObject go = Find(path);
            return go != null && go.activeInHierarchy;
        }

        /// <summary>The label's text, or null while there is no object at PATH.</summary>
        public string Text(string path)
        {
            GameObject go = Find(path);
            // An existing object at PATH is expected to carry a UILabel.
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        public string Sprite(string path)
        {
            // Unlike Text, expects an object with a UISprite to exist at PATH.
            return Find(path).GetComponent<UISprite>().spriteName;
        }

        public bool Got(string text)
        {
            // Tests pass both bare class names such as "TCM_START" and full "[depot] 60:7 ..."
            // lines; what counts as a match is left to Scene.Received.
            return Scene.Received("depot", text);
        }

        /// <summary>The activity window (activity.txt), hidden until opened; its pages under Content.</summary>
        public void AddActivityWindow()
        {
            // One frame after loading puts the window in place before a notice or guide step opens
            // it.
            Screen("activity");
            Run("frames 1");
        }

        /// <summary>
        /// Relative to Cam; pages are named by activity type, active4 for ranks and active5 for
        /// notices.
        /// </summary>
        public const string Content = "ActivityPanel/CenterAnchor/Center/Content/";

        /// <summary>First recharge (one claimable), fuel (one claimable, one later), two ranks, two notices and the gift code.</summary>
        public const string Activities = "{\"vecType\":[" +
            "{\"type\":1,\"imgid\":1,\"vecInfo\":[{\"id\":11,\"drawstatus\":4,\"vecitem\":[{\"itemid\":2001,\"itemcount\":2},{\"itemid\":2002,\"itemcount\":1}]}]}," +
            "{\"type\":3,\"imgid\":3,\"vecInfo\":[{\"id\":31,\"drawstatus\":4,\"desc\":\"12:00 补给\",\"havetime\":600},{\"id\":32,\"drawstatus\":2,\"desc\":\"18:00 补给\",\"havetime\":3600}]}," +
            "{\"type\":4,\"imgid\":4,\"vecInfo\":[{\"id\":41,\"drawstatus\":4,\"imgid\":2,\"title\":\"下士\",\"vecitem\":[{\"itemid\":3001,\"itemcount\":5}]},{\"id\":42,\"drawstatus\":2,\"imgid\":3,\"title\":\"中士\",\"vecitem\":[{\"itemid\":3002,\"itemcount\":1}]}]}," +
            "{\"type\":5,\"imgid\":5,\"vecInfo\":[{\"id\":51,\"drawstatus\":4,\"title\":\"停服维护\",\"desc\":\"1,2,今晚停服\"},{\"id\":52,\"title\":\"新版本\",\"desc\":\"a,b,新坦克上线\"}]}," +
            "{\"type\":6,\"imgid\":6,\"vecInfo\":[{\"id\":61,\"title\":\"礼包兑换\",\"desc\":\"输入礼包码\"}]}]}";

        /// <summary>The room server's activity list, then a notice that opens the window on it.</summary>
        public void OpenActivitiesOnNotice(uint notice)
        {
            // The list must be stored before the notice is sent; the notice's wait passes only
            // once the notice page active5 is shown.
            Server("TSM_ACTIVE_INIT", Activities, () => TankNetDataHolder.sActiveType != null);
            Server("TSM_NoticeInit", "{\"id\":" + notice + "}", () => Shown(Content + "active5"));
        }

        /// <summary>The lottery screen (lottery.txt: it listens, hidden) and the main screen's lottery button.</summary>
        public void AddLottery()
        {
            // One frame lets the lottery screen register before the module or the button is used.
            Screen("lottery");
            Run("frames 1");
        }

        /// <summary>
        /// Main screen's lottery button, relative to Cam; OpenLottery prefixes it with "@".
        /// </summary>
        public const string LuckButton = "MainUI/MainUIPanel/TopRightAnchor/RightOffset/Func/Anchor/4_LuckObject";

        /// <summary>
        /// Twelve prizes, the fourth marked rare; one spin costs 1000, ten cost 9000, a refresh
        /// 200, which OpenLottery waits to see on the refresh button.
        /// </summary>
        public const string Roulette = "{\"eRouletteType\":0,\"eConsumeType\":0,\"ConsumeItemNum\":1000,\"ConsumeItemNum10\":9000,\"RefreshConsume\":200,\"Items\":[" +
            "{\"stditemid\":1001,\"count\":1},{\"stditemid\":1002,\"count\":2},{\"stditemid\":1003,\"count\":1},{\"stditemid\":2001,\"count\":5,\"brare\":true}," +
            "{\"stditemid\":2002,\"count\":1},{\"stditemid\":3001,\"count\":3},{\"stditemid\":3002,\"count\":1},{\"stditemid\":4001,\"count\":10}," +
            "{\"stditemid\":1001,\"count\":2},{\"stditemid\":1002,\"count\":1},{\"stditemid\":1003,\"count\":3},{\"stditemid\":2001,\"count\":1}]}";

        /// <summary>The roulette module is open, the player asks for the lottery and the server answers with its prizes.</summary>
        public void OpenLottery()
        {
            // The button is tapped only once mChouJiangOpen is set by module 1's opening.
            Server("TSM_MODULE_OPEN", "{\"moduleid\":1}", () => TankNetDataHolder.mChouJiangOpen != null);
            Run("tap @" + LuckButton);
            // Waiting for the request ensures the reply is sent only after the game asked for it.
            Scene.WaitFor(() => Got("TCM_ROULETTE {\"etype\":\"ERT_ALL\"}"));
            // The wait needs both the stored roulette and the refresh label, so the panel has been
            // filled from the reply before a test taps it.
            Server("TSM_ROULETTE", Roulette, () => LotteryOnClickPropsInfo.roulette != null && Text("LotteryPanel/CenterAnchor/Buttons/UpdateButton/Label") == "200");
        }

        /// <summary>
        /// Three type-2 tasks: 101 at drawstatus 5, 102 and 103 at 0, plus one type-1 task 201 at
        /// 0. The task test sees row 10000 hold 102 and row 10002 hold 101, and the badge read 3,
        /// counting 102, 103 and 201.
        /// </summary>
        public const string Tasks = "{\"vecType\":[{\"type\":2,\"imgid\":1,\"vecInfo\":[" +
            "{\"id\":101,\"drawstatus\":5,\"title\":\"初出茅庐\",\"desc\":\"完成3场战斗\",\"vecaward\":[{\"itemid\":2002,\"itemcount\":1,\"type\":1}]}," +
            "{\"id\":102,\"drawstatus\":0,\"title\":\"首战告捷\",\"desc\":\"赢得1场战斗\",\"vecaward\":[{\"itemid\":2001,\"itemcount\":2,\"type\":1},{\"itemid\":1001,\"itemcount\":5,\"type\":9}]}," +
            "{\"id\":103,\"drawstatus\":0,\"title\":\"神射手\",\"desc\":\"击毁5辆坦克\"}]}," +
            "{\"type\":1,\"imgid\":2,\"vecInfo\":[{\"id\":201,\"drawstatus\":0,\"title\":\"每日签到\",\"desc\":\"登录游戏\"}]}]}";

        /// <summary>
        /// Rows are named TaskItem10000 upward in display order, not by task id.
        /// </summary>
        public const string TaskRows = "TaskPanel/CenterAnchor/Center/Content/TaskItem/";

        /// <summary>The main screen's task button, which opens the task window (main.txt's TaskPanel).</summary>
        public void OpenTasks()
        {
            // One frame lets the task window open before a test reads its rows.
            Run("tap @MainUI/MainUIPanel/LeftBottomAnchor/LeftBottomOffset/TaskObject", "frames 1");
        }

        /// <summary>The league (LeagueUIPanel on TeamWarPanel, listening; LeagueUIPanel_24 opens its content RealPanel, hidden).</summary>
        public void AddLeaguePanel()
        {
            // The league lines and the two frames go in one Run, unlike Screen, so the panel
            // settles before the activity list arrives.
            Scene.Run(Scenes.Lines("league").Concat(new[] { "frames 2" }).ToArray());
        }

        /// <summary>
        /// Guide overlay path under Cam; each step's buttons are under StepN.
        /// </summary>
        public const string Guide = "ConsumerGuide/GuidePanel/";

        /// <summary>
        /// Back in the depot from one of the guide's battles (after step 2 or 5): the mailbox, the activity window and the
        /// lottery beside the main screen, the walk-through (guide.txt), whose overlay goes on at the step after FROM (the
        /// step is the game's state a battle of the guide left, set here), and the roulette module open.
        /// </summary>
        public void AddGuide(ConsumerGuideType from = ConsumerGuideType.ConsumerGuideStep5_1)
        {
            // Order matters: mail, activity window and lottery must exist before the guide screen
            // whose steps open them.
            Scene.Run(SocialScene.Mailbox);
            AddActivityWindow();
            AddLottery();
            Screen("guide");
            // Set after the guide screen is loaded and before its frames run, as a guide battle
            // would leave it; the overlay then starts at the step after this one.
            ConsumerGuideManager.m_CurConsumerGuideType = from;
            Run("frames 2");
            // Opened last so that step 8 can ask for the lottery.
            Server("TSM_MODULE_OPEN", "{\"moduleid\":1}", () => TankNetDataHolder.mChouJiangOpen != null);
        }
    }

    /// <summary>
    /// The activity area's jobs from the start: the activity centre, the roulette, the tasks, the
    /// consecutive-login award, the guides, the trial tank and the rate-us prompt.
    /// </summary>
    public class ActivityTests : IDisposable
    {
        /// <summary>
        /// Set by each test; xUnit makes a new instance per test and calls Dispose after it.
        /// </summary>
        private ActivityDepot mDepot;

        public void Dispose()
        {
            mDepot.Dispose();
        }

        [Fact]
        public void ActivityCentreOpensOnANoticeAndClaimsARankAward()
        {
            mDepot = new ActivityDepot();
            mDepot.AddActivityWindow();
            mDepot.OpenActivitiesOnNotice(52);
            // Notice 52's desc is "a,b,..." and the label shows only the part after the second
            // comma.
            Assert.Equal("新坦克上线", mDepot.Text("ActivityPanel/CenterAnchor/Center/Content/active5/Right/noticePanel/noticeCollide/noticeDes"));

            // TypeItem2 shows the rank page active4; Get on row 0 claims rank 41, the one with
            // drawstatus 4.
            mDepot.Run("tap @ActivityPanel/m_TypeBaseObject/TypeItem2", "tap @ActivityPanel/CenterAnchor/Center/Content/active4/junxianItem/JunXianItem0/Get");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_ACTIVE_DRAW {\"id\":41,\"type\":4}"));
            // Once 41 is answered with drawstatus 5, row 0 shows the next rank, 42, and row 1 is
            // hidden, so a claimed rank leaves the list.
            mDepot.Server("TSM_ACTIVE_DRAW", "{\"type\":4,\"id\":41,\"drawstatus\":5}", () => mDepot.Text("ActivityPanel/CenterAnchor/Center/Content/active4/junxianItem/JunXianItem0/junxian/Name") == "中士");
            Assert.False(mDepot.Shown("ActivityPanel/CenterAnchor/Center/Content/active4/junxianItem/JunXianItem1"));

            // a list whose first rank is claimed already puts the next one in the first row's first column
            mDepot.Server("TSM_ACTIVE_INIT", ActivityDepot.Activities.Replace("\"id\":41,\"drawstatus\":4", "\"id\":41,\"drawstatus\":5"),
                () => TankNetDataHolder.sActiveType.Any(t => t.vecInfo.Any(v => v.id == 41)));
            // Re-tapping the tab rebuilds the rank page from the new list; the position is read
            // with no frames between.
            mDepot.Run("tap @ActivityPanel/m_TypeBaseObject/TypeItem2");
            Vector3 place = mDepot.Find(ActivityDepot.Content + "active4/junxianItem/JunXianItem1").transform.localPosition;
            Assert.Equal(new[] { -180f, 77f }, new[] { place.x, place.y });
        }

        [Fact]
        public void GuideStep5ShowsTheNextTankAndItsBattleButtonOpensTheModePanel()
        {
            mDepot = new ActivityDepot();
            // AddGuide's default step is Step5_1; the test then moves it back to Step5.
            mDepot.AddGuide();
            // the crew's step 4 done: step 5's button presses the tank arrow, then the battle's button opens the mode panel
            ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep5;
            // Game message 351 is sent with the step at Step5, before step 5's button is tapped.
            DepotMessage.SendGameMessage(351);
            mDepot.Run("tap @" + ActivityDepot.Guide + "Step5/OffsetChangeTank/ChangeTank1/Btn", "frames 2");
            // The tap moved the current tank from index 0 (t1) to 1 (t2) and advanced the step to
            // Step5_1.
            Assert.Equal(1, TankNetDataHolder.GetCurTankIndex());
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep5_1, ConsumerGuideManager.m_CurConsumerGuideType);
            mDepot.Run("tap @" + ActivityDepot.Guide + "Step1/PanelPlay", "frames 2");
            // Step 1's play button swaps the main screen for the mode panel.
            Assert.True(mDepot.Shown("ModelPanelUI") && !mDepot.Shown("MainUI/MainUIPanel"));
        }

        [Fact]
        public void DailyLeaguePanelOpensAfterTheActivityList()
        {
            mDepot = new ActivityDepot();
            mDepot.AddLeaguePanel();
            // The activity list alone opens the league's RealPanel, with no tap.
            mDepot.Server("TSM_ACTIVE_INIT", ActivityDepot.Activities, () => mDepot.Shown("TeamWarPanel/RealPanel"));
            // Command 318 is among the recorded type-1002 messages.
            Assert.Contains(318, mDepot.Commands);
        }

        [Fact]
        public void RouletteSpinsOnceThenTenTimes()
        {
            mDepot = new ActivityDepot();
            mDepot.AddLottery();
            mDepot.OpenLottery();
            // The fire button sends TCM_START; the stop position comes back only after that
            // request is seen.
            mDepot.Run("tap @LotteryPanel/CenterAnchor/Buttons/FireButton");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_START"));
            // Stop position 3 turns mLotteryButControl false while the wheel turns.
            mDepot.Server("TSM_STOPPOS", "{\"pos\":3}", () => !LotteryUI.mLotteryButControl);
            mDepot.Scene.WaitFor(() => mDepot.Shown("LotteryPanel/CenterAnchor/Cornerpanel/Collider3"));
            // The turret trigger touching collider 3 lights prize 3's effect within two frames.
            mDepot.Run("touch @LotteryPanel/mTurretTriggerObj @LotteryPanel/CenterAnchor/Cornerpanel/Collider3", "frames 2");
            Assert.True(mDepot.Shown("LotteryPanel/CenterAnchor/Cornerpanel/Effect3"));
            // Landing on prize 3 sends a 66:3 message on the depot link.
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 66:3"));

            mDepot.Run("tap @LotteryPanel/CenterAnchor/Buttons/BurstsButton");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_START10"));
            // Four stop positions; the wheel stops last on 9, so Collider9 is waited for before
            // the touch.
            mDepot.Server("TSM_STOPPOS10", "{\"poss\":[1,4,6,9]}", () => !LotteryUI.mLotteryButControl);
            mDepot.Scene.WaitFor(() => mDepot.Shown("LotteryPanel/CenterAnchor/Cornerpanel/Collider9"));
            mDepot.Run("touch @LotteryPanel/mTurretTriggerObj @LotteryPanel/CenterAnchor/Cornerpanel/Collider9");
            // the ten prizes light up one by one
            mDepot.Scene.WaitFor(() => LotteryUI.mLotteryButControl && new[] { 1, 4, 6, 9 }.All(i => mDepot.Shown("LotteryPanel/CenterAnchor/Cornerpanel/Effect" + i)));
            // Position 2 was not among the stops, so its effect stays off.
            Assert.False(mDepot.Shown("LotteryPanel/CenterAnchor/Cornerpanel/Effect2"));
        }

        [Fact]
        public void RouletteRefreshesAndShowsAPrize()
        {
            mDepot = new ActivityDepot();
            mDepot.AddLottery();
            mDepot.OpenLottery();
            // Tapping prize slot 3 fills the detail panel; the name carries a colour tag.
            mDepot.Run("tap @LotteryPanel/CenterAnchor/Props/Props3");
            Assert.Equal("[00ff00]经验卡", mDepot.Text("LotteryPanel/CenterAnchor/DetailPanel/DName"));
            mDepot.Run("tap @LotteryPanel/CenterAnchor/Buttons/UpdateButton");
            // The refresh button's request is all that is checked.
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_REFRESH"));
        }

        [Fact]
        public void TaskRewardIsClaimedAndTheRowIsDone()
        {
            mDepot = new ActivityDepot();
            // The second row appearing shows the list has been built.
            mDepot.Server("TSM_Task_INIT", ActivityDepot.Tasks, () => mDepot.Find(ActivityDepot.TaskRows + "TaskItem10001") != null);
            mDepot.OpenTasks();
            Assert.Equal("首战告捷", mDepot.Text(ActivityDepot.TaskRows + "TaskItem10000/Title/Name"));
            Assert.Equal("初出茅庐", mDepot.Text(ActivityDepot.TaskRows + "TaskItem10002/Title/Name"));
            // The corner badge counts tasks at drawstatus 0, so it reads 3 before the claim.
            mDepot.Scene.WaitFor(() => mDepot.Text("MainUI/DepotData/m_TaskCorner/Label") == "3");

            mDepot.Run("tap @" + ActivityDepot.TaskRows + "TaskItem10000/Title/GetAwardButton");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_TASK_DRAW {\"id\":102}"));
            // The reply with drawstatus 1 hides row 10000's claim button.
            mDepot.Server("TSM_TASK_DRAW", "{\"id\":102,\"drawstatus\":1}", () => !mDepot.Shown(ActivityDepot.TaskRows + "TaskItem10000/Title/GetAwardButton"));
            Assert.True(mDepot.Find(ActivityDepot.TaskRows + "TaskItem10000/Content/TaskDone").GetComponent<UISprite>().enabled);
            // Task 102 no longer counts, so the badge drops from 3 to 2.
            mDepot.Scene.WaitFor(() => mDepot.Text("MainUI/DepotData/m_TaskCorner/Label") == "2");
        }

        [Fact]
        public void ShareReportsTheShareTask()
        {
            // With a share offered, ZhanBaoPanel exists and its Share button works.
            mDepot = new ActivityDepot("r1");
            mDepot.Run("tap @ZhanBaoPanel/Share");
            // The share sends 60:7 on the depot link and writes a log line starting with the share
            // call and the report r1.
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 60:7"));
            Assert.Contains(mDepot.Logs, l => l.StartsWith("Platform.WeiXinShare r1 "));
        }

        [Fact]
        public void ConsecutiveLoginAwardShowsTheDaysAndTodaysAwards()
        {
            mDepot = new ActivityDepot();
            mDepot.Screen("signin");
            mDepot.Server("TSM_ROWLOGIN_AWARD", "{\"day\":2,\"awards\":[{\"day\":1,\"itemid\":2001,\"itemcount\":1},{\"day\":2,\"itemid\":1001,\"itemcount\":3},{\"day\":2,\"itemid\":2002,\"itemcount\":2},{\"day\":3,\"itemid\":3002,\"itemcount\":1}]}",
                () => mDepot.Shown("SeqLoginUI"));
            // Day 2 is today: day 1 shows Got, day 2 Today, and day 3 shows no Got.
            Assert.True(mDepot.Shown("SeqLoginUI/Day1/Got") && mDepot.Shown("SeqLoginUI/Day2/Today") && !mDepot.Shown("SeqLoginUI/Day3/Got"));
            // Day 2's count label shows 3, the count of its first award, item 1001.
            Assert.Equal("3", mDepot.Text("SeqLoginUI/Day2/Count"));

            mDepot.Run("tap @SeqLoginUI/GetButton");
            // Both day-2 awards are listed, one per line, with their counts 3 and 2.
            Assert.Equal("修理包*3\n金币袋*2", mDepot.Text("SeqLoginUI/mAward/Name"));
            // Three frames let the award and the sign-in window close.
            mDepot.Run("tap @SeqLoginUI/mAward/Close", "frames 3");
            Assert.False(mDepot.Shown("SeqLoginUI"));
        }

        [Fact]
        public void TutorialBattleRunsFromTheIntroThroughEachStepToTheDepot()
        {
            // a new player: no battle's tanks left over
            BattleScene.ResetStatics();
            mDepot = new ActivityDepot();
            mDepot.Screen("guide");
            mDepot.Run("frames 1", "tap @MainUI/MainUIPanel/YinDao", "tap @GuidePanelUI/ToGuide");
            // The guide button leads to the loading scene, then the battle-loading lines move on
            // to scene052.
            mDepot.Scene.WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            mDepot.Scene.Run(Scenes.Lines("battle-loading"));
            mDepot.Scene.WaitFor(() => Application.loadedLevelName == "scene052");
            mDepot.Screen("tutorial");
            const string G = "Anchor/Guide/", Dialog = G + "mGuidePanel/Label", Fire = "tap @Anchor/FightUI/FightUI/BottomRightAnchor/NormalFire";
            // The intro's wait label reaching 4 marks the tutorial's start.
            mDepot.Scene.WaitFor(() => mDepot.Text(G + "mInfoUI/Wait/Label") == "4");
            Assert.Equal("欢迎来到3D坦克争霸", mDepot.Text(G + "mUIPanel/TopLeftPanel/GudieTitle"));
            Assert.Equal("Tom", OnClickToGuideDitu.sPlayerName);

            mDepot.Scene.WaitFor(() => mDepot.Shown(G + "mGuidePanel"));
            mDepot.Run("tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button", "frames 2");
            // the turret swiped onto each target (left, right, left), then the drive to the next
            mDepot.Run("drag 900 500 563 500 5", "frames 30", "drag 300 500 975 500 5", "frames 30", "drag 900 500 563 500 5", "frames 30");
            Assert.Equal("用手滑动摇杆,坦克会按照滑动的方向移动", mDepot.Text(Dialog));
            mDepot.Run("tap @" + G + "mGuidePanel/Button", "touch 121 170 30", "frames 10");
            Assert.Equal("前方发现敌方坦克,瞄准敌方坦克并按下火炮按钮就可以开炮攻击敌人.", mDepot.Text(Dialog));
            // aimed at the enemy, three shots; then to its side, four more
            mDepot.Run("tap @" + G + "mGuidePanel/Button", "frames 10", Fire, "frames 95", Fire, "frames 95", Fire, "frames 5");
            Assert.Equal("敌人的正面装甲很厚,我们来尝试移动到敌人侧面攻击它的弱点.", mDepot.Text(Dialog));
            mDepot.Run("tap @" + G + "mGuidePanel/Button", "touch 155 155 20", "frames 16", "touch 155 155 20", "frames 16", "touch 155 155 20", "frames 16", "touch 155 155 20");
            mDepot.Run("tap @" + G + "mGuidePanel/Button", "frames 10", Fire, "frames 95", Fire, "frames 95", Fire, "frames 95", Fire, "frames 5");
            Assert.Equal("打的漂亮!我们给了敌人致命一击！下面再来尝试一下驾驶模式操作方式！", mDepot.Text(Dialog));
            // the driving mode, its target, then the three items in their order at the second enemy
            mDepot.Run("tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button",
                "tap @" + G + "mUIPanel/TopLeftPanel/Model/_box", "touch 121 170 20");
            Assert.Equal("体会到两种操作的差异了么？驾驶模式更便捷 炮塔自动瞄准 炮手模式更灵活可自由控制炮塔.", mDepot.Text(Dialog));
            mDepot.Run("tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button1",
                "tap @" + G + "mGuidePanel/Button1", "tap @" + G + "mGuidePanel/Button", "frames 30",
                "tap @Anchor/FightUI/Item2", "frames 65", "tap @Anchor/FightUI/Item1", "frames 65", "tap @Anchor/FightUI/Item0", "frames 5");
            Assert.True(mDepot.Shown(G + "mOverPanel"));
            mDepot.Run("tap @" + G + "mOverPanel/Button");
            mDepot.Scene.WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            // The over panel's button loads the depot via the loading scene and asks it to show
            // the guide result panel.
            Assert.Equal("DepotScene", SceneManager.sSceneToLoad);
            Assert.True(DepotMessage.isOpenGuideResultPanel);
            // Any logged exception during the whole tutorial fails the test.
            Assert.DoesNotContain(mDepot.Logs, l => l.Contains("Exception"));
        }

        [Fact]
        public void GuideOpensTheMailClaimsItsItemsAndGoesBackToTheMainScreen()
        {
            mDepot = new ActivityDepot();
            // From Step2_1 the overlay opens at the mail steps, Step3.
            mDepot.AddGuide(ConsumerGuideType.ConsumerGuideStep2_1);
            // The wait passes once the one offline message is stored.
            mDepot.Server("TSM_MSGLIST", "{\"msgs\":[{\"id\":\"m1\",\"title\":\"新兵奖励\",\"items\":[{\"id\":1001,\"count\":2,\"position\":0}]}]}",
                () => TankNetDataHolder.sOfflineMsg.Count == 1);
            string g = "tap @" + ActivityDepot.Guide + "Step3/";
            mDepot.Run(g + "OffsetMail1/Mail1/Btn", "frames 2");
            // Mail1 swaps the main screen for the mail list showing the message.
            Assert.True(mDepot.Shown(SocialScene.MailList + "/MsgItem0") && !mDepot.Shown("MainUI/MainUIPanel"));
            mDepot.Run(g + "OffsetMail2/Mail2/Btn", g + "OffsetMail3/Mail3/Btn");
            // Mail2 and Mail3 claim position 0 of message m1 and mark it open.
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 45:3 PROTO_OFFLINEMSG.TCM_GETITEM {\"msgid\":\"m1\",\"position\":0}"));
            Assert.True(mDepot.Got("[depot] 45:5 PROTO_OFFLINEMSG.TCM_SETOPEN {\"msgid\":\"m1\"}"));
            mDepot.Run(g + "OffsetMail3/Mail4/Btn", "frames 2");
            Assert.True(mDepot.Shown("MainUI/MainUIPanel") && !mDepot.Shown(SocialScene.Mail));
            // Mail4 returns to the main screen and advances the guide to Step4.
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep4, ConsumerGuideManager.m_CurConsumerGuideType);
        }

        [Fact]
        public void GuideWalksTheTasksTheActivitiesAndTheLottery()
        {
            mDepot = new ActivityDepot();
            mDepot.AddGuide();
            string g = "tap @" + ActivityDepot.Guide;
            // step 6: the task panel opens instead of the main screen, the guide claims the first task and goes back
            mDepot.Run(g + "Step6/OffsetTask1/Task1/Btn");
            // Step 6's first button opens the task panel in place of the main screen.
            Assert.True(mDepot.Shown("TaskPanel") && !mDepot.Shown("MainUI/MainUIPanel"));
            mDepot.Server("TSM_Task_INIT", ActivityDepot.Tasks, () => mDepot.Find(ActivityDepot.TaskRows + "TaskItem10000") != null);
            mDepot.Run(g + "Step6/OffsetTask2/Task2/Btn");
            // The second button claims task 102, the row shown first.
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 60:3 PROTO_TASK_INFO.TCM_TASK_DRAW {\"id\":102}"));
            // the claim's reply changes the task badge while the panel is open: that does not pop it again
            mDepot.Server("TSM_TASK_DRAW", "{\"id\":102,\"drawstatus\":1}", () => !mDepot.Shown(ActivityDepot.TaskRows + "TaskItem10000/Title/GetAwardButton"));
            mDepot.Run(g + "Step6/OffsetTask3/Task3/Btn", "frames 5");
            // Step 6's last button closes the task panel and the guide moves on to step 7.
            Assert.True(!mDepot.Shown("TaskPanel") && mDepot.Shown("MainUI/MainUIPanel"));
            Assert.Equal("达到特定的要求也会完成奖励，快来领取奖励吧。点击右上方的活动按钮。", mDepot.Text(ActivityDepot.Guide + "Center/Offset/Contents"));

            // step 7: the activities come, the window opens on the rank awards, the guide claims the first and closes it
            mDepot.Run(g + "Step7/OffsetActivity1/Activity1/Btn");
            // The first button asks for the activities; the wait checks for the request.
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 60:2"));
            mDepot.Server("TSM_ACTIVE_INIT", "{\"vecType\":[{\"type\":4,\"imgid\":4,\"vecInfo\":[{\"id\":41,\"drawstatus\":4,\"imgid\":2,\"title\":\"下士\"}]}]}",
                () => mDepot.Find("ActivityPanel/CenterAnchor/Center/Content/active4/junxianItem/JunXianItem0") != null);
            Assert.True(mDepot.Shown("ActivityPanel"));
            mDepot.Run(g + "Step7/OffsetActivity2/Activity2/Btn");
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 60:4 PROTO_TASK_INFO.TCM_ACTIVE_DRAW {\"id\":41,\"type\":4}"));
            mDepot.Run(g + "Step7/OffsetActivity3/Activity3/Btn");
            // Step 7's last button closes the activity window.
            Assert.False(mDepot.Shown("ActivityPanel"));
            Assert.Equal("如果有打靶弹就可以来这里打靶，打靶会有机会获得稀有道具。", mDepot.Text(ActivityDepot.Guide + "Center/Offset/Contents"));

            // step 8: the lottery is asked for and opens, the guide is gone; its close ends the step
            mDepot.Run(g + "Step8/OffsetShooting1/Shooting1/Btn");
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 66:1 PROTO_ROULETTE.TCM_ROULETTE {\"etype\":\"ERT_ALL\"}"));
            // The guide overlay hides as soon as the lottery is asked for.
            Assert.False(mDepot.Shown("ConsumerGuide/GuidePanel"));
            mDepot.Server("TSM_ROULETTE", ActivityDepot.Roulette, () => mDepot.Shown("LotteryPanel"));
            mDepot.Run("tap @LotteryPanel/CenterAnchor/Buttons/CloseButton", "frames 3");
            // Closing the lottery ends step 8 without showing the overlay again.
            Assert.True(!mDepot.Shown("LotteryPanel") && !mDepot.Shown("ConsumerGuide/GuidePanel"));
        }

        [Fact]
        public void TrialTankOfferRunsToTheShop()
        {
            mDepot = new ActivityDepot();
            mDepot.Screen("trial");
            // Two frames let the trial screen register before its first message.
            mDepot.Run("frames 2");
            // State 1 offers the trial: the tank's name and a three-battle limit are shown.
            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":1,\"tankid\":12005,\"count\":3,\"tankitemid\":3002}", () => mDepot.Text("NewGuide/UI1/sLabelDeadLine_3") == "[cacaca]3场战斗");
            Assert.Equal("[cacaca]M4谢尔曼", mDepot.Text("NewGuide/UI1/sLabelType_1"));
            mDepot.Run("tap @NewGuide/UI1/Button");
            // The offer's button sends 74:0 on the depot link.
            mDepot.Scene.WaitFor(() => mDepot.Got("[depot] 74:0"));

            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":2,\"tankid\":12005,\"count\":2,\"tankitemid\":3002}", () => mDepot.Text("NewGuide/UI2/sLabel") == "[cacaca]试用剩余2场次");
            // State 2 shows the battles left and hides the offer's centre.
            Assert.False(mDepot.Shown("NewGuide/UI1/sCenter"));

            // Sent without waiting, so the item list is in place when state 4 arrives.
            mDepot.Scene.Run("server depot TSM_TESTDRIVE_ITEM {\"items\":[{\"id\":2001,\"num\":5}]}");
            // State 4 lists the items; row 0 shows item 2001's count 5.
            mDepot.Server("TSM_TESTDRIVE_INFO", "{\"state\":4,\"tankid\":12005,\"count\":0,\"tankitemid\":3002}", () => mDepot.Text("NewGuide/UI3/Item0/sLabel") == "5");
            mDepot.Run("tap @NewGuide/UI3/Buy");
            // The Buy button opens the shop's buy panel.
            Assert.True(mDepot.Shown("BuyPanel"));
        }

        [Fact]
        public void RateUsPromptSendsTheRatingAndOpensThePage()
        {
            mDepot = new ActivityDepot();
            // Code 8 opens the tip with the rating prompt.
            mDepot.Server("TSM_ASSESS", "{\"code\":8,\"Url\":\"http://127.0.0.1:19103/rate.html\"}", () => mDepot.Shown("TipRoot/Tip"));
            Assert.Equal("喜欢这个游戏吗？去给我们评价一下吧！", mDepot.Text("TipRoot/Tip/m_Lable"));
            mDepot.Run("tap @TipRoot/Tip/Sure");
            mDepot.Scene.WaitFor(() => mDepot.Got("TCM_ASSESS {\"code\":8}"));
            // Sure sends TCM_ASSESS with the same code, then opens the URL from the message and
            // closes the tip.
            Assert.Contains("OpenURL http://127.0.0.1:19103/rate.html", mDepot.Logs);
            Assert.False(mDepot.Shown("TipRoot/Tip"));
        }
    }
}
