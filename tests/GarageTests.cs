using System;
using System.Collections.Generic;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A logged-in player in the depot's main screen (example/scenes/main.txt) with the garage's data (tanks, crew,
    /// tech levels, slots); the garage screens are the files under example/scenes README's garage section names,
    /// added as a run adds them: research, strengthen, tank detail, parts, paint, handbook and repair.
    /// </summary>
    internal class GarageScene : IDisposable
    {
        public const string Cam = "\"UI Root (2D)/Camera";
        public const string Research = Cam + "/ResearchUINew";
        public const string Tree = Research + "/ResearchUIPanel/CenterAnchor/TopLeft/Content/Common/DPanel/Common";
        public const string Dev = Research + "/TankInfoDevUIPanel";
        public const string Info = Research + "/TankInfoUIPanel";
        public const string Units = Cam + "/UnitMainUI/mContext";
        /// <summary>The garage slots (OnTankInfoUIRefresh's CangKuBaseObject), where the walk-through's step 9 finds them.</summary>
        public const string Slots = Info + "/CenterAnchor/Bottom/FightTank/CangkuBase/CangkuBasePanel";
        /// <summary>The main screen's part icons, where the walk-through's step 10 presses their button (Image Button).</summary>
        public const string Icons = Cam + "/MainUI/MainUIPanel/BottomRightAnchor/RightObject/Below/Unit_Icons/Tank_Units";
        /// <summary>The main screen's tank summary (DepotUIDataUpdate's m_TankInfoSimple) and its right tank arrow.</summary>
        public const string Simple = Cam + "/MainUI/DepotData/TankInfo";
        public const string RightB = Cam + "/MainUI/MainUIPanel/CenterAnchor/CenterOffset/RightB";

        public const string Summoner = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":50000,\"ResExp\":5000,\"SumDamage\":\"0\"}";
        public const string TankT1 = "{\"Id\":\"t1\",\"StdID\":10003,\"Durable\":30,\"DurableExpense\":500,\"PartsSlot\":2,\"Parts\":[{\"ID\":1,\"Level\":1,\"PutOn\":true},{\"ID\":3,\"Level\":0,\"PutOn\":false}]}";
        public const string TankT2 = "{\"Id\":\"t2\",\"StdID\":20001,\"Durable\":100,\"ExpirationTime\":4000,\"Parts\":[]}";

        /// <summary>The main screen's function bar (JFunUI, Y on the main screen's pad): Fun10 is the parts button.</summary>
        public const string Fun = Cam + "/MainUI/MainUIPanel/BottomRightAnchor/RightObject/FunPopPanel/FunPop";

        public readonly LoginScene Scene;
        private readonly bool mPad;

        /// <summary>
        /// The player in the depot; TANKS and SEL (JSON lists) as the room server sends them. PAD: the gamepad
        /// build, whose depot scene holds the main screen's pad panels (pad-depot.txt, its hub first); the screens get theirs (pad-NAME.txt).
        /// </summary>
        public GarageScene(string tanks = TankT1 + "," + TankT2, string sel = "{\"Id\":\"t1\",\"Position\":1},{\"Id\":\"t2\",\"Position\":2}",
            string summoner = Summoner, int slots = 2, int[] tech = null, bool pad = false)
        {
            Reset();
            mPad = pad;
            Scene = new LoginScene();
            Scene.EnterDepot("alice", summoner, Lobby.Scene().ToArray());
            List<string> parts = new List<string>();
            for (int i = 0; i < 18; i++)
            {
                parts.Add("{\"id\":" + i + ",\"level1\":" + (tech ?? new[] { 3, 1, 1 })[i / 6] + "}");
            }
            Scene.Run("server depot TSM_TANK_LIST {\"Tanks\":[" + tanks + "]}",
                "server depot TSM_MEMBER_LIST {\"Members\":[{\"Id\":\"m1\",\"StdID\":101,\"Level\":1,\"Select\":true,\"Skills\":[{\"SkillID\":100,\"SkillLevel\":1}]}],\"MaxCount\":10}",
                "server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"i1\",\"StdItemId\":3001,\"Count\":3}]}",
                "server depot TSM_TANK_SELECT_COUNT {\"Count\":" + slots + "}",
                "server depot TSM_TANK_INTENSIFY {\"Intensifys\":[" + string.Join(",", parts) + "]}",
                "server depot TSM_TANK_INTENSIFY_COOLDOWN {\"CoolDowns\":[{\"Slive\":1000},{\"Slive\":1000},{\"Slive\":1000}]}",
                "server depot TSM_TANK_CARPORT_PRICE {\"Prices\":[{\"Index\":2,\"PriceS\":20000},{\"Index\":3,\"PriceS\":40000}]}",
                "server depot TSM_TANK_SELECT {\"SelTanks\":[" + sel + "]}");
            // the selected tanks last: the main screen shows the first of them (its summary) as soon as they come
            Scene.WaitFor(() => TankNetDataHolder.sCarPostPrice != null && TankNetDataHolder.sSelTanks != null);
            // the models of the tanks the tests send beside the main screen's two
            Scene.Run("prefab tanks/20001/20001 MeshFilter tank_CheShen", "prefab tanks/32004/32004 MeshFilter tank_CheShen", "frames 2");
            Pad("depot");
        }

        /// <summary>The gamepad build only: the pad panels of the screen NAME, example/scenes/pad-NAME.txt.</summary>
        private void Pad(string name)
        {
            if (mPad)
            {
                Screen("pad-" + name);
            }
        }

        /// <summary>Presses the pad's buttons and directions in turn, a frame each and a frame released.</summary>
        public void Keys(params string[] keys)
        {
            foreach (string key in keys)
            {
                Run("key " + key, "frames 1");
            }
        }

        /// <summary>What earlier players left in the game's statics.</summary>
        private static void Reset()
        {
            Lobby.Reset();
            TankNetDataHolder.sCarPostPrice = null;
            TankNetDataHolder.sParts = null;
            TankNetDataHolder.sTankCoolDown = null;
            TankNetDataHolder.sOrnamentItems = new List<PROTO_TANK.TCltOrnament>();
            MainUI.s_MainUI = null;
            PanelUIController.OnDestroy();
            PoolManager.Release(true);
            OnPaintUpdateDate.sPaintItemData = null;
            OnPaintUpdateDate.sPaintItemList = null;
            OnPaintUpdateDate.sCurItemID = -1;
            OnPaintUpdateDate.sPaintOpen = false;
            OnPaintUpdateDate.sPaintCamera = null;
            OnPaintUpdateDate.sScroll = null;
            OnPaintUpdateDate.sScrollTotalH = 0;
            OnPaintUpdateDate.texture = null;
            OnPaintUpdateDate.render = null;
            UIStrength.mChooseUpdate = false;
            OnClickPaintTag.sType = 0;
            GlobalNetDataHolder.sRoomCodeVersion = string.Empty;
            TankNetDataHolder.sAcvivityOpenByVip = false;
            TankNetDataHolder.sActivityOpenByShouchong = false;
            Array.Clear(DataManager.CurUseMember);
        }

        public void Dispose()
        {
            Scene.Dispose();
            JoyStick.JSHub.sEnableJs = false;
        }

        /// <summary>The lines in order; a frame passes after each tap, as between a player's taps.</summary>
        public void Run(params string[] lines)
        {
            foreach (string line in lines)
            {
                Scene.Run(line);
                if (line.StartsWith("tap ", StringComparison.Ordinal))
                {
                    Scene.Run("frames 1");
                }
            }
        }

        /// <summary>The screen NAME's lines, example/scenes/NAME.txt.</summary>
        public void Screen(string name)
        {
            Run(Scenes.Lines(name));
        }

        public string Text(string path)
        {
            return EngineHost.FindPath(path.Trim('"')).GetComponent<UILabel>().text;
        }

        public string Sprite(string path)
        {
            return EngineHost.FindPath(path.Trim('"')).GetComponent<UISprite>().spriteName;
        }

        public bool Active(string path)
        {
            GameObject go = EngineHost.FindPath(path.Trim('"'));
            return (object)go != null && go.activeInHierarchy;
        }

        public bool On(string path)
        {
            return EngineHost.FindPath(path.Trim('"')).GetComponent<UISprite>().enabled;
        }

        /// <summary>Waits until the room server got a message holding TEXT.</summary>
        public void Sent(string text)
        {
            Scene.WaitFor(() => Scene.Received("depot", text));
        }

        public void Server(string message, Func<bool> until)
        {
            Scene.Run("server depot " + message);
            Scene.WaitFor(until);
        }

        /// <summary>
        /// The strengthen screen (strengthen.txt); with the pad, its pad panels (pad-strengthen.txt: StrengthenPanel on Context and the
        /// one-key and speed-up panels' pad panels).
        /// </summary>
        public void AddStrength()
        {
            Screen("strengthen");
            Pad("strengthen");
        }

        /// <summary>The tank detail InfoPanelUI with its evolution panel (tankinfo.txt).</summary>
        public void AddEvolution()
        {
            Screen("tankinfo");
        }

        /// <summary>The repair popup (repair.txt), opened from the main screen; not LINKED: without its button's link to the popup.</summary>
        public void OpenRepair(bool linked)
        {
            Run(Scenes.Lines("repair").Where(l => linked || !l.Contains(" m_PopControl ")).ToArray());
            Run("tap " + Cam + "/MainUI/MainUIPanel/RepairBtn\"");
        }

        /// <summary>
        /// The research screen (research.txt); with the pad, pad-research.txt: the tree's ResearchUIPanel (tabs, B its close), its pages'
        /// CommonPanel and GXPanel, the develop page's panel.
        /// </summary>
        public void AddResearch()
        {
            Screen("research");
            Pad("research");
            Run("frames 2");
        }

        /// <summary>The walk-through (guide.txt): its overlay ConsumerGuideUI beside the garage's screens and each step's buttons.</summary>
        public void AddGuide()
        {
            Screen("guide");
            Run("frames 2");
        }

        /// <summary>
        /// Research open on the country tab (0 M, 1 D, 2 S): by the main screen's button (research hides the main screen), or
        /// with research open on a tank's page, back to the tree by the page's close.
        /// </summary>
        public void OpenTree(int country)
        {
            if (Active(Dev) || Active(Info))
            {
                Run("tap " + (Active(Dev) ? Dev : Info) + "/CenterAnchor/TopRight/Close\"");
            }
            else if (!Active(Research + "/ResearchUIPanel"))
            {
                Run("tap " + Cam + "/MainUI/MainUIPanel/ResearchBtn\"");
            }
            Run("tap " + Research + "/ResearchUIPanel/CenterAnchor/Left/LeftTabOffset/" + "MDS"[country] + "\"");
        }

        /// <summary>Research open on the country tab, the card named Tank N tapped.</summary>
        public void OpenCard(int country, int card)
        {
            OpenTree(country);
            Run("tap " + Tree + "/Tank" + card + "\"");
        }

        /// <summary>
        /// The parts screen (parts.txt), opened by the function bar's Fun10; with the pad, pad-parts.txt: PeiJianPanel on mContext and
        /// PanelYesNo on the strengthen confirm (Btn_Yes, Btn_No).
        /// </summary>
        public void AddParts()
        {
            Screen("parts");
            Pad("parts");
            Run("frames 2");
        }

        /// <summary>
        /// The paint screen (paint.txt; with the pad, pad-paint.txt: PaintBuyPanelUI on its buy panel, B the second button), opened from
        /// the main screen; its path.
        /// </summary>
        public string OpenPaint()
        {
            string paint = Cam + "/PaintUI";
            Screen("paint");
            Pad("paint");
            Run("tap " + Cam + "/MainUI/MainUIPanel/PaintBtn\"");
            return paint;
        }
    }

    /// <summary>
    /// The garage's jobs run from the start: tanks, research, slots, strengthening, evolution,
    /// parts, paint, handbook and repair, each through the screens as a run joins them.
    /// </summary>
    public class GarageTests : IDisposable
    {
        private GarageScene mGarage;

        public void Dispose()
        {
            if (mGarage != null)
            {
                mGarage.Dispose();
            }
        }

        [Fact]
        public void SelectingATankShowsItsSummaryAndFullDetail()
        {
            mGarage = new GarageScene();
            mGarage.AddEvolution();
            string simple = GarageScene.Simple;
            mGarage.Run("frames 2");
            // table 800 + tech (6 parts at level 3: 6 x 60) + the fitted part at level 1 (40)
            Assert.Equal("M3斯图亚特", mGarage.Text(simple + "/m_name_UILabel"));
            Assert.Equal("1200", mGarage.Text(simple + "/m_FightPower_UILabel"));

            mGarage.Run("tap " + GarageScene.RightB + "\"", "tap " + simple + "/m_InfoButton\"");
            Assert.Equal("二号坦克", mGarage.Text(simple + "/m_name_UILabel"));
            Assert.Equal("二号坦克", mGarage.Text(GarageScene.Cam + "/InfoPanelUI/m_MingCheng_UILabel"));
            Assert.Equal("1140", mGarage.Text(GarageScene.Cam + "/InfoPanelUI/m_FightingPower"));
        }

        [Fact]
        public void ResearchTreeDevelopsATank()
        {
            mGarage = new GarageScene();
            mGarage.AddResearch();
            mGarage.OpenCard(2, 0);
            Assert.Equal("T-34", mGarage.Text(GarageScene.Dev + "/m_Info_MingCheng_UILabel"));
            Assert.Equal("[8fb372]需求金币:50000/30000", mGarage.Text(GarageScene.Dev + "/m_Info_NeedGold_UILabel"));

            mGarage.Run("tap " + GarageScene.Dev + "/CenterAnchor/Bottom/BottomBase/DecButton\"");
            mGarage.Sent("TCM_TANK_ADD {\"StdTankID\":30003}");
            mGarage.Server("TSM_TANK_ADD {\"Tank\":{\"Id\":\"t3\",\"StdID\":30003}}", () => mGarage.Active(GarageScene.Info));
            Assert.Equal("T-34", mGarage.Text(GarageScene.Info + "/m_Info_MingCheng_UILabel"));
            Assert.Equal("[9a231b]未放入车位", mGarage.Text(GarageScene.Info + "/m_IsNotPutPos_UILabel"));
            Assert.False(mGarage.Active(GarageScene.Dev));
        }

        [Fact]
        public void DevelopPanelShortcutsOpenTheBuyPanelAndTheVipActivity()
        {
            string poor = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":10000,\"ResExp\":1000,\"SumDamage\":\"0\"}";
            mGarage = new GarageScene(summoner: poor);
            mGarage.AddResearch();
            string bottom = GarageScene.Dev + "/CenterAnchor/Bottom/BottomBase/";
            mGarage.OpenCard(2, 0);
            mGarage.Run("tap " + bottom + "OpenBuyButton\"");
            // the research screen closes for the main screen's buy panel (whose close goes back to it)
            Assert.True(mGarage.Active(GarageScene.Cam + "/BuyPanel"));
            Assert.False(mGarage.Active(GarageScene.Research));

            mGarage.Dispose();
            mGarage = new GarageScene(summoner: poor);
            mGarage.AddResearch();
            mGarage.Server("TSM_ROOM_SERVERID {\"version\":\"v1.2.4\"}", () => GlobalNetDataHolder.sRoomCodeVersion == "v1.2.4");
            mGarage.OpenCard(2, 0);
            mGarage.Run("tap " + bottom + "OpenVipButton\"");
            mGarage.Sent("60:2");
            Assert.True(TankNetDataHolder.sAcvivityOpenByVip);
        }

        [Fact]
        public void TheFirstRechargeTanksActivityButtonClosesResearchAndAsksForTheActivities()
        {
            mGarage = new GarageScene(GarageScene.TankT1 + ",{\"Id\":\"t5\",\"StdID\":22003}");
            mGarage.AddResearch();
            string bottom = GarageScene.Dev + "/CenterAnchor/Bottom/BottomBase/", gold = GarageScene.Research + "/ResearchUIPanel/CenterAnchor/Left/LeftTabOffset/GX\"";
            // T-34-85 (65), given only by the first recharge, once a level-4 tank is owned
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/ResearchBtn\"", "tap " + gold, "tap " + GarageScene.Research + "/ResearchUIPanel/CenterAnchor/TopLeft/Content/GX/GXPanel/Tank1\"");
            Assert.Equal("获取条件", mGarage.Text(GarageScene.Dev + "/m_DevTitle"));
            mGarage.Run("tap " + bottom + "ActiveButton\"");
            mGarage.Sent("60:2");
            Assert.False(mGarage.Active(GarageScene.Research));
            Assert.True(TankNetDataHolder.sActivityOpenByShouchong);
        }

        [Fact]
        public void GarageSlotsTakeATankBuyASlotAndSell()
        {
            mGarage = new GarageScene(GarageScene.TankT1 + "," + GarageScene.TankT2 + ",{\"Id\":\"t3\",\"StdID\":30003}");
            mGarage.AddResearch();
            mGarage.OpenCard(2, 0);
            string slots = GarageScene.Slots;
            Assert.Equal("限时:1小时", mGarage.Text(slots + "/CangKuItem1/Limit"));
            Assert.Equal("[cecece]20000", mGarage.Text(slots + "/CangKuItem2/MoneyLabel"));

            mGarage.Run("tap " + slots + "/CangKuItem1\"", "tap " + GarageScene.Info + "/CenterAnchor/Center/PutPosPanel/Center/CommitButton\"");
            mGarage.Sent("TCM_TANK_SELECT {\"id\":\"t3\",\"Position\":2}");
            mGarage.Run("server depot TSM_TANK_SELECT_REMOVE {\"Id\":\"t2\"}");
            mGarage.Server("TSM_TANK_SELECT_APPEND {\"tank1\":{\"Id\":\"t3\",\"Position\":2}}", () => mGarage.Text(slots + "/CangKuItem1/NameLabel") == "T-34");
            Assert.Equal("[bbd048]已放入车位", mGarage.Text(GarageScene.Info + "/m_IsNotPutPos_UILabel"));

            mGarage.Run("tap " + slots + "/CangKuItem2\"");
            mGarage.Sent("TCM_TANK_SELECT_COUNT {\"Silver\":0}");
            mGarage.Server("TSM_TANK_SELECT_COUNT {\"Count\":3}", () => TankNetDataHolder.CangkuCount == 3);
            Assert.Equal("将当前坦克放入该车位/n空余车位:1", mGarage.Text(slots + "/CangKuItem2/TipLabel"));

            mGarage.Run("tap " + GarageScene.Info + "/m_TankSellBtn\"", "tap " + GarageScene.Cam + "/SecondConfirm/ConfirmButton\"");
            mGarage.Sent("TCM_TANK_SELL {\"TankId\":\"t3\"}");
            mGarage.Server("TSM_TANK_DEL {\"Id\":\"t3\"}", () => !mGarage.Active(GarageScene.Info));
            Assert.True(mGarage.Active(GarageScene.Tree));
        }

        [Fact]
        public void StrengtheningRaisesATechLevelAndStartsTheCooldown()
        {
            mGarage = new GarageScene();
            string ui = GarageScene.Cam + "/StrengthenUI";
            mGarage.AddStrength();
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/StrengthBtn\"", "tap " + ui + "/Context/CenterAnchor/Left/Tab/Tab1\"");
            string middle = ui + "/Context/CenterAnchor/Middle";
            Assert.Equal("当前科技等级: 1/10", mGarage.Text(middle + "/0_Select/2_leve"));
            Assert.Equal("[97ed00]所需金币: 50000/4000", mGarage.Text(middle + "/3_Middle/2_NeedRmb"));

            mGarage.Run("tap " + middle + "/GradeUp\"");
            mGarage.Sent("TCM_TANK_INTENSIFY {\"id\":6}");
            mGarage.Server("TSM_TANK_INTENSIFY_UPDATE {\"Intensify\":{\"id\":6,\"level1\":2}}", () => mGarage.Text(middle + "/0_Select/2_leve") == "当前科技等级: 2/10");
            mGarage.Server("TSM_TANK_INTENSIFY_COOLDOWN {\"CoolDowns\":[{},{\"ExpirationTime\":1200,\"Slive\":1000},{}]}", () => mGarage.Active(middle + "/SpeedUp_Money"));
            Assert.False(mGarage.Active(middle + "/GradeUp"));
            mGarage.Scene.WaitFor(() => mGarage.Text(middle + "/3_Middle/4_CurCoolTime") == "[9a231b]当前冷却时间: 19:59秒");
        }

        [Fact]
        public void OneKeyStrengtheningAsksTheCostAndSends()
        {
            mGarage = new GarageScene();
            string ui = GarageScene.Cam + "/StrengthenUI";
            mGarage.AddStrength();
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/StrengthBtn\"", "tap " + ui + "/Context/CenterAnchor/Middle/Strength_All\"");
            mGarage.Sent("35:10 PROTO_TANK.TCM_TANK_INTENSIFY_EXPENSE_ASK");
            mGarage.Server("TSM_TANK_INTENSIFY_EXPENSE {\"Expense\":12000}", () => mGarage.Text(ui + "/Context/StrengthenUIKey/mCost") == "12000");
            // the confirm has no fields: it leaves as its head alone
            mGarage.Run("tap " + ui + "/Context/StrengthenUIKey/Context/Button_Submit\"");
            mGarage.Sent("35:11 PROTO_TANK.TCM_TANK_INTENSIFY_ONEKEY");
            Assert.False(mGarage.Active(ui + "/Context/StrengthenUIKey"));
        }

        [Fact]
        public void EvolvingRaisesTheTankTier()
        {
            mGarage = new GarageScene("{\"Id\":\"t4\",\"StdID\":32004,\"IntensifyStar\":90,\"Parts\":[]},{\"Id\":\"t5\",\"StdID\":22003,\"IntensifyStar\":90,\"Parts\":[]},"
                + GarageScene.TankT1, "{\"Id\":\"t4\",\"Position\":0},{\"Id\":\"t1\",\"Position\":1}");
            mGarage.AddResearch();
            string info = GarageScene.Cam + "/InfoPanelUI";
            mGarage.AddEvolution();
            // a seated crew member's bonus (生命值 +20%) goes into the next tier's values
            DataManager.CurUseMember[0] = "1_1";
            mGarage.OpenCard(2, 1);
            mGarage.Run("tap " + GarageScene.Info + "/CenterAnchor/Left/LeftBase/EvolutionButton\"", "tap " + info + "/mUpgradeButton\"",
                "tap " + info + "/EvolutionPanel/Contents/Bottm/EvolutionButton\"", "tap " + GarageScene.Cam + "/SecondConfirm/ConfirmButton\"");
            mGarage.Sent("TCM_TANK_EVOLUTION {\"TankId\":\"t4\"}");
            mGarage.Server("TSM_TANK_EVOLUTION_UPDATE {\"TankId\":\"t4\",\"EvolutionLevel\":1}", () => mGarage.Active(info + "/EvolutionPanel/Contents/Right"));
            Assert.Equal("2阶", mGarage.Text(info + "/EvolutionPanel/Contents/Right/TableLevel"));
            Assert.Equal("IS-2[9a231b]+I[-]", mGarage.Text(info + "/m_MingCheng_UILabel"));
            Assert.Equal(1u, DataManager.GetTankInfo("t4").EvolutionLevel);
            // the fighting power shows the new tier's total
            Assert.Equal("2820", mGarage.Text(info + "/m_FightingPower"));
            // the next tier wants alloy the player has not: the evolve button is off and a tap does not reach it
            Assert.Equal("shengjie_disable", mGarage.Sprite(info + "/EvolutionPanel/Contents/Bottm/EvolutionButton/EvolutionButtonBackground"));
            mGarage.Run("tap " + info + "/EvolutionPanel/Contents/Bottm/EvolutionButton\"");
            Assert.False(mGarage.Active(GarageScene.Cam + "/SecondConfirm"));
            // the detail's close; its page keeps the entry hidden; the second tank (虎式, tier 0) can afford its tier I and evolves
            mGarage.Run("tap " + info + "/Close\"");
            mGarage.OpenCard(2, 1);
            Assert.False(mGarage.Active(GarageScene.Info + "/CenterAnchor/Left/LeftBase/EvolutionButton"));
            mGarage.OpenCard(1, 6);
            mGarage.Run("tap " + GarageScene.Info + "/CenterAnchor/Left/LeftBase/EvolutionButton\"", "tap " + info + "/mUpgradeButton\"",
                "tap " + info + "/EvolutionPanel/Contents/Bottm/EvolutionButton\"", "tap " + GarageScene.Cam + "/SecondConfirm/ConfirmButton\"");
            mGarage.Sent("TCM_TANK_EVOLUTION {\"TankId\":\"t5\"}");
        }

        [Fact]
        public void ClosesOfResearchSlotChooserAndEvolutionAndTheMaterialsDetail()
        {
            mGarage = new GarageScene("{\"Id\":\"t4\",\"StdID\":32004,\"IntensifyStar\":90,\"Parts\":[]}," + GarageScene.TankT1, "{\"Id\":\"t4\",\"Position\":0},{\"Id\":\"t1\",\"Position\":1}");
            mGarage.AddResearch();
            mGarage.AddEvolution();
            mGarage.OpenTree(2);
            mGarage.Run("tap " + GarageScene.Research + "/ResearchUIPanel/CenterAnchor/TopRight/Close\"");
            Assert.True(!mGarage.Active(GarageScene.Research) && mGarage.Active(GarageScene.Cam + "/MainUI"));

            // IS-2's page: the slot chooser opens on a slot and is closed without a choice
            mGarage.OpenCard(2, 1);
            string put = GarageScene.Info + "/CenterAnchor/Center/PutPosPanel";
            mGarage.Run("tap " + GarageScene.Slots + "/CangKuItem1\"");
            Assert.True(mGarage.Active(put));
            mGarage.Run("tap " + put + "/Center/CloseButton\"");
            Assert.False(mGarage.Active(put));

            string info = GarageScene.Cam + "/InfoPanelUI", panel = info + "/EvolutionPanel";
            mGarage.Run("tap " + GarageScene.Info + "/CenterAnchor/Left/LeftBase/EvolutionButton\"", "tap " + info + "/mUpgradeButton\"",
                "tap " + panel + "/Contents/Bottm/Line4/Icon\"");
            Assert.Equal("[0000ff]合金零件", mGarage.Text(info + "/EvolutionDetail/DName"));
            mGarage.Run("tap " + panel + "/Contents/Close\"");
            Assert.False(mGarage.Active(panel));
        }

        [Fact]
        public void PartsAreBoughtPutOnAndTakenOff()
        {
            mGarage = new GarageScene();
            mGarage.AddParts();
            mGarage.Run("tap " + GarageScene.Fun + "/Fun10\"", "tap " + GarageScene.Units + "/Bag/Grid1\"");
            Assert.Equal("[a4a4a4]附加装甲", mGarage.Text(GarageScene.Units + "/UnitBuyUI/mSelectName"));
            mGarage.Run("tap " + GarageScene.Units + "/UnitBuyUI/mBtnBuy\"");
            mGarage.Sent("TCM_TANK_PARTS_BUY {\"PartsID\":2,\"TankId\":\"t1\"}");
            mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":2,\"Open\":true}}", () => mGarage.Text(GarageScene.Units + "/Bag/Grid1/mLevel") == "[a4a4a4]LV.0");

            mGarage.Run("tap " + GarageScene.Units + "/Bag/Grid2\"", "tap " + GarageScene.Units + "/UnitWearSellUI/mBtnWear\"");
            mGarage.Sent("TCM_TANK_PARTS_PUTON {\"PartsID\":3,\"TankId\":\"t1\"}");
            mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":3,\"Open\":true,\"PutOn\":true}}", () => mGarage.Text(GarageScene.Units + "/Body/Wear1/mLevel") == "[a4a4a4]LV.0");

            mGarage.Run("tap " + GarageScene.Units + "/Body/Wear0\"", "tap " + GarageScene.Units + "/UnitTakeOffUI/onTakOff\"");
            mGarage.Sent("TCM_TANK_PARTS_PUTOFF {\"PartsID\":1,\"TankId\":\"t1\"}");
            mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":1,\"Level\":1,\"Open\":true}}", () => mGarage.Text(GarageScene.Units + "/Body/Wear1/mLevel") == string.Empty);
            Assert.Equal("[a4a4a4]LV.0", mGarage.Text(GarageScene.Units + "/Body/Wear0/mLevel"));
        }

        [Fact]
        public void GuideDevelopsTheFirstLevelTwoTankPutsItInASlotAndOpensItsParts()
        {
            mGarage = new GarageScene();
            PlayerPrefs.SetInt(GlobalConfig.Dev_Tank_Guide, 0);
            mGarage.AddResearch();
            mGarage.AddParts();
            mGarage.AddStrength();
            mGarage.AddGuide();
            string g = "tap " + GarageScene.Cam + "/ConsumerGuide/GuidePanel/", ui = GarageScene.Cam + "/StrengthenUI";
            // the six light parts at level 1 or more, the player's tanks at level 1: closing the strengthen screen starts step 9
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/StrengthBtn\"", "tap " + ui + "/Context/CenterAnchor/Close\"", "frames 2");
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep9, ConsumerGuideManager.m_CurConsumerGuideType);
            mGarage.Run(g + "Step9/OffsetKeji1/Keji1/Btn\"", g + "Step9/OffsetKeji2/Keji2/Btn\"");
            Assert.Equal("四号坦克", mGarage.Text(GarageScene.Tree + "/Tank5/NameLabel"));
            mGarage.Run(g + "Step9/OffsetKeji3/Keji3/Btn\"");
            mGarage.Sent("TCM_TANK_ADD {\"StdTankID\":21003}");
            mGarage.Server("TSM_TANK_ADD {\"Tank\":{\"Id\":\"t3\",\"StdID\":21003}}", () => TankNetDataHolder.sTanks.Count == 3);
            mGarage.Run(g + "Step9/OffsetKeji4/Keji4/Btn\"", g + "Step9/OffsetKeji5/Keji5/Btn\"");
            mGarage.Sent("TCM_TANK_SELECT {\"id\":\"t3\",\"Position\":2}");
            mGarage.Run("server depot TSM_TANK_SELECT_REMOVE {\"Id\":\"t2\"}");
            mGarage.Server("TSM_TANK_SELECT_APPEND {\"tank1\":{\"Id\":\"t3\",\"Position\":2}}", () => TankNetDataHolder.sSelTanks.Exists(t => t.Id == "t3"));
            // back to the tree and out of research: step 10 shows the part icons
            mGarage.Run("tap " + GarageScene.Info + "/CenterAnchor/TopRight/Close\"", "tap " + GarageScene.Research + "/ResearchUIPanel/CenterAnchor/TopRight/Close\"", "frames 2");
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep10, ConsumerGuideManager.m_CurConsumerGuideType);
            mGarage.Run(g + "Step10/OffsetPart1/Part1/Btn\"", "frames 2");
            Assert.True(mGarage.Active(GarageScene.Units));
            Assert.Equal("[a4a4a4]强化炮管", mGarage.Text(GarageScene.Units + "/UnitBuyUI/mSelectName"));
        }

        [Fact]
        public void GuideStrengthensTheTurretAndOneKeyTheGunThenGoesToItsBattle()
        {
            mGarage = new GarageScene(tech: new[] { 0, 1, 1 });
            mGarage.AddStrength();
            string ui = GarageScene.Cam + "/StrengthenUI", g = "tap " + GarageScene.Cam + "/ConsumerGuide/GuidePanel/Step2/OffsetStep";
            // back from the walk-through's first battle: step 2
            ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep1;
            mGarage.AddGuide();
            mGarage.Run(g + "1/KeJiStep1/Btn\"", g + "2/KeJiStep2/Btn\"");
            mGarage.Sent("TCM_TANK_INTENSIFY {\"id\":0}");
            mGarage.Run(g + "3/KeJiStep3/Btn\"", g + "4/KeJiStep4/Btn\"");
            Assert.Equal("炮管", mGarage.Text(ui + "/Context/CenterAnchor/Middle/0_Select/1_name"));
            mGarage.Sent("35:10 PROTO_TANK.TCM_TANK_INTENSIFY_EXPENSE_ASK");
            mGarage.Run(g + "5/KeJiStep5/Btn\"", g + "6/KeJiStep6/Btn\"", "frames 2");
            mGarage.Sent("35:11 PROTO_TANK.TCM_TANK_INTENSIFY_ONEKEY");
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep2_1, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.True(!mGarage.Active(ui) && mGarage.Active(GarageScene.Cam + "/ConsumerGuide/GuidePanel/Step1/PanelPlay"));
        }

        [Fact]
        public void PartIconsFollowTheCurrentTank()
        {
            mGarage = new GarageScene();
            string icons = GarageScene.Icons;
            mGarage.AddParts();
            Assert.Equal("Lv.1", mGarage.Text(icons + "/Icon0/mLevel"));
            // 二号坦克 wears no part: both of its slots are empty
            mGarage.Run("tap " + GarageScene.RightB + "\"");
            Assert.Equal("2_+", mGarage.Sprite(icons + "/Icon0/mUnitIcon"));
            Assert.Equal(string.Empty, mGarage.Text(icons + "/Icon0/mLevel"));
        }

        [Fact]
        public void PaintIsPreviewedBoughtAndPutOn()
        {
            mGarage = new GarageScene();
            string paint = mGarage.OpenPaint();
            string row = paint + "/mCenter/ItemPanel/10001";
            Assert.Equal("8000", mGarage.Text(row + "/PriceButton/Price"));
            Assert.Equal("50000", mGarage.Text(paint + "/mCenter/Center/GoldValue"));

            mGarage.Run("tap " + row + "\"", "tap " + row + "/Buy\"");
            Assert.Equal("您是否确定花费8000金币购买7秒使用时间？", mGarage.Text(GarageScene.Cam + "/PaintBuyPanel/Des"));
            mGarage.Run("tap " + GarageScene.Cam + "/PaintBuyPanel/OK\"");
            mGarage.Sent("TCM_TANK_BUY_ORNAMENT {\"ExpirationTime\":7,\"OrnamentId\":2,\"Type\":0}");
            // bought: the row asks for it to go on the tank
            mGarage.Server("TSM_TANK_ORNAMENT_ADD {\"Ornament\":{\"ID\":2,\"ExpirationTime\":604800}}", () => mGarage.Sprite(row + "/BuyGround") == "can_equip");
            mGarage.Sent("TCM_TANK_SELECT_ORNAMENT {\"id\":\"t1\",\"OrnamentId\":2,\"Type\":0}");
            mGarage.Server("TSM_TANK_ORNAMENT_UPDATE {\"id\":\"t1\",\"Ornament\":2}", () => mGarage.Sprite(row + "/BuyGround") == "xiexia");
            Assert.Equal(2u, DataManager.GetTankInfo("t1").Coating);

            // a decal (not in the paint tab's list) bought and put on meanwhile lands in the data without an error
            List<string> errors = new List<string>();
            Action<string, LogType> logged = (text, type) => { if (type == LogType.Error) errors.Add(text); };
            Debug.LogWritten += logged;
            mGarage.Server("TSM_TANK_ORNAMENT_ADD {\"Ornament\":{\"ID\":11,\"Type\":1}}", () => TankNetDataHolder.sOrnamentItems.Any(o => o.ID == 11));
            mGarage.Server("TSM_TANK_ORNAMENT_UPDATE {\"id\":\"t1\",\"Ornament\":11,\"Type\":1}", () => DataManager.GetTankInfo("t1").Durable == 11);
            mGarage.Run("frames 1");
            Debug.LogWritten -= logged;
            Assert.Empty(errors);
        }

        [Fact]
        public void APaintsOtherPriceIsChosenFromItsDropDown()
        {
            mGarage = new GarageScene();
            string paint = mGarage.OpenPaint();
            string row = paint + "/mCenter/ItemPanel/10001", list = GarageScene.Cam + "/PaintPricePanel";
            mGarage.Run("tap " + row + "/PriceButton\"");
            Assert.Equal("8000", mGarage.Text(list + "/Item0/MoneyLabel"));
            Assert.Equal("永久", mGarage.Text(list + "/Item1/TimeLable"));
            mGarage.Run("tap " + list + "/Item1\"");
            Assert.False(mGarage.Active(list));
            Assert.Equal("60", mGarage.Text(row + "/PriceButton/Price"));
            Assert.Equal("Gold", mGarage.Sprite(row + "/PriceButton/GoldType"));
            mGarage.Run("tap " + row + "/Buy\"", "tap " + GarageScene.Cam + "/PaintBuyPanel/OK\"");
            mGarage.Sent("TCM_TANK_BUY_ORNAMENT {\"ExpirationTime\":0,\"OrnamentId\":2,\"Type\":0}");
        }

        [Fact]
        public void DecalTabListsDecalsAndBuysOne()
        {
            mGarage = new GarageScene();
            string paint = mGarage.OpenPaint();
            string tabs = paint + "/mCenter/Tab";
            mGarage.Run("tap " + tabs + "/Decal\"", "frames 1");
            string row = paint + "/mCenter/ItemPanel/10000";
            Assert.Equal("3000", mGarage.Text(row + "/PriceButton/Price"));
            Assert.False(mGarage.Active(paint + "/mCenter/ItemPanel/10001"));
            Assert.Equal("paint", mGarage.Sprite(tabs + "/Paint/Background"));

            mGarage.Run("tap " + row + "\"", "tap " + row + "/Buy\"", "tap " + GarageScene.Cam + "/PaintBuyPanel/OK\"");
            mGarage.Sent("TCM_TANK_BUY_ORNAMENT {\"ExpirationTime\":7,\"OrnamentId\":11,\"Type\":1}");
            mGarage.Run("tap " + tabs + "/Paint\"", "frames 1");
            Assert.Equal("8000", mGarage.Text(paint + "/mCenter/ItemPanel/10001/PriceButton/Price"));
        }

        [Fact]
        public void HandbookBrowsesItsPagesAndJumps()
        {
            mGarage = new GarageScene();
            string book = GarageScene.Cam + "/HandBookUI";
            string rows = book + "/1_Center/Panel";
            mGarage.Screen("handbook");
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/HandBookBtn\"");
            Assert.Equal("战车类型", mGarage.Text(rows + "/Center_0/mTitle"));
            Assert.Equal("M系、D系、S系\n各有所长", mGarage.Text(rows + "/Center_1/mDesc"));

            mGarage.Run("tap " + book + "/0_Left/Tab1\"");
            Assert.Equal("科技升级", mGarage.Text(rows + "/Center_0/mTitle"));
            Assert.False(mGarage.Active(rows + "/Center_1"));
            mGarage.Run("tap " + rows + "/Center_0/mBtn\"");
            Assert.False(mGarage.Active(book));
            Assert.True(mGarage.Active(GarageScene.Cam + "/StrengthenUI"));
        }

        [Fact]
        public void RepairRepairsTheCurrentTank()
        {
            mGarage = new GarageScene();
            string repair = GarageScene.Cam + "/RepariUI";
            mGarage.OpenRepair(true);
            Assert.True(mGarage.Active(repair));
            mGarage.Run("tap " + repair + "/RepairPanel/Button\"");
            mGarage.Sent("TCM_TANK_REPAIR {\"TankId\":\"t1\"}");
            Assert.False(mGarage.Active(repair));
            mGarage.Server("TSM_TANK_DURABLE_UPDATE {\"Id\":\"t1\",\"Durable\":100}", () => DataManager.GetTankInfo("t1").Durable == 100);
            Assert.Equal(0u, DataManager.GetTankInfo("t1").DurableExpense);
        }
        /// <summary>A path of the garage scene without its quote, as the pad's focus check takes it.</summary>
        private static string At(string path)
        {
            return path.Trim('"');
        }

        [Fact]
        public void TheResearchTreeIsWorkedWithThePadAndATankDeveloped()
        {
            mGarage = new GarageScene(pad: true);
            mGarage.AddResearch();
            string gold = GarageScene.Research + "/ResearchUIPanel/CenterAnchor/TopLeft/Content/GX/GXPanel";
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/ResearchBtn\"", "frames 1");
            // LB from the M tree: the last tab, the gold tanks' page
            mGarage.Keys(Pad.LB);
            Assert.Equal("KV-2", mGarage.Text(gold + "/Tank0/NameLabel"));
            Assert.True(Pad.Focused(At(gold + "/Tank0")));
            // RB round to M, RB: the D tree; X: the tree ignores it; down, right, down, right: 四号坦克
            mGarage.Keys(Pad.RB, Pad.RB, Pad.X, Pad.Down, Pad.Right, Pad.Down, Pad.Right);
            Assert.Equal("四号坦克", mGarage.Text(GarageScene.Tree + "/Tank5/NameLabel"));
            Assert.True(Pad.Focused(At(GarageScene.Tree + "/Tank5")));
            // A: its develop page, on the develop button; A develops it
            mGarage.Keys(Pad.A);
            Assert.True(Pad.Focused(At(GarageScene.Dev + "/CenterAnchor/Bottom/BottomBase/DecButton")));
            mGarage.Keys(Pad.A);
            mGarage.Sent("TCM_TANK_ADD {\"StdTankID\":21003}");
        }

        [Fact]
        public void StrengtheningWithThePadSpeedsUpTheCooldownAndStrengthensAllAtOnce()
        {
            mGarage = new GarageScene(pad: true);
            string ui = GarageScene.Cam + "/StrengthenUI", middle = ui + "/Context/CenterAnchor/Middle";
            mGarage.AddStrength();
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/StrengthBtn\"");
            // RB: the medium tanks; down: 炮管 (the focus chooses it); A: its buttons; right: GradeUp; A
            mGarage.Keys(Pad.RB, Pad.Down, Pad.A, Pad.Right, Pad.A);
            mGarage.Sent("TCM_TANK_INTENSIFY {\"id\":7}");
            // cooling down: the speed-up button takes GradeUp's place under the focus
            mGarage.Server("TSM_TANK_INTENSIFY_COOLDOWN {\"CoolDowns\":[{},{\"ExpirationTime\":1200,\"Slive\":1000},{}]}", () => mGarage.Active(middle + "/SpeedUp_Money"));
            Assert.True(Pad.Focused(At(middle + "/SpeedUp_Money")));
            // A: its confirm; X: the confirm ignores it; A: speed up; B closes the confirm
            mGarage.Keys(Pad.A, Pad.X, Pad.A);
            mGarage.Sent("TCM_TANK_INTENSIFY_COOLDOWN_RESET {\"TankType\":1}");
            // left: Strength_All, A: the one-key panel asks the cost; A submits
            mGarage.Keys(Pad.B, Pad.Left, Pad.A);
            mGarage.Sent("35:10 PROTO_TANK.TCM_TANK_INTENSIFY_EXPENSE_ASK");
            mGarage.Server("TSM_TANK_INTENSIFY_EXPENSE {\"Expense\":12000}", () => mGarage.Text(ui + "/Context/StrengthenUIKey/mCost") == "12000");
            mGarage.Keys(Pad.A);
            mGarage.Sent("35:11 PROTO_TANK.TCM_TANK_INTENSIFY_ONEKEY");
            // B: back to the parts, B closes the screen; the class's cooldown goes on counting without it
            mGarage.Keys(Pad.B, Pad.B);
            Assert.False(mGarage.Active(ui));
            List<string> errors = new List<string>();
            Action<string, LogType> logged = (text, type) => { if (type == LogType.Error) errors.Add(text); };
            Debug.LogWritten += logged;
            mGarage.Run("frames 70");
            Debug.LogWritten -= logged;
            Assert.Empty(errors);
        }

        [Fact]
        public void PartsAreBoughtWornStrengthenedAndTakenOffWithThePad()
        {
            mGarage = new GarageScene(pad: true);
            mGarage.AddParts();
            string units = GarageScene.Units;
            // Y: the main screen's function bar; left, round to Fun10 (the parts); A opens them on the first bag grid
            mGarage.Keys(Pad.Y, Pad.Left, Pad.A);
            Assert.True(Pad.Focused(At(units + "/Bag/Grid0")));
            // right: 附加装甲, not bought; A: its buy panel; up: the buy button; A
            mGarage.Keys(Pad.Right, Pad.A, Pad.Up, Pad.A);
            mGarage.Sent("TCM_TANK_PARTS_BUY {\"PartsID\":2,\"TankId\":\"t1\"}");
            mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":2,\"Open\":true}}", () => Pad.Focused(At(units + "/UnitWearSellUI/mBtnWear")));
            mGarage.Keys(Pad.A);
            mGarage.Sent("TCM_TANK_PARTS_PUTON {\"PartsID\":2,\"TankId\":\"t1\"}");
            mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":2,\"Open\":true,\"PutOn\":true}}", () => Pad.Focused(At(units + "/UnitTakeOffUI/onTakOff")));
            // right: strengthen; A: its confirm; X: the confirm ignores it; A: yes
            mGarage.Keys(Pad.Right, Pad.A, Pad.X, Pad.A);
            mGarage.Sent("TCM_TANK_PARTS_INTENSIFY {\"PartsID\":2,\"TankId\":\"t1\"}");
            mGarage.Keys(Pad.Left, Pad.A);
            mGarage.Sent("TCM_TANK_PARTS_PUTOFF {\"PartsID\":2,\"TankId\":\"t1\"}");
            // B closes the screen: the function bar it was opened from has the keys again
            mGarage.Keys(Pad.B);
            Assert.False(mGarage.Active(units));
            Assert.IsType<JoyStick.Function.JFunUI>(Pad.Top);
        }

        [Fact]
        public void APaintIsBoughtWithTheBuyPanelsPad()
        {
            mGarage = new GarageScene(pad: true);
            string row = mGarage.OpenPaint() + "/mCenter/ItemPanel/10001", buy = GarageScene.Cam + "/PaintBuyPanel";
            // the paint screen's rows have no pad panel in the build: a finger picks the row and its buy button
            mGarage.Run("tap " + row + "\"", "tap " + row + "/Buy\"");
            Assert.True(Pad.Focused(At(buy + "/OK")));
            // X: the panel ignores it; B: its cancel closes it, nothing bought
            mGarage.Keys(Pad.X, Pad.B);
            Assert.False(mGarage.Active(buy));
            mGarage.Run("tap " + row + "/Buy\"");
            mGarage.Keys(Pad.A);
            mGarage.Sent("TCM_TANK_BUY_ORNAMENT {\"ExpirationTime\":7,\"OrnamentId\":2,\"Type\":0}");
            Assert.Equal(1, mGarage.Scene.Count("depot", "TCM_TANK_BUY_ORNAMENT"));
        }
    }
}
