/*
 * Tests of the garage rules, each driven through a GarageScene built with chosen tanks, slot
 * positions, slot count, tech levels or player data. A test opens screens with tap and frame
 * commands and feeds room-server messages with Server, which waits on a condition. It then checks
 * widget text and visibility, the static data holders, outgoing messages (Sent, Scene.Count) or
 * the commands a Spy collected. mGarage holds the live scene, and the class's Dispose releases it
 * after each test. A test that builds a second scene disposes the first itself. Every test that
 * registers a Spy unregisters it in finally.
 */
using System;
using System.Collections.Generic;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the garage's jobs rest on: the research tree's states and requirements, the slots'
    /// prices and the free slot a new tank takes, the room server's tank messages handed to the
    /// screens, the countdowns, the parts slots, the strengthen and evolution checks, the repair
    /// button and what the fight power counts.
    /// </summary>
    public class GarageRulesTests : IDisposable
    {
        /// <summary>
        /// The scene of the running test. A test that replaces it mid-way disposes the old one
        /// first, so only one scene is live at a time.
        /// </summary>
        private GarageScene mGarage;

        /// <summary>The screens' local messages (1002) as the room server's messages produce them.</summary>
        private class Spy : IUIUpdate
        {
            public readonly List<MessageObject> Got = new List<MessageObject>();

            public void UpdateUI(MessageObject Msg)
            {
                // Only GAME_DATA_UPDATE messages are kept; Of never sees other message types.
                if (Msg.mType == MessageConst.GAME_DATA_UPDATE)
                {
                    Got.Add(Msg);
                }
            }

            /// <summary>The last message of this command (the number the screen reads).</summary>
            public MessageObject Of(int Cmd)
            {
                // FindLast gives the newest match, or null while none has arrived, which is what
                // the wait conditions test for.
                return Got.FindLast(m => m.mCmd == Cmd);
            }
        }

        public void Dispose()
        {
            // The field is null when a test disposed its scene itself and cleared the field, which
            // keeps it from being disposed twice.
            if (mGarage != null)
            {
                mGarage.Dispose();
            }
        }

        /// <summary>
        /// Example: card 6 gives GarageScene.Tree + "/Tank6". The same index points at a different
        /// tank after a tab tap, because the tab refills the card positions.
        /// </summary>
        private string TreeCard(int card)
        {
            return GarageScene.Tree + "/Tank" + card;
        }

        [Fact]
        public void ResearchTreeMarksEachTankByWhatThePlayerHas()
        {
            // Per the assertions below, the three levels read as light, medium and heavy tech:
            // medium at 3 lets card 1 develop, and heavy at 1 holds card 6 back.
            mGarage = new GarageScene(tech: new[] { 3, 3, 1 });
            mGarage.AddResearch();
            mGarage.OpenTree(0);
            // owned and in a slot
            Assert.True(mGarage.On(TreeCard(0) + "/isPos"));
            // An owned tank carries only the isPos mark, neither the develop mark nor the locked
            // mark.
            Assert.False(mGarage.On(TreeCard(0) + "/canDev") || mGarage.On(TreeCard(0) + "/Meng"));
            // its front tank owned, exp, silver and the middle tech at level 3: can develop
            Assert.Equal("M4谢尔曼", mGarage.Text(TreeCard(1) + "/NameLabel"));
            Assert.True(mGarage.On(TreeCard(1) + "/canDev"));

            // Each tap path is closed with an escaped quote, as in every tap command here; the D,
            // S and GX tabs switch the page that TreeCard indexes into.
            mGarage.Run("tap " + GarageScene.Research + "/ResearchUIPanel/CenterAnchor/Left/LeftTabOffset/D\"");
            // 虎式: front tank owned, heavy tech still at level 1: waits for development
            Assert.Equal("虎式", mGarage.Text(TreeCard(6) + "/NameLabel"));
            Assert.True(mGarage.On(TreeCard(6) + "/daiDev"));

            mGarage.Run("tap " + GarageScene.Research + "/ResearchUIPanel/CenterAnchor/Left/LeftTabOffset/S\"");
            // IS-2's front tank (T-34) not owned: locked
            Assert.True(mGarage.On(TreeCard(1) + "/Meng"));

            // the gold tanks' tab: their page GX, the tree's page hidden; the first recharge's T-34-85 beside KV-2
            mGarage.Run("tap " + GarageScene.Research + "/ResearchUIPanel/CenterAnchor/Left/LeftTabOffset/GX\"");
            string gx = GarageScene.Research + "/ResearchUIPanel/CenterAnchor/TopLeft/Content/GX/GXPanel/";
            Assert.Equal("KV-2", mGarage.Text(gx + "Tank0/NameLabel"));
            Assert.Equal("T-34-85", mGarage.Text(gx + "Tank1/NameLabel"));
            // Card 2 of the GX page is inactive, so only two gold tanks are shown; TreeCard(0)
            // being inactive confirms the tree page is hidden.
            Assert.False(mGarage.Active(gx + "Tank2") || mGarage.Active(TreeCard(0)));
            // Opening the gold tab leaves 5 stored under Research_LastTime in PlayerPrefs.
            Assert.Equal(5, PlayerPrefs.GetInt(GlobalConfig.Research_LastTime));
        }

        [Fact]
        public void DevelopPanelShowsWhatIsShortInRed()
        {
            // Silver 10000 and ResExp 1000 against needs of 30000 and 3000, so both labels below
            // show have/need with the FF2929 tag.
            mGarage = new GarageScene(summoner: "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":10000,\"ResExp\":1000,\"SumDamage\":\"0\"}");
            mGarage.AddResearch();
            mGarage.OpenCard(2, 0);
            Assert.True(mGarage.On(TreeCard(0) + "/daiDev"));
            Assert.Equal("[FF2929]需求金币:10000/30000", mGarage.Text(GarageScene.Dev + "/m_Info_NeedGold_UILabel"));
            Assert.Equal("[FF2929]需求经验:1000/3000", mGarage.Text(GarageScene.Dev + "/m_Info_NeedExp_UILabel"));
            Assert.Equal("[FF2929]所有中坦部件科技等级:3", mGarage.Text(GarageScene.Dev + "/m_Info_NeedPartLevel_UILabel"));
            // Both shortfall shortcuts, buying and VIP, are visible while silver and exp are
            // short.
            Assert.True(mGarage.Active(GarageScene.Dev + "/mOpenBuyUITrans"));
            Assert.True(mGarage.Active(GarageScene.Dev + "/mOpenVipUITrans"));
            // the medium tech raised to 3 part by part: the open panel turns the requirement green with the last
            string part = GarageScene.Dev + "/m_Info_NeedPartLevel_UILabel";
            // Ids 6 to 11 are the six medium parts. Trace: after id 10, five are at 3 and the
            // label stays red; after id 11 all six are at 3 and it turns 8fb372.
            for (int id = 6; id < 12; id++)
            {
                // The condition waits until the holder has level 3 for this part, so the redraw
                // that follows reads the new value.
                mGarage.Server("TSM_TANK_INTENSIFY_UPDATE {\"Intensify\":{\"id\":" + id + ",\"level1\":3}}", () => TankNetDataHolder.sParts[id].level1 == 3);
                // Two frames let the open develop panel redraw from the holder before the label is
                // read.
                mGarage.Run("frames 2");
                Assert.Equal(id < 11 ? "[FF2929]所有中坦部件科技等级:3" : "[8fb372]所有中坦部件科技等级:3", mGarage.Text(part));
            }
            // the slot that costs more than the player has is offered in red
            mGarage.OpenCard(0, 0);
            // Slot item 2 costs 20000, above the 10000 silver, so its price carries the 9a231b
            // tag.
            Assert.Equal("[9a231b]20000", mGarage.Text(GarageScene.Slots + "/CangKuItem2/MoneyLabel"));
        }

        [Fact]
        public void ANewTankTakesTheFreeSlotOrWaitsForOne()
        {
            // With three slots and the default tanks at positions 1 and 2, position 3 is free.
            mGarage = new GarageScene(slots: 3);
            mGarage.AddResearch();
            mGarage.OpenCard(2, 0);
            // DecButton develops the tank; the scripted TSM_TANK_ADD reply stands for the server,
            // and the wait is for the info panel to open.
            mGarage.Run("tap " + GarageScene.Dev + "/CenterAnchor/Bottom/BottomBase/DecButton\"");
            mGarage.Server("TSM_TANK_ADD {\"Tank\":{\"Id\":\"t3\",\"StdID\":30003}}", () => mGarage.Active(GarageScene.Info));
            // one past the last placed tank
            mGarage.Sent("TCM_TANK_SELECT {\"id\":\"t3\",\"Position\":3}");
            // The put-tips flag stays off because a free slot was found.
            Assert.False(ResearchUI.sResearchUI.isShowPutTips);
            mGarage.Dispose();

            // The default scene has no free slot.
            mGarage = new GarageScene();
            mGarage.AddResearch();
            mGarage.OpenCard(2, 0);
            mGarage.Run("tap " + GarageScene.Dev + "/CenterAnchor/Bottom/BottomBase/DecButton\"");
            mGarage.Server("TSM_TANK_ADD {\"Tank\":{\"Id\":\"t3\",\"StdID\":30003}}", () => mGarage.Active(GarageScene.Info));
            // no free slot: the placed tanks show where it could go
            Assert.True(mGarage.On(GarageScene.Slots + "/CangKuItem0/PutTips"));
            // Nothing may pick a slot for the player: no select message was sent on the depot
            // channel.
            Assert.Equal(0, mGarage.Scene.Count("depot", "TCM_TANK_SELECT {"));
        }

        [Fact]
        public void RoomServerTankMessagesReachTheScreens()
        {
            mGarage = new GarageScene();
            Spy spy = new Spy();
            // Registered before any message so the spy sees every broadcast; finally removes it
            // even when an assert fails, so later tests are not observed by it.
            GameManager.RegisterUIUpdateObserver(spy);
            try
            {
                // The same part 2 of t1 is sent three times, each with one more field, and the
                // test waits in turn for commands 135, 128 and 127.
                mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":2,\"Open\":true}}", () => spy.Of(135) != null);
                mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":2,\"Level\":1,\"Open\":true}}", () => spy.Of(128) != null);
                mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":2,\"Level\":1,\"Open\":true,\"PutOn\":true}}", () => spy.Of(127) != null);
                Assert.Equal(3, DataManager.GetTankInfo("t1").Parts.Count);
                Assert.True(DataManager.GetTankInfo("t1").Parts[2].PutOn);
                // a part of a tank the player has not is dropped
                mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t9\",\"Parts\":{\"ID\":2}}", () => true);

                mGarage.Server("TSM_TANK_PARTS_SLOT_COUNT {\"TankId\":\"t1\",\"PartsSlot\":3}", () => spy.Of(129) != null);
                // PartsSlot and the part levels are unsigned, hence the u literals.
                Assert.Equal(3u, DataManager.GetTankInfo("t1").PartsSlot);
                mGarage.Server("TSM_TANK_INTENSIFY_UPDATE {\"Intensify\":{\"id\":7,\"level1\":2}}", () => spy.Of(143) != null);
                Assert.Equal(2u, TankNetDataHolder.sParts[7].level1);
                mGarage.Server("TSM_TANK_ORNAMENT_ADD {\"Ornament\":{\"ID\":3}}", () => spy.Of(200) != null);
                mGarage.Server("TSM_TANK_ORNAMENT_DEL {\"ID\":3}", () => spy.Of(201) != null);
                mGarage.Server("TSM_TANK_SELECT_APPEND {\"tank1\":{\"Id\":\"t1\",\"Position\":3}}", () => spy.Of((int)MiniGamer_Msg.RESEARCH_ADD_TANK) != null);
                mGarage.Server("TSM_TANK_EVOLUTION_UPDATE {\"TankId\":\"t1\",\"EvolutionLevel\":2}", () => spy.Of((int)ENUM_MobileMessage.EMESSAGE_ID_REFRESH_TOPUPGRADE_DATA) != null);
                // The evolution update raises the refresh command and also a message whose command
                // is the TCM_TANK_EVOLUTION protocol number.
                Assert.NotNull(spy.Of(PROTO_TANK.Protocol.TCM_TANK_EVOLUTION));
                Assert.Equal(2, DataManager.GetCurTankEvolutionLevel("t1"));

                mGarage.Server("TSM_TANK_ADD {\"Tank\":{\"Id\":\"t3\",\"StdID\":30003}}", () => spy.Of(98) != null);
                // s_TankList is keyed by the StdID as a string: adding t3 sets entry 30003's
                // instance id, and deleting it clears that id back to null.
                Assert.Equal("t3", ((DataResearchData)DataManager.s_TankList["30003"]).m_InsTankId);
                mGarage.Server("TSM_TANK_DEL {\"Id\":\"t3\"}", () => spy.Of((int)MiniGamer_Msg.STRENGTH_UI_IMPROVE_FINISH) != null);
                // The delete broadcast carries the removed instance id as its object, and command
                // 46 also arrives.
                Assert.Equal("t3", spy.Of((int)MiniGamer_Msg.STRENGTH_UI_IMPROVE_FINISH).mObj);
                Assert.NotNull(spy.Of(46));
                Assert.Null(((DataResearchData)DataManager.s_TankList["30003"]).m_InsTankId);

                // a new tank list forgets the tanks no longer owned
                mGarage.Server("TSM_TANK_LIST {\"Tanks\":[" + GarageScene.TankT1 + "]}", () => TankNetDataHolder.sTanks.Count == 1);
                Assert.Null(((DataResearchData)DataManager.s_TankList["20001"]).m_InsTankId);
                Assert.Equal("t1", ((DataResearchData)DataManager.s_TankList["10003"]).m_InsTankId);
            }
            finally
            {
                GameManager.UnRegisterUIUpdateObserver(spy);
            }
        }

        [Fact]
        public void SellingAnotherTankOnlyRedrawsTheGarage()
        {
            // t1 and t2 are placed and t3 is not; selling t2 drops the selected count to 1.
            mGarage = new GarageScene(GarageScene.TankT1 + "," + GarageScene.TankT2 + ",{\"Id\":\"t3\",\"StdID\":30003}");
            mGarage.AddResearch();
            mGarage.OpenCard(2, 0);
            mGarage.Server("TSM_TANK_DEL {\"Id\":\"t2\"}", () => TankNetDataHolder.sSelTanks.Count == 1);
            Assert.True(mGarage.Active(GarageScene.Info));
            Assert.Equal("T-34", mGarage.Text(GarageScene.Info + "/m_Info_MingCheng_UILabel"));
            // After the sale, slot item 1 offers itself with one free slot, while the info panel
            // still shows T-34.
            Assert.Equal("[cecece]将当前坦克放入该车位/n空余车位:1", mGarage.Text(GarageScene.Slots + "/CangKuItem1/TipLabel"));
        }

        [Fact]
        public void SellingTheCurrentTankInTheLastSlotMovesToTheFirst()
        {
            // All three slots are filled at positions 1 to 3; two right taps move the summary from
            // the first tank to the third, T-34.
            mGarage = new GarageScene(GarageScene.TankT1 + "," + GarageScene.TankT2 + ",{\"Id\":\"t3\",\"StdID\":30003}",
                "{\"Id\":\"t1\",\"Position\":1},{\"Id\":\"t2\",\"Position\":2},{\"Id\":\"t3\",\"Position\":3}", slots: 3);
            string name = GarageScene.Simple + "/m_name_UILabel";
            mGarage.Run("tap " + GarageScene.RightB + "\"", "tap " + GarageScene.RightB + "\"");
            Assert.Equal("T-34", mGarage.Text(name));
            // Deleting the shown tank in the last slot switches the summary to M3斯图亚特. The repair
            // request that follows names t1, which shows that the first slot's tank became
            // current.
            mGarage.Server("TSM_TANK_DEL {\"Id\":\"t3\"}", () => mGarage.Text(name) == "M3斯图亚特");
            // true opens the repair screen with its popup; the last repair test passes false.
            mGarage.OpenRepair(true);
            mGarage.Run("tap " + GarageScene.Cam + "/RepariUI/RepairPanel/Button\"");
            mGarage.Sent("TCM_TANK_REPAIR {\"TankId\":\"t1\"}");
        }

        [Fact]
        public void CountdownsRunBySecond()
        {
            mGarage = new GarageScene();
            // Only the first cooldown entry has a time (2); the others are empty.
            mGarage.Server("TSM_TANK_INTENSIFY_COOLDOWN {\"CoolDowns\":[{\"ExpirationTime\":2},{},{}]}", () => TankNetDataHolder.sTankCoolDown[0].ExpirationTime == 2);
            int before = DataManager.GetTankInfo("t2").ExpirationTime;
            mGarage.Run("frames 32");
            // the limit and the cooldown count the same seconds
            int seconds = before - DataManager.GetTankInfo("t2").ExpirationTime;
            Assert.InRange(seconds, 1, 2);
            // Worked case: if 1 second passed, t2's limit fell by 1 and the cooldown went from 2
            // to 1.
            Assert.Equal((uint)(2 - seconds), TankNetDataHolder.sTankCoolDown[0].ExpirationTime);
            mGarage.Run("frames 60");
            // they stop at 0; the tank without a limit keeps none
            Assert.Equal(0u, TankNetDataHolder.sTankCoolDown[0].ExpirationTime);
            Assert.Equal(0, DataManager.GetTankInfo("t1").ExpirationTime);
        }

        [Fact]
        public void LockedPartsSlotIsBoughtAndShortSilverShowsRed()
        {
            // 1000 silver against a 3000 cost, so the parts buy panel shows 1000 in 9a231b.
            mGarage = new GarageScene(summoner: "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":1000,\"SumDamage\":\"0\"}");
            mGarage.AddParts();
            // Fun10 opens the parts screen, and bag grid 1 opens the buy panel whose cost label is
            // read.
            mGarage.Run("tap " + GarageScene.Fun + "/Fun10\"", "tap " + GarageScene.Units + "/Bag/Grid1\"");
            Assert.Equal("[a4a4a4]消耗金币：[9a231b]1000[-]/3000", mGarage.Text(GarageScene.Units + "/UnitBuyUI/mMoneyLabel"));

            // Wear grid 2 is locked; tapping it asks to unlock one slot, and yes sends the slot
            // purchase for t1.
            mGarage.Run("tap " + GarageScene.Units + "/Body/Wear2\"");
            Assert.Contains("解锁1个配件槽位吗？", mGarage.Text(GarageScene.Units + "/PanelYes/mLabel"));
            mGarage.Run("tap " + GarageScene.Units + "/PanelYes/Btn_Yes\"");
            mGarage.Sent("TCM_TANK_PARTS_SLOT_BUY {\"TankId\":\"t1\"}");
            mGarage.Server("TSM_TANK_PARTS_SLOT_COUNT {\"TankId\":\"t1\",\"PartsSlot\":3}", () => UnitsMainUI.mUnitMainUI.mPartSlot == 3);
            // Three slots open grids 0 to 2: grid 2 becomes open and empty, and grid 3 stays
            // closed.
            Assert.Equal(GridState.Open_Empty, UnitsMainUI.mUnitMainUI.mWearGrids[2].State);
            Assert.Equal(GridState.Close, UnitsMainUI.mUnitMainUI.mWearGrids[3].State);
        }

        [Fact]
        public void StrengthenRefusesWhatTheTanksDoNotAllow()
        {
            // Light tech is at 12, the top level the light tanks allow; the other two techs are at
            // 1.
            mGarage = new GarageScene(tech: new[] { 12, 1, 1 });
            string ui = GarageScene.Cam + "/StrengthenUI";
            mGarage.AddStrength();
            mGarage.Run("tap " + GarageScene.Cam + "/MainUI/MainUIPanel/StrengthBtn\"");
            string middle = ui + "/Context/CenterAnchor/Middle";
            // light tech at the highest level the light tanks allow: shown in red, and one-key refuses
            Assert.Equal("当前科技等级: [9a231b]12/12", mGarage.Text(middle + "/0_Select/2_leve"));
            mGarage.Run("tap " + middle + "/Strength_All\"");
            Assert.Equal("当前科技等级已满,您需要研发更高轻坦的来解锁此科技等级", mGarage.Text(GarageScene.Cam + "/ErrorPanel/Label"));

            // Tab2 switches to another tech before one-key strengthen is tried again, which gives
            // a different refusal.
            mGarage.Run("tap " + ui + "/Context/CenterAnchor/Left/Tab/Tab2\"", "tap " + middle + "/Strength_All\"");
            Assert.Equal("请研发一辆重坦克或者中坦克，才可以解锁此科技等级", mGarage.Text(GarageScene.Cam + "/ErrorPanel/Label"));
        }

        [Fact]
        public void EvolutionWaitsForStarsAndMaterial()
        {
            // Two runs: 80 stars with 3 materials, then 90 stars with 1 material, so each run
            // fails on one condition alone.
            string[] stars = { "80", "90" };
            string[] counts = { "3", "1" };
            for (int i = 0; i < 2; i++)
            {
                mGarage = new GarageScene("{\"Id\":\"t4\",\"StdID\":32004,\"IntensifyStar\":" + stars[i] + ",\"Parts\":[]}", "{\"Id\":\"t4\",\"Position\":0}");
                // The wait ends once the pack reports the run's material count for item 3001.
                mGarage.Server("TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"i1\",\"StdItemId\":3001,\"Count\":" + counts[i] + "}]}", () => DepotMessage.GetPacketCurItem(3001) == uint.Parse(counts[i]));
                mGarage.AddResearch();
                mGarage.OpenCard(2, 1);
                // 80 stars are not past four of five; 1 of 2 materials is short
                Assert.True(mGarage.Active(GarageScene.Info));
                Assert.False(mGarage.Active(GarageScene.Info + "/CenterAnchor/Left/LeftBase/EvolutionButton"));
                mGarage.Dispose();
            }
            // Each run already disposed its scene, so clearing the field keeps the class's Dispose
            // from disposing again.
            mGarage = null;
        }

        [Fact]
        public void RepairButtonWithoutItsPopupDoesNothing()
        {
            mGarage = new GarageScene();
            string repair = GarageScene.Cam + "/RepariUI";
            // false opens the repair screen without its popup.
            mGarage.OpenRepair(false);
            mGarage.Run("tap " + repair + "/RepairPanel/Button\"", "frames 10");
            Assert.True(OnClickMyRepair.s_IsClickMyRePair);
            Assert.True(mGarage.Active(repair));
            // Ten frames after the tap, the click flag is set and the panel is still up, yet no
            // repair request went out.
            Assert.Equal(0, mGarage.Scene.Count("depot", "TCM_TANK_REPAIR"));
        }

        [Fact]
        public void FightPowerCountsTheFittedPartsTechAndCrew()
        {
            mGarage = new GarageScene();
            // Init has to be called again after every data change, since the power and bonus
            // values are read from what Init computed.
            DataTankInfo.s_Info.Init(10003);
            int[] all = { DataTankInfo.s_Info.GetCurTankFightPower(), DataTankInfo.s_Info.m_OtherValues[DataTankInfo.HP_INDEX][4] };
            Assert.Equal(1200, all[0]);

            // the part taken off: its 40 goes
            mGarage.Server("TSM_TANK_PARTS_CHG {\"TankId\":\"t1\",\"Parts\":{\"ID\":1,\"Level\":1,\"Open\":true}}", () => !DataManager.GetTankInfo("t1").Parts[0].PutOn);
            DataTankInfo.s_Info.Init(10003);
            // Trace: 1200 minus the removed part's 40 gives 1160.
            Assert.Equal(1160, DataTankInfo.s_Info.GetCurTankFightPower());
            // the light tech at level 1: 6 x 20 instead of 6 x 60
            mGarage.Dispose();
            mGarage = new GarageScene(tech: new[] { 1, 1, 1 });
            DataTankInfo.s_Info.Init(10003);
            // Trace: 6 × (60 − 20) = 240, so 1200 − 240 = 960, measured against the scene that
            // still had the part fitted.
            Assert.Equal(all[0] - 240, DataTankInfo.s_Info.GetCurTankFightPower());
            // the crew member sent off: the tank's HP bonus loses the crew's part
            mGarage.Server("TSM_MEMBER_LIST {\"Members\":[{\"Id\":\"m1\",\"StdID\":101,\"Level\":1}]}", () => !TankNetDataHolder.sMemberItems[0].Select);
            DataTankInfo.s_Info.Init(10003);
            int noCrew = DataTankInfo.s_Info.m_OtherValues[DataTankInfo.HP_INDEX][4];
            mGarage.Server("TSM_MEMBER_LIST {\"Members\":[{\"Id\":\"m1\",\"StdID\":101,\"Level\":1,\"Select\":true}]}", () => TankNetDataHolder.sMemberItems[0].Select);
            DataTankInfo.s_Info.Init(10003);
            Assert.True(DataTankInfo.s_Info.m_OtherValues[DataTankInfo.HP_INDEX][4] > noCrew);
        }

        [Fact]
        public void ShowingAnotherTankAgainReportsNoPowerChange()
        {
            mGarage = new GarageScene();
            Spy spy = new Spy();
            GameManager.RegisterUIUpdateObserver(spy);
            try
            {
                // t2 shown after t1, then t1 sold: the summary shows t2 again, whose power is the same
                mGarage.Run("tap " + GarageScene.RightB + "\"");
                mGarage.Server("TSM_TANK_DEL {\"Id\":\"t1\"}", () => spy.Of(46) != null);
                mGarage.Run("frames 2");
                Assert.Equal("二号坦克", mGarage.Text(GarageScene.Simple + "/m_name_UILabel"));
                // Command 211 carries text as its object; no message of it may mention 战斗力, since
                // the power of the tank shown again has not changed.
                Assert.DoesNotContain(spy.Got, m => m.mCmd == 211 && ((string)m.mObj).Contains("战斗力"));
            }
            finally
            {
                GameManager.UnRegisterUIUpdateObserver(spy);
            }
        }

        [Fact]
        public void WithNoTankPlacedTheGarageOffersTheFirstSlot()
        {
            mGarage = new GarageScene();
            mGarage.AddResearch();
            mGarage.OpenCard(0, 0);
            // the room server takes both tanks out of the slots; the tank's page opened again builds its garage row
            mGarage.Run("server depot TSM_TANK_SELECT_REMOVE {\"Id\":\"t1\"}", "server depot TSM_TANK_SELECT_REMOVE {\"Id\":\"t2\"}");
            mGarage.Scene.WaitFor(() => TankNetDataHolder.sSelTanks.Count == 0);
            mGarage.OpenCard(0, 0);
            // With both tanks removed, slot item 0 offers itself with two free slots once the card
            // is reopened.
            Assert.Equal("[cecece]将当前坦克放入该车位/n空余车位:2", mGarage.Text(GarageScene.Slots + "/CangKuItem0/TipLabel"));
            mGarage.Run("tap " + GarageScene.Slots + "/CangKuItem0\"", "tap " + GarageScene.Info + "/CenterAnchor/Center/PutPosPanel/Center/CommitButton\"");
            mGarage.Sent("TCM_TANK_SELECT {\"id\":\"t1\"");
        }
    }
}
