/*
 * Drives a simulated battle through BattleScene and checks the client's battle rules from what it
 * shows and sends. Each test builds a scene and usually spawns the tanks with Spawn. It then feeds
 * server messages and taps as text commands through Run, and polls with Until until the UI or a
 * static field reaches the expected state. It reads back the outgoing lines with Sent and One and
 * the UI with Active and Text. Some waits use Time.realtimeSinceStartup instead of frames, because
 * those cooldowns are checked against real time. Dispose tears the scene down after each test.
 */
using System;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The rules the battle's jobs rest on: cooldowns, refusals, whose messages move what.</summary>
    public class BattleRulesTests : IDisposable
    {
        /// <summary>
        /// Set by every test; xUnit makes a new class instance per test, so this field holds only
        /// that test's scene.
        /// </summary>
        private BattleScene mBattle;
        /// <summary>
        /// Path prefix for the fight panel's buttons; it ends in a slash so a child name can be
        /// appended directly.
        /// </summary>
        private const string FIGHT = BattleScene.UI + "/FightUI/";

        /// <summary>
        /// Runs after each test, even a failed one, so the next test starts without the previous
        /// scene; a test that replaces mBattle must dispose the earlier scene itself.
        /// </summary>
        public void Dispose()
        {
            mBattle.Dispose();
        }

        [Fact]
        public void ItemsShareOneCooldownWhoseLengthTheServerSets()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            mBattle.Run("server arena PROTO_ARENA_ITEM.TSM_ITEM_PUBLIC_CD {\"cd\":2000}");
            // A server cooldown of 2000 ms is expected to give a shared total of 2.2 s; the
            // comparison allows a 0.001 tolerance because the value is a float.
            mBattle.Until(() => Math.Abs(OnClickFire.mCommonCoolTotalTime - 2.2f) < 0.001f);
            // the item's shot (TCM_ARENA_ATTACK: the item before the targets; a hit's TCM_ARENA_ATTACKOK has it too)
            mBattle.Run("tap " + FIGHT + "Item0");
            // One returns the matching sent line; here it only confirms that the first item's
            // attack was sent with its item id before the target list.
            mBattle.One("\"stdItem\":1001,\"indexs\"");
            // the other item waits for the shared 2.2 s (in real time)
            mBattle.Run("tap " + FIGHT + "Item1", "frames 3");
            Assert.Empty(mBattle.Sent("\"stdItem\":1002"));
            float start = Time.realtimeSinceStartup;
            // Waits 2.3 s of real time, just over the 2.2 s total from above; frame counting would
            // not do, because the cooldown is measured against the real clock.
            mBattle.Until(() => Time.realtimeSinceStartup - start > 2.3f);
            mBattle.Run("tap " + FIGHT + "Item1");
            mBattle.One("\"stdItem\":1002,\"indexs\"");

            // the last one used up: its button goes
            mBattle.Run("server arena PROTO_ARENA_ITEM.TSM_ITEM_UPDATE {\"ItemID\":1002,\"Count\":0}");
            // A count of 0 for item 1002 must hide its button, Item1, while Item0 stays.
            mBattle.Until(() => !mBattle.Active(FIGHT + "Item1"));
            // Item0's count label still reads 2 after the other button is gone.
            Assert.Equal("2", mBattle.Text(FIGHT + "Item0/Label"));
        }

        [Fact]
        public void AnItemButtonEmptiedByOneListAndFilledByTheNextShowsItsItem()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // The first list holds only item 1001, so the second button, Item1, empties and hides.
            mBattle.Run("server arena TSM_ITEM_LIST {\"items\":[{\"ItemID\":1001,\"Count\":2}]}");
            mBattle.Until(() => !mBattle.Active(FIGHT + "Item1"));
            // In the next list item 1001 moves to the second slot with count 6; the asserts below
            // check that Item1 shows again with all its parts and takes 1001's icon, count and
            // name, not the first list's.
            mBattle.Run("server arena TSM_ITEM_LIST {\"items\":[{\"ItemID\":1002,\"Count\":2},{\"ItemID\":1001,\"Count\":6}]}");
            mBattle.Until(() => mBattle.Active(FIGHT + "Item1"));
            Assert.True(mBattle.Active(FIGHT + "Item1/Icon") && mBattle.Active(FIGHT + "Item1/Foreground"));
            Assert.Equal("1001", EngineHost.FindPath(FIGHT + "Item1/Icon").GetComponent<UISprite>().spriteName);
            Assert.True(mBattle.Active(FIGHT + "Item1/Label") && mBattle.Active(FIGHT + "Item1/Name"));
            Assert.Equal("6", mBattle.Text(FIGHT + "Item1/Label"));
            Assert.Equal("修理包", mBattle.Text(FIGHT + "Item1/Name"));
        }

        [Fact]
        public void TheCommanderSkillWaitsForItsCooldownAlsoOneRunningOnTheServer()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // 9 of the 10 seconds are gone on the server: one more to wait
            mBattle.Run("server arena TSM_ARENA_ACT_SKILL_INFO {\"skilllist\":[{\"id\":7,\"index\":2,\"level\":3,\"icon\":12,\"cd\":10000,\"curcd\":9000}]}");
            mBattle.Until(() => mBattle.Active(FIGHT + "Commander"));
            // The server says 9000 of 10000 ms are already used, so 1 s remains and a tap now must
            // send nothing.
            mBattle.Run("tap " + FIGHT + "Commander", "frames 3");
            Assert.Empty(mBattle.Sent("TCM_ARENA_USE_ACT_SKILL"));
            float start = Time.realtimeSinceStartup;
            // 1.1 s of real time covers the remaining 1 s with a margin of 0.1 s.
            mBattle.Until(() => Time.realtimeSinceStartup - start > 1.1f);
            mBattle.Run("frames 1", "tap " + FIGHT + "Commander");
            mBattle.One("TCM_ARENA_USE_ACT_SKILL");
            // used: the full 10 s again
            mBattle.Run("frames 10", "tap " + FIGHT + "Commander", "frames 3");
            Assert.Single(mBattle.Sent("TCM_ARENA_USE_ACT_SKILL"));
        }

        [Fact]
        public void VoiceTooShortIsNotSentTheButtonCoolsDownAndTheServerCanSwitchTalkOff()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string speek = BattleScene.UI + "/Speek";
            // Holds the talk button for only 15 frames while a 440 sound plays; the test expects
            // that to be too short, so the label reads the too-short text and no voice message
            // goes out.
            mBattle.Run("speak 440", "hold " + speek + " 15", "frames 10");
            Assert.Equal("语音太短...", mBattle.Text(speek + "/mInfoLabel"));
            Assert.Empty(mBattle.Sent("TCM_ARENA_VOICE"));
            // the button stays dark for the 5 s cooldown, even after a short press
            Assert.Equal(Color.black, EngineHost.FindPath(speek + "/mButton").GetComponent<UISprite>().color);
            // The test expects 160 frames to outlast the 5 s cooldown, after which the button
            // turns from black back to white.
            mBattle.Run("frames 160");
            Assert.Equal(Color.white, EngineHost.FindPath(speek + "/mButton").GetComponent<UISprite>().color);

            // With open set to 0 the server turns talk off, and the whole talk control is then
            // expected to hide.
            mBattle.Run("server arena TSM_ARENA_VOICE_SWITCH {\"open\":0}");
            mBattle.Until(() => !mBattle.Active(speek));
        }

        [Fact]
        public void WithoutAFreeReviveTheBoardAsksGoldAndTheAnnihilationModeShowsNoBoard()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string center = "UI Root (2D)/Camera/DeadUI(Clone)/1_Center/";
            // Kills the player's own tank (index 0) with no free revive left, so the death board
            // offers only the gold revive at 20.
            mBattle.Die(0);
            mBattle.Until(() => mBattle.Active(center + "2_Rmb"));
            Assert.Equal("20", mBattle.Text(center + "2_Rmb/Label"));
            Assert.False(mBattle.Active(center + "3_Revive"));
            mBattle.Run("tap " + center + "2_Rmb");
            // Tapping the gold button must send this exact arena line.
            mBattle.One("[arena] 52:12");
            // Disposed here because mBattle is replaced next; Dispose at the end only reaches the
            // second scene.
            mBattle.Dispose();

            // annihilation: the player watches; a death opens no board and no gold offer
            mBattle = new BattleScene(3, 0);
            mBattle.Spawn();
            mBattle.Die(1);
            // Waits on remote player 0's controller until it reports death, so the absence of the
            // board below is checked after the death is handled.
            mBattle.Until(() => ArenaManager.sPlayerManager.GetRemotePlayer(0).mController.IsDie());
            Assert.False(mBattle.Active("UI Root (2D)/Camera/DeadUI(Clone)"));
        }

        [Fact]
        public void TheShopColoursWhatThePlayerCanPayAndOnlyHisOwnPurchaseClosesIt()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // With 30 silver the prices 50 and 90 cannot be paid and 20 can; the colour tags below
            // show that, one for 50 and another for 20.
            TankNetDataHolder.sPlayer.Silver = 30;
            string change = BattleScene.UI + "/Change/";
            mBattle.Run("server arena TSM_REPORT_INIT {\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1}]}",
                "server arena TSM_REPORT_UPDATE_PLAYER_CAMP {\"info\":[{\"SummonerID\":\"42\",\"IndexID\":0,\"camp\":1,\"IsBuyedCommodity\":0}]}",
                "server arena TSM_REPORT_COMMODITYINFOINIT {\"FederalCommodity\":[{\"commodity\":11,\"name\":\"A\",\"price\":50,\"currencytype\":1},"
                + "{\"commodity\":12,\"name\":\"B\",\"price\":20,\"currencytype\":1},{\"commodity\":13,\"name\":\"C\",\"price\":90,\"currencytype\":1}],"
                + "\"BiochemicalCommodity\":[{\"commodity\":21,\"name\":\"M\",\"price\":10,\"currencytype\":1}]}");
            mBattle.Until(() => mBattle.Active(change + "Btn3"));
            Assert.Equal("[9a231b]50", mBattle.Text(change + "Btn1/mLevel"));
            Assert.Equal("[97ed00]20", mBattle.Text(change + "Btn2/mLevel"));

            // A purchase for camp 2 is someone else's, so after five frames the shop must still be
            // open.
            mBattle.Run("server arena TSM_ARENA_BUYCOMMODITYOK {\"Index\":1,\"BufferID\":5,\"Camp\":2}", "frames 5");
            Assert.True(mBattle.Active(BattleScene.UI + "/Change"));
            // Index 0 in camp 1 matches Tom, the player, so this purchase closes the shop.
            mBattle.Run("server arena TSM_ARENA_BUYCOMMODITYOK {\"Index\":0,\"BufferID\":5,\"Camp\":1}");
            mBattle.Until(() => !mBattle.Active(BattleScene.UI + "/Change"));

            // Tom's mutation shows its one offer alone: the buy list's other buttons are gone
            mBattle.Run("server arena TSM_ARENA_MUTATION {\"Index\":0,\"Camp\":1,\"Shape_ID\":10003,\"StdTankID\":10003}");
            // Tom's mutation shows the biochemical offer M in the first button and hides the
            // second and third, which held the federal offers.
            mBattle.Until(() => mBattle.Text(change + "Btn1/5_Mark") == "M");
            Assert.False(mBattle.Active(change + "Btn2") || mBattle.Active(change + "Btn3"));
        }

        [Fact]
        public void TheBattlesLoaderWaitsForThePlayersTankAlsoWhenHisRoleWasJustMade()
        {
            // the depot's word that the server is ready does not carry over to the battle's loader
            mBattle = new BattleScene(newRole: true);
            // After ten frames the loading screen must still be there: with a new role the loader
            // still waits for the player's tank, which only appears with Spawn.
            mBattle.Frames(10);
            Assert.NotNull((object)EngineHost.FindPath("Loading"));
            mBattle.Spawn();
        }

        [Fact]
        public void AShotStoppedByATeammateReportsNoHit()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // Bob is put between Tom and Ann
            mBattle.Run("server arena TSM_ARENA_RESET_POSITION {\"Index\":2,\"Position\":{\"pos_X\":12,\"pos_Y\":45}}");
            // Bob now stands at (12, 45), and Tom aims at Bob's tank; the fired shot must carry an
            // empty target list.
            mBattle.Aim("RemoteTank_Bob");
            mBattle.Run("tap " + BattleScene.FIRE);
            Assert.Contains("\"indexs\":[]", mBattle.One("TCM_ARENA_ATTACK "));
            mBattle.Run("frames 3");
            // Three frames later no hit report may follow, because the only object hit was a
            // teammate.
            Assert.Empty(mBattle.Sent("TCM_ARENA_ATTACKOK"));
        }

        [Fact]
        public void AShotStoppedByAnEnemysObjectThatIsNoTankIsSentWithoutATarget()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // a box on the enemies' layer, without a tank's script, between Tom and Ann
            GameObject box = new GameObject("Crate");
            // The box sits on the Floor layer at (12, 0, 45) with a 10 by 10 by 1 collider and no
            // tank script, so a shot that stops on it is still sent, but with no index.
            box.layer = (int)UnityLayer.Floor;
            box.transform.position = new Vector3(12, 0, 45);
            box.AddComponent<BoxCollider>().size = new Vector3(10, 10, 1);
            mBattle.Run("tap " + BattleScene.FIRE);
            Assert.Contains("\"indexs\":[]", mBattle.One("TCM_ARENA_ATTACK "));
        }

        [Fact]
        public void ABuffAddedAgainCountsItsNewDurationAndShowsHowManyThereAre()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string row = BattleScene.UI + "/Information/1_Center/Way_5/_Buffer_1/";
            // The same buff id 1 comes twice, first with 6000 ms and, 40 frames later, with 3000
            // ms.
            mBattle.Run("server arena TSM_HERO_ADDBUFF {\"buff\":{\"id\":1,\"stdid\":3,\"dura\":6000}}", "frames 40",
                "server arena TSM_HERO_ADDBUFF {\"buff\":{\"id\":1,\"stdid\":3,\"dura\":3000}}");
            mBattle.Until(() => mBattle.Text(row + "_Name") == "着火x2");
            // The row shows the count x2 and the newer duration, 3 s from 3000 ms, rather than
            // what remains of the first 6 s.
            Assert.Equal("3s", mBattle.Text(row + "_Time"));
            // a list whose first buff has a source id out of range still shows the buff after it
            mBattle.Run("server arena TSM_HERO_BUFFLIST {\"buffs\":[{\"id\":2,\"stdid\":3,\"dura\":6000,\"sourceid\":4294967295},{\"id\":3,\"stdid\":4,\"dura\":6000}]}");
            // The first buff's source id, 4294967295, is the largest uint and does not fit an int;
            // the second buff, stdid 4, must still get its label.
            mBattle.Until(() => EngineHost.FindPath(BattleScene.UI + "/Information/1_Center/Way_5").GetComponentsInChildren<UILabel>().Any(l => l.text == "履带损坏"));
        }

        [Fact]
        public void AnEnemysBuffTakenOffAndGivenAgainShowsAgain()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // Checks for the fire effect anywhere under Ann's tank, so it holds only while the
            // burning buff is on.
            Func<bool> burning = () => EngineHost.FindPath("RemoteTank_Ann").GetComponentsInChildren<Transform>().Any(t => t.name == "fx_fire(Clone)");
            mBattle.Run("server arena TSM_VIEW_ADDBUFF {\"objid\":1,\"buff\":{\"id\":9,\"stdid\":3}}");
            mBattle.Until(burning);
            mBattle.Run("server arena TSM_VIEW_DELBUFF {\"objid\":1,\"id\":9}");
            mBattle.Until(() => !burning());
            // The same buff id 9 given again after its removal must show the effect again.
            mBattle.Run("server arena TSM_VIEW_ADDBUFF {\"objid\":1,\"buff\":{\"id\":9,\"stdid\":3}}");
            mBattle.Until(burning);
        }

        [Fact]
        public void ACancelledCaptureBarOrCountdownStaysCancelled()
        {
            mBattle = new BattleScene();
            // way is the centre notice label and camp is the capture bar at the top; both paths
            // are used after the messages below.
            string way = BattleScene.UI + "/Information/1_Center/Way_2/Text", camp = BattleScene.UI + "/Information/0_Top/Camp_UI";
            mBattle.Spawn();
            // a late pause of the cancelled capture bar does not bring it back
            mBattle.Run("server arena TSM_COMMON_COUNTDOWN {\"ID\":6,\"TimeCount\":20,\"TimeTotal\":30}", "server arena TSM_COMMON_CANCEL {\"ID\":6}",
                "server arena TSM_COMMON_TIME_PAUSE {\"ID\":6}", "server arena TSM_COMMON_COUNTDOWN {\"ID\":10,\"Msg\":\"(TIME)\",\"TimeCount\":10,\"TimeTotal\":10}");
            // The cancelled bar, ID 6, must stay hidden after its late pause, while countdown 10
            // shows its remaining 10 in place of the (TIME) text.
            mBattle.Until(() => mBattle.Text(way + "/Label") == "10");
            Assert.False(mBattle.Active(camp));
            // the cancelled countdown does not write over the next notice; a new capture shows its bar
            mBattle.Run("server arena TSM_COMMON_CANCEL {\"ID\":10}", "server arena TSM_COMMON_COUNTDOWN {\"ID\":11,\"Msg\":\"开战！\",\"TimeCount\":3,\"TimeTotal\":3}",
                "server arena TSM_COMMON_COUNTDOWN {\"ID\":6,\"TimeCount\":25,\"TimeTotal\":30}");
            // A new countdown with ID 6 brings the capture bar back, since a fresh capture is not
            // the cancelled one.
            mBattle.Until(() => mBattle.Active(camp + "/3_camp_time"));
            float start = Time.realtimeSinceStartup;
            // After 1.2 s of real time the start notice, ID 11 with 3 s, must still be in the
            // label, so cancelled countdown 10 has not written over it.
            mBattle.Until(() => Time.realtimeSinceStartup - start > 1.2f);
            Assert.Equal("开战！", mBattle.Text(way + "/Label"));
        }

        [Fact]
        public void ACancelledNoticesDisplayTimeLeavesTheCountdownThatTakesItsLabel()
        {
            mBattle = new BattleScene();
            string way = BattleScene.UI + "/Information/1_Center/Way_2/Text";
            mBattle.Spawn();
            // the fight start (shown 1 s) is cancelled at once; an 8 s countdown takes its label
            mBattle.Run("server arena TSM_COMMON_COUNTDOWN {\"ID\":11,\"Msg\":\"开战！\",\"TimeCount\":1,\"TimeTotal\":1}", "server arena TSM_COMMON_CANCEL {\"ID\":11}",
                "server arena TSM_COMMON_COUNTDOWN {\"ID\":10,\"Msg\":\"(TIME)\",\"TimeCount\":8,\"TimeTotal\":8}");
            // The 1 s start notice is cancelled at once, so the 8 s countdown takes the label and
            // shows 8.
            mBattle.Until(() => mBattle.Text(way + "/Label") == "8");
            // 60 frames later the label is still shown, so the end of the cancelled notice's
            // display time does not hide the countdown now using it.
            mBattle.Run("frames 60");
            Assert.True(mBattle.Active(way));
        }

        [Fact]
        public void TwoTaskNoticesShownAtOnceStandOneAboveTheOther()
        {
            mBattle = new BattleScene();
            string way = BattleScene.UI + "/Information/1_Center/Way_1";
            mBattle.Spawn();
            mBattle.Run("server arena TSM_COMMON_MESSAGE {\"MsgType\":1,\"Msg\":\"占领敌方据点\"}", "server arena TSM_COMMON_MESSAGE {\"MsgType\":1,\"Msg\":\"守住己方据点\"}");
            Transform[] shown = null;
            // Collects the parents of the labels holding both task texts and waits until there are
            // two of them.
            mBattle.Until(() => (shown = EngineHost.FindPath(way).GetComponentsInChildren<UILabel>().Where(l => l.text.Contains("据点"))
                .Select(l => l.transform.parent).ToArray()).Length == 2);
            // Different local positions mean the two notices stand apart instead of on top of each
            // other.
            Assert.NotEqual(shown[0].localPosition, shown[1].localPosition);
            // the player's gold notice, once it ends, stays hidden when the next task notice comes
            mBattle.Run("server arena TSM_REPORT_INIT {\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1,\"Fields\":[{\"ID\":6,\"Value\":30}]}]}");
            // Field 6 with value 30 in Tom's report brings up a notice in Way_2 containing 30; the
            // two waits below see it appear and then end.
            Func<bool> gold = () => EngineHost.FindPath(BattleScene.UI + "/Information/1_Center/Way_2").GetComponentsInChildren<UILabel>().Any(l => l.text.Contains("30"));
            mBattle.Until(gold);
            mBattle.Until(() => !gold());
            mBattle.Run("server arena TSM_COMMON_MESSAGE {\"MsgType\":1,\"Msg\":\"摧毁敌方基地\"}");
            mBattle.Until(() => EngineHost.FindPath(way).GetComponentsInChildren<UILabel>().Any(l => l.text == "摧毁敌方基地"));
            // The new task notice in Way_1 must not bring back the ended gold notice's text in
            // Way_2.
            Assert.False(mBattle.Active(BattleScene.UI + "/Information/1_Center/Way_2/Text"));
        }

        [Fact]
        public void ThePlayersOwnTankAndHpFollowOnlyTheMessagesMeantForHim()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            Vector3 tom = EngineHost.FindPath("PlayerTank_Tom").transform.position;
            // moves and buff damage of the own index are the client's own: ignored
            mBattle.Run("server arena TSM_ARENA_MOVE {\"Index\":0,\"Destination\":{\"pos_X\":90,\"pos_Y\":90},\"Orientation\":0}",
                "server arena TSM_ARENA_DECHP {\"Index\":0,\"Value\":300}",
                "server arena TSM_ARENA_VIEW_HP {\"Index\":2,\"hp\":600}", "frames 30");
            // The move and the 300 damage aimed at index 0, Tom, must be ignored, while the hp for
            // index 2 shows 600/750 on a head bar.
            mBattle.Until(() => EngineHost.FindPath("UI Root (2D)/Camera").transform.Cast<Transform>()
                .Any(t => t.name == "HeadUI(Clone)" && t.Find("Progress/_Hp").GetComponent<UILabel>().text == "600/750"));
            // Tom moved less than 1 unit although the server sent him toward (90, 90).
            Assert.True(Vector3.Distance(tom, EngineHost.FindPath("PlayerTank_Tom").transform.position) < 1f);
            // Tom's own hp bar still reads 900/1000, so the 300 damage for his index was not
            // applied.
            Assert.Equal("900/1000", mBattle.Text(BattleScene.UI + "/Hero/anchor/Progress/_Hp"));
        }

        [Fact]
        public void ReportUpdatesFindThePlayerByHisSummonerId()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            mBattle.Run("server arena TSM_REPORT_INIT {\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1},"
                + "{\"SummonerID\":\"43\",\"SummonerName\":\"Ann\",\"CampID\":2,\"Fields\":[{\"ID\":3,\"Value\":1}]}]}");
            string rank = BattleScene.UI + "/Information/mRankLabel";
            // While only Ann has field 3, the player's rank label reads 2.
            mBattle.Until(() => mBattle.Text(rank) == "排名：2");
            // The update names Tom only by SummonerID 42; his field 3 of 2 moves the label to rank
            // 1.
            mBattle.Run("server arena TSM_REPORT_PLAYER_UPDATE {\"SummonerID\":\"42\",\"Fields\":[{\"ID\":3,\"Value\":2},{\"ID\":4,\"Value\":900}]}");
            mBattle.Until(() => mBattle.Text(rank) == "排名：1");
            // his attacks (field 9) are not his deaths (field 7) on the death board
            mBattle.Die(1);
            mBattle.Until(() => mBattle.Active("UI Root (2D)/Camera/DeadUI(Clone)"));
            mBattle.Run("server arena TSM_REPORT_PLAYER_UPDATE {\"SummonerID\":\"42\",\"Fields\":[{\"ID\":7,\"Value\":1},{\"ID\":9,\"Value\":6}]}");
            UIDeadItem row = null;
            mBattle.Until(() => (row = EngineHost.FindPath("UI Root (2D)/Camera/DeadUI(Clone)").GetComponentsInChildren<UIDeadItem>().FirstOrDefault(r => r.mName.text.EndsWith("Tom"))) != null);
            // Field 7 of 1 shows as the deaths column in green; field 9 of 6 must not appear
            // there.
            Assert.Equal("[00ff00]1", row.mDead.text);
        }

        [Fact]
        public void TheLastMusicWaitsForTheLast30SecondsAndTheCrewVoiceDefaultsToAMans()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // Setting 1 first makes the change to 0 below visible as the result of the member
            // list.
            ArenaAudioController.mSex = 1;
            // no crew member of the voice's kind: a man's voice
            mBattle.Run("server arena TSM_MEMBER_LIST@54:1 {\"Members\":[{\"StdID\":101},{\"StdID\":102}]}");
            // Crew members 101 and 102 are expected to have no member of the voice's kind, so the
            // voice falls back to 0, a man's voice.
            mBattle.Until(() => ArenaAudioController.mSex == 0);
            // 33 of 300 seconds remain, which is more than 30; after 45 frames the login clip must
            // not yet play.
            mBattle.Run("server arena TSM_COMMON_COUNTDOWN {\"ID\":11,\"TimeCount\":33,\"TimeTotal\":300}", "frames 45");
            AudioSource music = EngineHost.FindPath("Main Camera").GetComponent<AudioSource>();
            Assert.True(music.clip == null || music.clip.name != "login");
            // Once fewer than 30 seconds remain, the login clip is expected on the main camera.
            mBattle.Until(() => music.clip != null && music.clip.name == "login");
        }

        [Fact]
        public void AReportWithoutThePlayerLeavesTheShortViewAndAFriendIsNotAskedAgain()
        {
            // A report scene; the report row below names Bob with id 44, not the player.
            mBattle = new BattleScene(report: true);
            string panel = "UI Root (2D)/Camera/ZhanBaoPanel/";
            mBattle.Run("server depot TSM_FRIEND_LIST {\"friends\":[{\"szID\":\"44\",\"eType\":2}]}",
                "server depot TSM_BATTLEREPORT {\"Rows\":[{\"Fields\":[{\"ID\":0,\"Value\":\"20001\"},{\"ID\":1,\"Value\":\"44\"},{\"ID\":2,\"Value\":\"Bob\"}]}]}");
            // Waits for the report list's first item, so the checks below run after the report is
            // handled.
            mBattle.Until(() => (object)EngineHost.FindPath(panel + "ZhanBaoList/ZhanBaoListPanel/Grid/ZhanBaoItem_0") != null);
            // Without the player in the report, the short view's second field stays empty and no
            // tank is shown.
            Assert.Equal("", mBattle.Text(panel + "Simple/Field_2"));
            Assert.Null((object)EngineHost.FindPath("ShowZhanBaoTank/CurZhanBaoTank"));

            mBattle.Run("tap " + panel + "ListButton", "frames 2", "tap " + panel + "ZhanBaoList/ZhanBaoListPanel/Grid/ZhanBaoItem_0/AddFriend", "frames 2",
                "tap " + panel + "Social/UpPanle/2JiaYouButton", "frames 5");
            // Friend 44 is already in the friend list, so asking to add him again must send no
            // append to the depot.
            Assert.Empty(mBattle.Login.Seen("depot", "TCM_FRIEND_APPEND"));
            // The social panel's upper part must be closed after the tap as well.
            Assert.False(mBattle.Active(panel + "Social/UpPanle"));
        }

        [Fact]
        public void ThePlayersHpAndPropertiesSentBeforeHisTankIsBuiltWaitForIt()
        {
            mBattle = new BattleScene();
            // The player's own hero is announced before any Spawn, so his tank does not exist yet.
            mBattle.Run("server arena TSM_ARENA_SELF_HERO {\"camp\":1,\"HeroIndex\":0,\"SummonerID\":\"42\",\"Position\":{\"pos_X\":10,\"pos_Y\":20}}");
            mBattle.Until(() => ArenaManager.sPlayerIndex == 0);
            // Tom is in the battle's list, his tank not built yet
            ArenaManager.sPlayerManager.OnPlayerHPChange(new PROTO_ARENA_LOGIC.TSM_ARENA_HERO_HP { Value = 820 });
            PROTO_ARENA_FIGHTPROP.TSM_HERO_PROPLIST props = new PROTO_ARENA_FIGHTPROP.TSM_HERO_PROPLIST();
            props.props.Add(new PROTO_ARENA_FIGHTPROP.TFightProp { PropID = 23, Value = 100 });
            ArenaManager.sPlayerManager.OnPlayerPropList(props);
            // a buff given before his tank is built still gets its row
            mBattle.Run("server arena TSM_HERO_ADDBUFF {\"buff\":{\"id\":1,\"stdid\":3,\"dura\":6000}}");
            // The buff row shows even though it was given before the tank.
            mBattle.Until(() => mBattle.Text(BattleScene.UI + "/Information/1_Center/Way_5/_Buffer_1/_Name") == "着火");
            mBattle.Spawn();
            // The 820 sent earlier is what the bar shows after Spawn, out of the full 1000.
            Assert.Equal("820/1000", mBattle.Text(BattleScene.UI + "/Hero/anchor/Progress/_Hp"));
        }

        [Fact]
        public void ABattleThatEndsBeforeEveryTankAppearedStillGoesBack()
        {
            mBattle = new BattleScene();
            // Three arena messages come before any tank is spawned; the scene must still return to
            // the loading scene.
            mBattle.Run("server arena 52:100", "server arena 52:101", "server arena 52:102");
            mBattle.Until(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
        }
    }
}
