/*
 * Drives a whole run from login to battle through LoginScene's scripted command lines, and gives
 * the battle tests their helpers. The constructor resets statics, enters the depot, and then
 * either builds the report panel or connects to the arena, loads, and runs the battle scene's
 * lines. After that, Spawn must run before any test touches tanks or items. Run forwards commands,
 * Until and One turn predicates into frame loops through Login.WaitFor, and Sent reads what the
 * test server received on the arena link. BattleTests and BattleRulesTests each own one
 * BattleScene per test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A logged-in player (Tom, 42) in the depot whom the room server sends to the arena stand-in:
    /// the arena login, the loading scene and the battle scene the run builds, as the README's
    /// battle section does (example/scenes/battle-loading.txt, battle.txt). Spawn brings Tom (camp 1), Ann (enemy) and Bob (teammate) in.
    /// </summary>
    internal class BattleScene : IDisposable
    {
        /// <summary>
        /// Root of the loading screen's player list.
        /// </summary>
        public const string LOAD = "Loading/Encounter";
        public const string UI = "UI Root (2D)/Camera/Anchor";
        /// <summary>
        /// Built from UI so the fire button path moves with the HUD root.
        /// </summary>
        public const string FIRE = UI + "/FightUI/FightUI/BottomRightAnchor/NormalFire";

        /// <summary>
        /// Owns the client and server session; Dispose closes it, and tests read depot traffic
        /// through it.
        /// </summary>
        public readonly LoginScene Login;

        /// <summary>
        /// Tom in a battle of this map mode and battle type, the battle scene loaded; or (report)
        /// Tom with a tank in the depot, its battle report panel built (report.txt); (newRole)
        /// Tom's role made in the depot before the battle: his data comes after the loader went.
        /// </summary>
        public BattleScene(int mode = 1, int battleType = 1, bool report = false, bool newRole = false)
        {
            // Statics survive from earlier tests in the same process, so they are cleared before a
            // new login.
            ResetStatics();
            Login = new LoginScene();
            // The same summoner JSON goes in either at depot entry or later by TSM_ROOM_SUMMONER.
            string tom = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"SumDamage\":\"0\"}";
            // With newRole, the depot is entered without summoner data.
            Login.EnterDepot("alice", newRole ? null : tom);
            if (newRole)
            {
                Run("server depot TSM_ROOM_SUMMONER {\"Summoner\":" + tom + "}");
                // Later steps read sPlayer, so the wait ensures the late summoner message was
                // handled.
                Login.WaitFor(() => TankNetDataHolder.sPlayer != null);
            }
            if (report)
            {
                Run("server depot TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":10003,\"Coating\":3}]}", "server depot TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\"}]}");
                // The report shows the selected tank, so exactly one selection must be in before
                // the screens are built.
                Login.WaitFor(() => TankNetDataHolder.sSelTanks != null && TankNetDataHolder.sSelTanks.Count == 1);
                Run(Lobby.Scene().ToArray());
                // The hub object is added only when the gamepad build is enabled.
                if (JoyStick.JSHub.sEnableJs)
                {
                    // the gamepad build's depot holds its hub before the report's pad panels
                    Run("add Pad JoyStick.JSHub");
                }
                // beside the main screen, whose DepotUIDataUpdate hands the report on
                Run(Scenes.Lines("report"));
                // Lets the report panel initialise, then skips the arena setup entirely.
                Run("frames 3");
                return;
            }
            // Points the client at the test server's arena port on localhost.
            Run("server depot TSM_ROOM_MATCH_START {\"address\":\"127.0.0.1\",\"port\":" + Login.Start.Server.Port("arena") + "}");
            // No arena message is sent until the gateway handshake finishes.
            Login.WaitFor(() => Login.Received("arena", "gateway handshake done"));
            // The wait after this raw message expects the client's TCM_ARENA_LOGIN.
            Run("server arena 50:100");
            Login.WaitFor(() => Login.Received("arena", "TCM_ARENA_LOGIN"));
            // Declares the three heroes with the indices Spawn uses: 0 (camp 1), 1 (camp 2), 2
            // (camp 1); mode and battleType come from the parameters.
            Run("server arena TSM_ARENA_LOAD_BEGIN {\"battle_type\":" + battleType + ",\"mapid\":1,\"MapMode\":" + mode + ",\"MapName\":\"Desert\",\"Heros\":["
                + "{\"Index\":0,\"Name\":\"Tom\",\"Camp\":1,\"StdTankID\":10003,\"Level\":3},"
                + "{\"Index\":1,\"Name\":\"Ann\",\"Camp\":2,\"StdTankID\":12005,\"Level\":5},"
                + "{\"Index\":2,\"Name\":\"Bob\",\"Camp\":1,\"StdTankID\":20001,\"Level\":4}]}");
            // The loading scene's lines can only run once that scene is loaded, and likewise for
            // scene001 below.
            Login.WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            Run(Scenes.Lines("battle-loading"));
            Login.WaitFor(() => Application.loadedLevelName == "scene001");
            Run(Scenes.Lines("battle"));
        }

        /// <summary>The battle's statics that outlive a scene (a new player starts without them).</summary>
        internal static void ResetStatics()
        {
            ArenaManager.sPlayerManager = null;
            ArenaManager.sPlayerIndex = -1;
            PlayerController.sGameStart = false;
            GameManager.bGuide = false;
            ArenaPlayerController.ClearEnimies();
            ArenaGoodsController.Clear();
            // Back to 2, so a cooldown of 2.2 in a test can only come from the server.
            OnClickFire.mCommonCoolTotalTime = 2;
            SpeekUI.bEnable = true;
            ArenaAudioController.mSex = 0;
            ArenaAudioController.sListAudio.Clear();
            AirPlane.Clear();
            ObjDestory.ClearAll();
            ArenaObject.ClearArenaObject();
            MapController.sPlayerList.Clear();
            MapController.sTeamList.Clear();
            // A fresh empty list rather than null, so friend checks run on empty data.
            TankNetDataHolder.sFriendsList = new List<PROTO_FRIEND.TCltFriendInfo>();
            TankNetDataHolder.sSelTanks = null;
            DepotMessage.BackupBattlerportData = null;
            DepotMessage.isArenaReturn = false;
        }

        /// <summary>The server places Tom (on TANK) at (10, 20), Ann ahead at (14, 70), Bob beside Tom; the battle starts with two items.</summary>
        public void Spawn(int tank = 10003)
        {
            // SELF_HERO comes first so index 0 is known as the local player before the
            // appearances; its hp 900 with property 0 at 1000 gives the "900/1000" the HUD tests
            // expect.
            Run("server arena TSM_ARENA_SELF_HERO {\"camp\":1,\"HeroIndex\":0,\"SummonerID\":\"42\",\"Position\":{\"pos_X\":10,\"pos_Y\":20}}",
                "server arena TSM_ARENA_APPEAR {\"Index\":0,\"Name\":\"Tom\",\"Camp\":1,\"hp\":900,\"StdTankID\":" + tank + ",\"Shape_ID\":" + tank + ",\"Position\":{\"pos_X\":10,\"pos_Y\":20},\"props\":[{\"PropID\":0,\"Value\":1000}]}",
                "server arena TSM_ARENA_APPEAR {\"Index\":1,\"Name\":\"Ann\",\"Camp\":2,\"hp\":1400,\"StdTankID\":12005,\"Shape_ID\":12005,\"Position\":{\"pos_X\":14,\"pos_Y\":70},\"props\":[{\"PropID\":0,\"Value\":1400}]}",
                "server arena TSM_ARENA_APPEAR {\"Index\":2,\"Name\":\"Bob\",\"Camp\":1,\"hp\":750,\"StdTankID\":20001,\"Shape_ID\":20001,\"Position\":{\"pos_X\":12,\"pos_Y\":22},\"props\":[{\"PropID\":0,\"Value\":750}]}");
            // Both the last tank to appear and the loader's removal are awaited.
            Login.WaitFor(() => (object)EngineHost.FindPath("RemoteTank_Bob") != null && (object)EngineHost.FindPath("Loading") == null);
            // After the raw messages comes the item list: 1001 ×2 and 1002 ×1, the slots the item
            // tests tap.
            Run("server arena 52:100", "server arena 52:101",
                "server arena TSM_ITEM_LIST {\"items\":[{\"ItemID\":1001,\"Count\":2},{\"ItemID\":1002,\"Count\":1}]}");
            // Done only when an attack fire button holds a good, so tests can fire right away.
            Login.WaitFor(() => ArenaGoodsController.sFireButtons.Exists(b => b.type == ArenaGood.sAttack && b.good != null));
        }

        public void Run(params string[] lines)
        {
            Login.Run(lines);
        }

        /// <summary>Tom's reticle is a sniper's (fight property 23, R, at 0.01: the shot goes where it points); runs until it holds the tank at PATH.</summary>
        public void Aim(string path)
        {
            // Property 23 is set before the reticle is read.
            Run("server arena TSM_HERO_PROPCHANGE {\"props\":[{\"PropID\":23,\"Value\":100}]}");
            // The reticle is fetched once; Until then polls its target each frame.
            Collimation reticle = EngineHost.FindPath("PlayerTank_Tom").GetComponent<ArenaPlayerController>().GetCollimation();
            Until(() => reticle.GetTarget() == EngineHost.FindPath(path).transform);
        }

        /// <summary>Tom dies and the server offers the revive: the free ones left, else its price of 20 gold.</summary>
        public void Die(int freeRelive)
        {
            // The revive offer carries a 10 countdown and the 20 gold price that the death tests
            // read.
            Run("server arena TSM_ARENA_DIE {\"Index\":0}", "server arena TSM_ARENA_GOLDRELIVE {\"CountDown\":10,\"FreeRelive\":" + freeRelive + ",\"Gold\":20}");
        }

        public void Frames(int n)
        {
            Run("frames " + n);
        }

        public string Text(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            // The reference cast sidesteps Unity's null overload; a missing object or label yields
            // null, so asserts fail on a value rather than throwing.
            UILabel label = (object)go == null ? null : go.GetComponent<UILabel>();
            return label == null ? null : label.text;
        }

        /// <summary>Runs frames until the server's messages have done their part.</summary>
        public void Until(Func<bool> condition)
        {
            Login.WaitFor(condition);
        }

        /// <summary>Runs frames until the server stand-in got one message holding TEXT on the arena link; returns it.</summary>
        public string One(string text)
        {
            // Waits for at least one match; Single then throws if more than one arrived, so One
            // also asserts uniqueness.
            Login.WaitFor(() => Sent(text).Count > 0);
            return Sent(text).Single();
        }

        public bool Active(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            // activeInHierarchy is false when any parent is inactive, so hidden panels count as
            // inactive.
            return (object)go != null && go.activeInHierarchy;
        }

        /// <summary>What the server stand-in got on the arena link holding TEXT, in order.</summary>
        public List<string> Sent(string text)
        {
            return Login.Seen("arena", text);
        }

        /// <summary>The number after NAME":" in what the server got.</summary>
        public static float Number(string received, string name)
        {
            // Skips past the two quotes and the colon: for "Angle":5.2 the start is the quote's
            // index plus 5 + 3.
            int at = received.IndexOf("\"" + name + "\":", StringComparison.Ordinal) + name.Length + 3;
            int end = at;
            // Accepts digits, sign, point and exponent, and stops at the comma or brace:
            // "Orientation":90012} yields 90012.
            while (end < received.Length && "-.0123456789E".IndexOf(received[end]) >= 0)
            {
                end++;
            }
            // Invariant culture makes "5.2" parse the same on any machine locale.
            return float.Parse(received.Substring(at, end - at), CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            Login.Dispose();
        }
    }

    /// <summary>
    /// End-to-end battle checks, each on its own BattleScene, assigned before anything can fail so
    /// that Dispose can close it.
    /// </summary>
    public class BattleTests : IDisposable
    {
        private BattleScene mBattle;

        public void Dispose()
        {
            mBattle.Dispose();
        }

        /// <summary>
        /// HeadUI clones in child order; tests take [0] as the enemy's and [1] as the teammate's,
        /// the order SpawnBuildsTheTanks asserts.
        /// </summary>
        private List<Transform> Heads()
        {
            return EngineHost.FindPath("UI Root (2D)/Camera").transform.Cast<Transform>().Where(t => t.name == "HeadUI(Clone)").ToList();
        }

        [Fact]
        public void ArenaLoginAndLoadingShowEveryPlayersProgress()
        {
            mBattle = new BattleScene();
            // The login carries the summoner id 42 and the key k1.
            Assert.True(mBattle.Login.Received("arena", "TCM_ARENA_LOGIN {\"loginuserid\":\"42\",\"loginuserkey\":\"k1\"}"));
            // Progress for the enemy (index 1) and ready for the teammate (index 2).
            mBattle.Run("server arena TSM_ARENA_LOAD_PROGRESS {\"Index\":1,\"Progress\":40}", "server arena TSM_ARENA_LOAD_READY {\"Index\":2,\"Ready\":true}");
            // The enemy sits on the right team list, and its progress label carries colour markup.
            mBattle.Until(() => mBattle.Text(BattleScene.LOAD + "/mTeamRightFather/Right(Clone)/m_Progress") == "[FF3366]40%");
            Assert.Equal("[00ff00]Tom", mBattle.Text(BattleScene.LOAD + "/mTeamLeftFather/Left(Clone)/m_IName"));
            Assert.Equal("[FF3366](中) M4谢尔曼", mBattle.Text(BattleScene.LOAD + "/mTeamRightFather/Right(Clone)/m_Type"));
            // Some left entry reaching 100% is the teammate's ready flag.
            mBattle.Until(() => EngineHost.FindPath(BattleScene.LOAD + "/mTeamLeftFather").transform.Cast<Transform>()
                .Any(t => t.Find("m_Progress").GetComponent<UILabel>().text == "[5f9a01]100%"));
            // Once loaded, the client reports its own progress of 100 exactly once.
            mBattle.One("TCM_ARENA_LOAD_PROGRESS {\"Progress\":100}");
        }

        [Fact]
        public void SpawnBuildsTheTanksAndTheLocalPlayer()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            Assert.NotNull(EngineHost.FindPath("PlayerTank_Tom").GetComponent<ArenaPlayerController>());
            Assert.NotNull(EngineHost.FindPath("RemoteTank_Ann").GetComponent<RemotePlayerController>());
            Assert.Equal(0, ArenaPlayerManager.GetPlayerIndex());
            Assert.Equal("900/1000", mBattle.Text(BattleScene.UI + "/Hero/anchor/Progress/_Hp"));
            Assert.Equal("M3斯图亚特(轻)", mBattle.Text(BattleScene.UI + "/Hero/anchor/_Type"));
            // The local player gets no head; the enemy's name and the teammate's name carry
            // different colour markup.
            Assert.Equal(new[] { "[ff0000]Ann", "[00ff00]Bob" }, Heads().Select(t => t.Find("_Name").GetComponent<UILabel>().text));
        }

        [Fact]
        public void TheJoystickDrivesTheFireButtonShootsAndTheEnemyIsLocked()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // the joystick sits at the bottom left: a finger above its centre pushes forward
            mBattle.Run("touch 121 160 20");
            mBattle.Until(() => mBattle.Sent("TCM_ARENA_MOVE").Count >= 3);
            List<string> moves = mBattle.Sent("TCM_ARENA_MOVE");
            // The last move is more than 3 units further along y than the first.
            Assert.True(BattleScene.Number(moves.Last(), "pos_Y") > BattleScene.Number(moves.First(), "pos_Y") + 3);

            mBattle.Run("tap " + BattleScene.FIRE);
            // the turret turned to Ann, ahead and a little to the right: the shot goes her way
            Assert.InRange(BattleScene.Number(mBattle.One("TCM_ARENA_ATTACK "), "Angle"), 4f, 7f);
        }

        [Fact]
        public void AMoveCarriesTheHullsHeading()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // a finger left of the joystick's centre: the hull turns as Tom drives, the root stays
            mBattle.Run("touch 100 160 20");
            Transform tom = EngineHost.FindPath("PlayerTank_Tom").transform;
            int hull = (int)tom.Find("tank_CheShen").eulerAngles.y;
            // Read right after the touch; the hull yaw is 5–30° while the root stays put.
            Assert.InRange(hull, 5, 30);
            // Orientation packs both yaws: root × 1000 + hull, so a root of 0 and hull of 12 gives
            // 12, and a root of 90 gives 90012.
            mBattle.Until(() => mBattle.Sent("TCM_ARENA_MOVE").Any(m => BattleScene.Number(m, "Orientation") == (int)tom.eulerAngles.y * 1000 + hull));
        }

        [Fact]
        public void ABuffCountsItsSecondsDown()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string row = BattleScene.UI + "/Information/1_Center/Way_5/_Buffer_1/";
            mBattle.Run("server arena TSM_HERO_ADDBUFF {\"buff\":{\"id\":1,\"stdid\":3,\"dura\":6000}}");
            mBattle.Until(() => mBattle.Text(row + "_Name") == "着火");
            // 6000 ms shows as "6s".
            Assert.Equal("6s", mBattle.Text(row + "_Time"));
            mBattle.Run("frames 31");
            // 31 frames later it reads "5s".
            Assert.Equal("5s", mBattle.Text(row + "_Time"));
        }

        [Fact]
        public void AShotOnAnEnemyIsReportedWithHisIndexAndTheServersDamageShows()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // Ann ahead
            mBattle.Aim("RemoteTank_Ann");
            mBattle.Run("tap " + BattleScene.FIRE);
            Assert.Contains("\"indexs\":[{\"index\":1}]", mBattle.One("TCM_ARENA_ATTACKOK"));
            mBattle.Run("server arena TSM_ARENA_ATTACKDAMAGE {\"SourceIndex\":0,\"TargetIndex\":1,\"Damage\":300}");
            // Ann's head pops the damage up
            mBattle.Until(() => Heads()[0].Cast<Transform>().Any(t => t.name == "_Label_" && t.GetComponent<UILabel>().text == "-300"));
        }

        [Fact]
        public void OtherPlayersMoveTurnAreHurtDieAndComeBack()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            Transform ann = EngineHost.FindPath("RemoteTank_Ann").transform;
            // pos_Y maps to the world z axis: (20, 65) is x 20, z 65.
            mBattle.Run("server arena TSM_ARENA_MOVE {\"Index\":1,\"Destination\":{\"pos_X\":20,\"pos_Y\":65},\"Orientation\":90}",
                "server arena TSM_ARENA_TURRET {\"Index\":1,\"Angle\":45}");
            mBattle.Until(() => Vector3.Distance(ann.position, new Vector3(20, ann.position.y, 65)) < 1f);
            // The turret child's yaw follows the Angle independently of the hull's.
            mBattle.Until(() => Mathf.Abs(ann.Find("tank_CheShen/tank_PaoTa").eulerAngles.y - 45f) < 1f);
            // straight back along z, x unchanged: she drives all the way
            mBattle.Run("server arena TSM_ARENA_MOVE {\"Index\":1,\"Destination\":{\"pos_X\":20,\"pos_Y\":55},\"Orientation\":180}");
            // A move straight back along z must be driven in full.
            mBattle.Until(() => Vector3.Distance(ann.position, new Vector3(20, ann.position.y, 55)) < 1f);

            mBattle.Run("server arena TSM_ARENA_ATTACKDAMAGE {\"SourceIndex\":0,\"TargetIndex\":1,\"Damage\":300}",
                "server arena TSM_ARENA_VIEW_HP {\"Index\":2,\"hp\":500}");
            // VIEW_HP for index 2 updates the teammate's head.
            mBattle.Until(() => Heads()[1].Find("Progress/_Hp").GetComponent<UILabel>().text == "500/750");
            // The damage to index 1 pops up on the enemy's head.
            Assert.Equal("-300", Heads()[0].Find("_Label_").GetComponent<UILabel>().text);

            PlayerController annTank = ann.GetComponent<PlayerController>();
            mBattle.Run("server arena TSM_ARENA_DIE {\"Index\":1}");
            mBattle.Until(() => annTank.IsDie());
            mBattle.Run("server arena TSM_ARENA_RELIVE {\"Index\":1}",
                "server arena TSM_ARENA_RESET_POSITION {\"Index\":1,\"Orientation\":180,\"Position\":{\"pos_X\":30,\"pos_Y\":80}}");
            // The revive clears the dead state and the reset moves the tank to x 30.
            mBattle.Until(() => !annTank.IsDie() && Mathf.Abs(ann.position.x - 30f) < 0.01f);
        }

        [Fact]
        public void TheHudShowsHpScoreKillsMapAndWhereTheShotCameFrom()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string info = BattleScene.UI + "/Information/";
            // HERO_HP sets 820 against the max of 1000; the rest feed the report, the kill feed, a
            // task notice, the camp score and a hit from index 1.
            mBattle.Run("server arena TSM_ARENA_HERO_HP {\"Value\":820}",
                "server arena TSM_REPORT_INIT {\"CampReport\":[{\"CampID\":1,\"Fields\":[{\"ID\":3,\"Value\":0}]},{\"CampID\":2,\"Fields\":[{\"ID\":3,\"Value\":0}]}],"
                + "\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1},{\"SummonerID\":\"43\",\"SummonerName\":\"Ann\",\"CampID\":2}]}",
                "server arena TSM_COMMON_MESSAGE {\"MsgType\":2,\"Msg\":\"Tom[level:3]击败了[level:5]Ann\"}",
                "server arena TSM_COMMON_MESSAGE {\"MsgType\":1,\"Msg\":\"占领敌方据点\"}",
                "server arena TSM_REPORT_CAMP_UPDATE {\"CampID\":1,\"Fields\":[{\"ID\":3,\"Value\":1}]}",
                "server arena TSM_ARENA_ATTACK {\"SourceInex\":1,\"attackType\":0,\"Angle\":185,\"Position\":{\"pos_X\":10,\"pos_Y\":20},\"indexs\":[{\"index\":4294967295}]}",
                "server arena TSM_ARENA_ATTACKDAMAGE {\"SourceIndex\":1,\"TargetIndex\":0,\"Damage\":80}");
            // Waits on the camp score, the fifth message; the asserts below rely on the others
            // being handled too.
            mBattle.Until(() => mBattle.Text(info + "0_Top/Report/_Text1") == "我方击败:1");
            Assert.Equal("820/1000", mBattle.Text(BattleScene.UI + "/Hero/anchor/Progress/_Hp"));
            // The server's 80 damage to index 0 shows as −80 on the own HUD.
            Assert.Equal("[ff0500]-80", mBattle.Text(BattleScene.UI + "/Hero/anchor/_Damage"));
            // The kill feed shows the defeated enemy's name in colour markup.
            Assert.Equal("[ff0000]Ann", mBattle.Text(info + "1_Center/Way_1/_Sp/_Text_right"));
            // the task notice on its template
            Assert.Equal("占领敌方据点", mBattle.Text(info + "1_Center/Way_1/Text/Label"));
            Assert.Equal("201", EngineHost.FindPath(info + "1_Center/Way_1/_Sp/_img_right").GetComponent<UISprite>().spriteName);
            Assert.Equal("enemy_light_tank", EngineHost.FindPath(BattleScene.UI + "/Map/MapSprite1").GetComponent<UISprite>().spriteName);
            // Ann's shell reaches Tom: the arrow points to her
            mBattle.Until(() => mBattle.Active(BattleScene.UI + "/FightUI/ZhunXinUI(Clone)"));
        }

        [Fact]
        public void MinesPickupsAirDropsAndSceneryFollowTheServer()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            mBattle.Run("server arena TSM_ARENA_APPEAR_OBJ {\"Index\":50,\"StdID\":5,\"Camp\":1,\"Name\":\"Mine50\",\"Position\":{\"pos_X\":30,\"pos_Y\":30}}",
                "server arena TSM_ARENA_APPEAR_OBJ {\"Index\":51,\"StdID\":6,\"Camp\":2,\"Name\":\"Mine51\",\"Position\":{\"pos_X\":40,\"pos_Y\":40}}");
            // Both objects register, whatever their camp.
            mBattle.Until(() => ArenaObject.sArenaObjectList.Count == 2);
            // the enemy's mine is there but not drawn for us
            Assert.True(EngineHost.FindPath("Mine50").GetComponent<MeshRenderer>().enabled);
            // The enemy camp's mine exists but its renderer is off.
            Assert.False(EngineHost.FindPath("Mine51").GetComponent<MeshRenderer>().enabled);
            mBattle.Run("server arena TSM_ARENA_DISAPPEAR {\"Index\":51}");
            // TSM_ARENA_DISAPPEAR destroys the object outright.
            mBattle.Until(() => (object)EngineHost.FindPath("Mine51") == null);

            // the plane flies over and a repair kit lies ahead of Tom after a second; he drives over it
            mBattle.Run("server arena TSM_ARENA_AIRRESUPPLY {\"camp\":1,\"flytime\":2000,\"spos\":{\"pos_Z\":50},\"dpos\":{\"pos_X\":10,\"pos_Y\":60,\"pos_Z\":50}}",
                "server arena TSM_ARENA_APPEAR_OBJ {\"Index\":60,\"StdID\":1001,\"DelayShow\":1000,\"Position\":{\"pos_X\":10,\"pos_Y\":24}}");
            mBattle.Until(() => EngineHost.FindPath("Plane").activeSelf);
            mBattle.Until(() => mBattle.Active("DropItem_60"));
            // Driving forward over the drop sends the trigger with its index.
            mBattle.Run("touch 121 160 20");
            mBattle.One("TCM_ARENA_TRIGGER {\"TrapIndex\":60}");
            Assert.Equal("[ff6000]修理包", mBattle.Text(BattleScene.UI + "/Hero/anchor/Tips/_Label_"));

            mBattle.Run("server arena TSM_ARENA_BUILD_BROKEN {\"builds\":[7]}");
            // The broken building's entry has been handled once key 7 is gone.
            mBattle.Until(() => !ObjDestory.BuildBroken.ContainsKey(7));
        }

        [Fact]
        public void TheShopTheCommanderSkillAndTheItems()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string change = BattleScene.UI + "/Change/";
            mBattle.Run("server arena TSM_REPORT_INIT {\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1}]}",
                "server arena TSM_REPORT_UPDATE_PLAYER_CAMP {\"info\":[{\"SummonerID\":\"42\",\"IndexID\":0,\"camp\":1,\"IsBuyedCommodity\":0}]}",
                "server arena TSM_REPORT_COMMODITYINFOINIT {\"FederalCommodity\":[{\"commodity\":11,\"name\":\"攻击+10%\",\"icon\":301,\"price\":50,\"currencytype\":1},"
                + "{\"commodity\":12,\"name\":\"装甲+10%\",\"icon\":302,\"price\":20,\"currencytype\":2}]}");
            // Two offers: Btn2 appears and Btn3 stays hidden.
            mBattle.Until(() => mBattle.Active(change + "Btn2"));
            Assert.Equal("装甲+10%", mBattle.Text(change + "Btn2/5_Mark"));
            Assert.False(mBattle.Active(change + "Btn3"));
            mBattle.Run("tap " + change + "Btn2");
            // Tapping Btn2 buys commodity 12.
            mBattle.One("TCM_ARENA_BUYCOMMODITY {\"Commodity\":12}");
            mBattle.Run("server arena TSM_ARENA_BUYCOMMODITYOK {\"Index\":0,\"BufferID\":5,\"Camp\":1}");
            mBattle.Until(() => !mBattle.Active(BattleScene.UI + "/Change"));

            mBattle.Run("server arena TSM_ARENA_ACT_SKILL_INFO {\"skilllist\":[{\"id\":7,\"index\":2,\"level\":3,\"icon\":12,\"cd\":10000}]}");
            mBattle.Until(() => mBattle.Active(BattleScene.UI + "/FightUI/Commander"));
            mBattle.Run("tap " + BattleScene.UI + "/FightUI/Commander");
            // The skill's id, index and level map to MenberID 7, SkillID 2, SkillLevel 3; without
            // curcd it is usable at once.
            mBattle.One("TCM_ARENA_USE_ACT_SKILL {\"MenberID\":7,\"SkillID\":2,\"SkillLevel\":3}");

            // Slot 1 holds item 1002 from Spawn's list.
            Assert.Equal("灭火器", mBattle.Text(BattleScene.UI + "/FightUI/Item1/Name"));
            mBattle.Run("tap " + BattleScene.UI + "/FightUI/Item0");
            mBattle.One("\"stdItem\":1001,\"indexs\"");
        }

        [Fact]
        public void PushToTalkSendsTheVoiceAndATeammatesVoicePlays()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            // 45 frames of holding is long enough to be sent; "speak 0" ends the input.
            mBattle.Run("speak 440", "hold " + BattleScene.UI + "/Speek 45", "speak 0");
            string voice = mBattle.One("TCM_ARENA_VOICE");
            Assert.Equal("已发送....", mBattle.Text(BattleScene.UI + "/Speek/mInfoLabel"));
            // Bob says back what Tom said
            string data = voice.Substring(voice.IndexOf("\"voice\":\"", StringComparison.Ordinal) + 9).TrimEnd('}', '"');
            // The teammate (index 2) sends the same data back.
            mBattle.Run("server arena TSM_ARENA_VOICE {\"Index\":2,\"flag\":0,\"voice\":\"" + data + "\"}");
            mBattle.Until(() => mBattle.Active(BattleScene.UI + "/Speek/Talking"));
            Assert.Equal("Bob", mBattle.Text(BattleScene.UI + "/Speek/Talking/Name"));
            // The Talking panel hides again after playback.
            mBattle.Until(() => !mBattle.Active(BattleScene.UI + "/Speek/Talking"));
        }

        [Fact]
        public void DeathBoardRevivesAndTheBiochemicalModeSpectates()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            string dead = "UI Root (2D)/Camera/DeadUI(Clone)";
            mBattle.Die(1);
            // Die(1) leaves one free revive, shown as the count.
            mBattle.Until(() => mBattle.Text(dead + "/1_Center/3_Revive") == "1次");
            mBattle.Run("tap " + dead + "/1_Center/3_Revive");
            // The free revive sends the raw arena message that the gold revive also sends.
            mBattle.One("[arena] 52:12");
            mBattle.Run("server arena TSM_ARENA_RELIVE {\"Index\":0}");
            // The board closes only on the server's revive, not on the tap.
            mBattle.Until(() => !mBattle.Active(dead));
            // The first session is closed before the second battle is built.
            mBattle.Dispose();

            // Mode 2, battle type 0: death leads to spectating.
            mBattle = new BattleScene(2, 0);
            mBattle.Spawn();
            mBattle.Run("server arena TSM_ARENA_DIE {\"Index\":0}");
            mBattle.Until(() => mBattle.Text(BattleScene.UI + "/WatchWar/mWarModelLabel") == "观战模式");
            mBattle.Run("tap " + BattleScene.UI + "/WatchWar/Right");
            // Right moves the spectator view to the teammate.
            Assert.Equal("Bob", mBattle.Text(BattleScene.UI + "/Hero/anchor/_Name"));
        }

        [Fact]
        public void TheBattleEndsBackInTheDepotWithTheLastMusicAndTheCrewsVoice()
        {
            mBattle = new BattleScene();
            mBattle.Spawn();
            mBattle.Run("server arena TSM_MEMBER_LIST@54:1 {\"Members\":[{\"StdID\":101},{\"StdID\":103}]}",
                "server arena TSM_ARENA_ATTACKEFFECT {\"Index\":0,\"EffectId\":6}");
            AudioSource[] tom = EngineHost.FindPath("PlayerTank_Tom").GetComponents<AudioSource>();
            // The member list and attack effect 6 on index 0 make the own tank play the clip
            // "m_102".
            mBattle.Until(() => tom.Any(a => a.clip != null && a.clip.name == "m_102"));
            // 31 s left of 300 is already in the last 30 s window, so the "login" music follows.
            mBattle.Run("server arena TSM_COMMON_COUNTDOWN {\"ID\":11,\"TimeCount\":31,\"TimeTotal\":300}");
            AudioSource music = EngineHost.FindPath("Main Camera").GetComponent<AudioSource>();
            mBattle.Until(() => music.clip != null && music.clip.name == "login");

            mBattle.Run("server arena 52:102");
            // After the raw message, the client closes its arena connection.
            mBattle.Until(() => mBattle.Login.Received("arena", "closed by the client"));
            mBattle.Until(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            // Adds the loader component that the test's loading scene lacks.
            mBattle.Run("add Loading TankUnity.AsynLoadScene");
            // the loader goes once the depot is there (the end of the battle said the server is ready)
            mBattle.Until(() => Application.loadedLevelName == LoginManager.DEPOT_SCENE && (object)EngineHost.FindPath("Loading") == null);
            // The flag for the return from the arena is set.
            Assert.True(DepotMessage.isArenaReturn);
        }

        [Fact]
        public void TheBattleReportListsThePlayersShowsOnesTankAndBefriendsHim()
        {
            mBattle = new BattleScene(report: true);
            string panel = "UI Root (2D)/Camera/ZhanBaoPanel/";
            mBattle.Run("server depot TSM_BATTLEREPORT {\"Rows\":["
                + "{\"Fields\":[{\"ID\":0,\"Value\":\"10003\"},{\"ID\":1,\"Value\":\"42\"},{\"ID\":2,\"Value\":\"Tom\"},{\"ID\":3,\"Value\":\"2\"}]},"
                + "{\"Fields\":[{\"ID\":0,\"Value\":\"12005\"},{\"ID\":1,\"Value\":\"43\"},{\"ID\":2,\"Value\":\"Ann\"},{\"ID\":3,\"Value\":\"1\"}]}]}");
            // The row with the player's id 42 fills the short view.
            mBattle.Until(() => mBattle.Text(panel + "Simple/Field_2") == "Tom");
            Assert.NotNull(EngineHost.FindPath("ShowZhanBaoTank/CurZhanBaoTank"));

            mBattle.Run("tap " + panel + "ListButton", "frames 2");
            Assert.Equal("Ann", mBattle.Text(panel + "ZhanBaoList/ZhanBaoListPanel/Grid/ZhanBaoItem_1/Field_2"));
            // Row 1 (the enemy, id 43) is befriended through its button.
            mBattle.Run("tap " + panel + "ZhanBaoList/ZhanBaoListPanel/Grid/ZhanBaoItem_1/AddFriend");
            mBattle.Until(() => mBattle.Active(panel + "Social/UpPanle"));
            mBattle.Run("tap " + panel + "Social/UpPanle/2JiaYouButton");
            // The append goes to the depot with that row's id.
            mBattle.Until(() => mBattle.Login.Received("depot", "TCM_FRIEND_APPEND {\"eType\":2,\"szID\":\"43\"}"));

            mBattle.Run("tap " + panel + "ZhanBaoList/ZhanBaoListPanel/Grid/ZhanBaoItem_1");
            // Tapping the row opens its detail, whose field 3 is the row's value, 1.
            mBattle.Until(() => mBattle.Text(panel + "GeRen/Field_3") == "1");
        }

        [Fact]
        public void TheClipTheMinimapAndTheMutantsHud()
        {
            mBattle = new BattleScene(2, 0);
            // the Panzer II's gun is clip-fed: five rounds, the server says three are left
            mBattle.Spawn(20001);
            string fight = BattleScene.UI + "/FightUI/";
            mBattle.Run("server arena TSM_ARENA_CURRCLIPCAPACITY {\"num\":3}");
            // Three rounds fill Item0–Item2, so Item3's round is hidden.
            mBattle.Until(() => !mBattle.Active(fight + "DanJia/Panel/Item3/Zidan"));
            Assert.True(mBattle.Active(fight + "DanJia/Panel/Item2/Zidan"));
            // a tap makes the minimap big: Tom's marker twice as far from its centre
            mBattle.Run("tap " + BattleScene.UI + "/Map");
            // Enlarging the map puts the own marker at x −5.
            mBattle.Until(() => EngineHost.FindPath(BattleScene.UI + "/Map/MapSprite0").transform.localPosition.x == -5f);

            // the mutation's countdown, then Tom turns mutant: his fire and item buttons are greyed and shoot nothing
            mBattle.Run("server arena TSM_COMMON_COUNTDOWN {\"ID\":13,\"TimeCount\":10}",
                "server arena TSM_REPORT_INIT {\"PlayerReport\":[{\"SummonerID\":\"42\",\"SummonerName\":\"Tom\",\"CampID\":1}]}",
                "server arena TSM_REPORT_UPDATE_PLAYER_CAMP {\"info\":[{\"SummonerID\":\"42\",\"IndexID\":0,\"camp\":1,\"Mutation\":1}]}");
            // The greyed image over the fire button marks the mutant.
            mBattle.Until(() => mBattle.Active(BattleScene.FIRE + "/sForbidenImg"));
            Assert.Equal("10", mBattle.Text(BattleScene.UI + "/Information/1_Center/MutationText/mTime"));
            mBattle.Run("tap " + BattleScene.FIRE, "tap " + fight + "Item0", "frames 3");
            // Taps on fire and item while mutant send no attack.
            Assert.Empty(mBattle.Sent("TCM_ARENA_ATTACK "));
        }

        [Fact]
        public void TheFlameTankIsDrivenAndItsFuelGaugeFollowsTheServer()
        {
            mBattle = new BattleScene();
            // Spawns on tank 30003.
            mBattle.Spawn(30003);
            mBattle.Run("touch 100 160 20");
            mBattle.Until(() => mBattle.Sent("TCM_ARENA_MOVE").Count >= 2);
            string fuel = BattleScene.UI + "/FightUI/Penhuo/Label";
            mBattle.Run("server arena TSM_ARENA_CURRCLIPCAPACITY {\"num\":3}");
            // The clip count of 3 shows against a capacity of 5.
            mBattle.Until(() => mBattle.Text(fuel) == "3/5");
        }

        [Fact]
        public void TheReportShowsThePlayersPartsItsRankingPageAndLeavesForTheModePanel()
        {
            mBattle = new BattleScene(report: true);
            string panel = "UI Root (2D)/Camera/ZhanBaoPanel";
            string units = panel + "/Simple/Units/Icons/";
            // three slots: part 1 at level 3, a part no table knows (its slot shows empty); the fourth is locked
            mBattle.Run("server depot TSM_BATTLEREPORT {\"Rows\":[{\"Fields\":[{\"ID\":0,\"Value\":\"10003\"},{\"ID\":1,\"Value\":\"42\"},"
                + "{\"ID\":25,\"Value\":\"3\"},{\"ID\":26,\"Value\":\"1\"},{\"ID\":27,\"Value\":\"3\"},{\"ID\":28,\"Value\":\"99\"}]}]}");
            // Slot 1 shows its part's level in colour markup.
            mBattle.Until(() => mBattle.Text(units + "Unit_1/mLevel") == "[4bd9ff]LV.3");
            Assert.True(mBattle.Active(units + "Unit_2/mBgIcon"));
            // The unknown part leaves its slot's background without an icon.
            Assert.False(mBattle.Active(units + "Unit_2/mUnitIcon"));
            // The fourth slot is locked and shows nothing.
            Assert.False(mBattle.Active(units + "Unit_4/mBgIcon"));

            mBattle.Run("tap " + panel + "/Simple/PaiHangButton");
            mBattle.Until(() => mBattle.Active(panel + "/ZhanBaoList"));
            mBattle.Run("tap " + panel + "/CloseButton");
            // Closing the report opens the mode panel.
            Assert.True(mBattle.Active("UI Root (2D)/Camera/ModelPanelUI"));
            Assert.False(mBattle.Active(panel));
        }

        [Fact]
        public void TheReportsExitToResearchShowsTheResearchTree()
        {
            mBattle = new BattleScene(report: true);
            string research = "UI Root (2D)/Camera/ResearchUINew";
            // research as the garage holds it (research.txt, after main.txt), never opened this session
            mBattle.Run(Scenes.Lines("research"));
            // Rewires the report's close button to open the research screen instead.
            mBattle.Run("link UI Root (2D)/Camera/ZhanBaoPanel/CloseButton TankUnity.OnClickZhanBaoOpenPanel MoShiPanel " + research,
                "server depot TSM_BATTLEREPORT {\"Rows\":[{\"Fields\":[{\"ID\":0,\"Value\":\"10003\"},{\"ID\":1,\"Value\":\"42\"}]}]}");
            mBattle.Until(() => mBattle.Active("UI Root (2D)/Camera/ZhanBaoPanel/Simple"));
            mBattle.Run("tap UI Root (2D)/Camera/ZhanBaoPanel/CloseButton");
            // The research tree's first tank button is active after the close.
            Assert.True(mBattle.Active(research + "/ResearchUIPanel/CenterAnchor/TopLeft/Content/Common/DPanel/Common/Tank0"));
        }
    }
}
