/*
 * Holds the shared depot fixture, Lobby, and the tests of the main screen it builds. Lobby keeps
 * the scene paths, a default player record, the server lines a logged-in player gets, and Reset,
 * which clears the statics the screens keep between runs. Enter chains these steps in a fixed
 * order: reset, new login, share flags, entry to the depot with the scene and data lines, then a
 * few frames. LobbyTests enters the depot in each test and checks how the main screen shows the
 * server's data and follows its updates, badges, timers, matchmaking, the black market, settings,
 * tasks, tips and sharing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The depot's main screen as a run builds it: the camera and the tank models, MainUI with its
    /// panel and, beside it, DepotUIDataUpdate and the match panel; the fuel and record panels, the
    /// dialogs, the black market, the settings; then the room server's data for a logged-in player.
    /// </summary>
    internal static class Lobby
    {
        /// <summary>
        /// Every other path nests under the camera path C, so the constants must stay in this
        /// order.
        /// </summary>
        public const string C = "UI Root (2D)/Camera";
        public const string M = C + "/MainUI";
        public const string P = M + "/MainUIPanel";
        public const string D = M + "/DepotData";
        public const string Oil = C + "/OilPanel";
        public const string Info = C + "/GamerInfoPanel";
        public const string PiPei = M + "/PiPeiPanel";
        public const string Shop = C + "/BlackShopUI";
        public const string Play = P + "/BottomAnchor/ButtomOffset/MoShiPlay";
        public const string OilButton = P + "/TopLeftAnchor/LeftOffset/Oil";
        public const string Setting = P + "/TopRightAnchor/RightOffset/Setting";

        /// <summary>
        /// The default player is level 3 with 120 of 500 exp, silver 5000 and fuel 4. The 6 wins
        /// out of 10 fights show as 60%.
        /// </summary>
        public const string Player = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Exp\":120,\"upgrade_exp\":500,\"Silver\":5000,\"Fuel\":4,"
            + "\"Rank_Name\":\"Private\",\"SumFightCount\":10,\"WinningCount\":6,\"SumDamage\":\"12345\",\"KillCount\":20}";

        /// <summary>The statics the depot's screens keep from an earlier player.</summary>
        internal static void Reset()
        {
            DepotMessage.BackupData = null;
            DepotMessage.BackupData_Gold = null;
            DepotMessage.BackupUpdateLevel = null;
            DepotMessage.BackupUpdateEXP = null;
            DepotMessage.BackupBattlerportData = null;
            DepotMessage.BackupMessage = -1;
            DepotMessage.isSeqLogin = false;
            DepotMessage.sAwardData = null;
            TankNetDataHolder.sSelTanks = null;
            TankNetDataHolder.sTanks = new List<PROTO_TANK.TCltTankInfo>();
            TankNetDataHolder.sCurTankIndex = 0;
            TankNetDataHolder.sCheckSelTanks = false;
            TankNetDataHolder.sOilShopInfo = null;
            TankNetDataHolder.sGold = 0;
            TankNetDataHolder.sVipLv = 0;
            TankNetDataHolder.sOfflineMsg.Clear();
            TankNetDataHolder.sMessageCornertipsCount = 0;
            TankNetDataHolder.sFriendCopyChatMsgList.Clear();
            TankNetDataHolder.sFriendOffMsgList.Clear();
            TankNetDataHolder.sChatDataList = null;
            TankNetDataHolder.mTeamChatCount = 0;
            TankNetDataHolder.sItems = new List<PROTO_ITEM_PACK.TCltItemInfo>();
            TankNetDataHolder.sUseItems = new List<PROTO_ITEM_PACK.TCltItemInfo>();
            ChatMSGData.SafeFree();
            MainUI.s_CanAutoBuy = false;
            PackageBuyPanel.s_autoBuy = false;
            OnClickPlayGame.m_BiochemicalControl = false;
            // This is a fresh array of three settings, all false, until the server's TSM_SETTING
            // arrives.
            GlobalConfig.SettingMsg = new bool[3];
            UITipPanel.s_ShowAess = false;
            FunctionBottomRightUI.isSaveOpenOrClose = true;
            BlackShopUI.sBlackShopList = null;
            TankNetDataHolder.sBlackShopAppear = null;
        }

        /// <summary>
        /// A player logged in as ACCOUNT in the depot with its main screen and the room server's usual
        /// data; SHARE: the login server offered a battle report to share (TSM_LOGIN_SHAREGAME).
        /// </summary>
        public static LoginScene Enter(string account = "tom", string player = Player, string share = null)
        {
            Reset();
            LoginScene scene = new LoginScene();
            // The share flags are set before EnterDepot, so the login sees them. sDisplayShare is
            // true only when a share id is given.
            GameManager.sDisplayShare = share != null;
            GameManager.sMessageShare = share;
            // The scene's lines come first so its scripts exist when the data lines arrive. The
            // three frames afterwards let the screens show the data.
            scene.EnterDepot(account, player, Scene().Concat(Data()).ToArray());
            scene.Run("frames 3");
            return scene;
        }

        public static string[] Data()
        {
            // There are two tanks, both selected, t1 at position 0 and t2 at position 1. The fuel
            // shop sells 2 per purchase for 20 with 3 of 5 purchases left. The countdown remains
            // 125 s, which shows as 02:05. Gold is 150 and vip level is 2. Settings 0–2 are 0 and
            // setting 3 is 1.
            return new[]
            {
                "server depot TSM_TANK_LIST {\"Tanks\":[{\"Id\":\"t1\",\"StdID\":10003},{\"Id\":\"t2\",\"StdID\":12005}]}",
                "server depot TSM_TANK_SELECT {\"SelTanks\":[{\"Id\":\"t1\",\"Position\":0},{\"Id\":\"t2\",\"Position\":1}]}",
                "server depot TSM_FUELSHOP_INFO {\"point\":2,\"price\":20,\"remain\":3,\"total\":5,\"usercount\":5,\"vipcount\":8}",
                "server depot TSM_FUELSHOP_COUNTDOWN {\"remain\":125,\"period\":600}",
                "server depot TSM_GOLD_UPDATE {\"Gold\":150}",
                "server depot TSM_VIP_INFO {\"viplv\":2,\"lefttime\":86400}",
                "server depot TSM_SETTING {\"Settings\":[{\"Id\":0,\"Value\":0},{\"Id\":1,\"Value\":0},{\"Id\":2,\"Value\":0},{\"Id\":3,\"Value\":1}]}",
                "frames 3",
            };
        }

        /// <summary>The main screen's lines (example/scenes/main.txt), its scripts then started.</summary>
        public static IEnumerable<string> Scene()
        {
            // The three frames let the scene's scripts start before anything else runs.
            return Scenes.Lines("main").Concat(new[] { "frames 3" });
        }

        public static string Text(string path)
        {
            return EngineHost.FindPath(path).GetComponent<UILabel>().text;
        }

        public static bool Shown(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            // As in InviteScene.Shown, a hidden parent also counts as not shown.
            return (object)go != null && go.activeInHierarchy;
        }
    }

    public class LobbyTests : IDisposable
    {
        private LoginScene mScene;

        public void Dispose()
        {
            mScene.Dispose();
        }

        [Fact]
        public void PlayerSummaryShowsWhatTheRoomServerSendsAndFollowsItsUpdates()
        {
            mScene = Lobby.Enter();
            // the depot said it was ready once its scene was loaded
            Assert.True(mScene.Received("depot", "20:2"));
            Assert.Equal("Tom", Lobby.Text(Lobby.P + "/TopLeftAnchor/LeftOffset/Function/Name"));
            Assert.Equal("Private", Lobby.Text(Lobby.D + "/mRankLabel"));
            Assert.Equal("3", Lobby.Text(Lobby.D + "/mRankLevel"));
            Assert.Equal("5000", Lobby.Text(Lobby.D + "/m_SiverValue_UILabel"));
            Assert.Equal("150", Lobby.Text(Lobby.D + "/m_GoldValue_UILabel"));
            Assert.Equal("4", Lobby.Text(Lobby.D + "/m_OilCount_UILabel"));
            Assert.Equal("vip_up", EngineHost.FindPath(Lobby.D + "/mVipSprite").GetComponent<UISprite>().spriteName);

            mScene.Run("tap " + Lobby.P + "/TopLeftAnchor/LeftOffset/Function");
            Assert.Equal("120/500", Lobby.Text(Lobby.Info + "/Exp"));
            // This is 6 wins of 10 fights, so 60%.
            Assert.Equal("60%", Lobby.Text(Lobby.Info + "/WinningRate"));
            Assert.Equal("12345", Lobby.Text(Lobby.Info + "/CountDamage"));

            // Exp stays at 120 while upgrade_exp becomes 800, so the record shows 120/800. viplv 0
            // turns the vip sprite grey.
            mScene.Run("server depot TSM_ROOM_UPDATE_SILVER {\"Silver\":4200}", "server depot TSM_GOLD_UPDATE {\"Gold\":90}",
                "server depot TSM_ROOM_UPDATE_LEVEL {\"Level\":4,\"Rank_Name\":\"Corporal\",\"upgrade_exp\":800}",
                "server depot TSM_ROOM_UPDATE_KILLCOUNT {\"KillCount\":25,\"OneKillCount\":6}",
                "server depot TSM_ROOM_UPDATE_LASTFIGHTTIME {\"LastFightTime\":\"05-02 21:30\"}", "server depot TSM_VIP_INFO {\"viplv\":0}");
            // The wait is on the vip level and the kill count together, because they come from
            // different messages in the batch.
            mScene.WaitFor(() => TankNetDataHolder.sVipLv == 0 && Lobby.Text(Lobby.Info + "/KillCount") == "25");
            Assert.Equal("Corporal", Lobby.Text(Lobby.Info + "/RankName"));
            Assert.Equal("120/800", Lobby.Text(Lobby.Info + "/Exp"));
            Assert.Equal("25", Lobby.Text(Lobby.Info + "/KillCount"));
            mScene.Run("tap " + Lobby.Info + "/CloseButton");
            // The silver shown beside the main screen follows the 4200 update.
            Assert.Equal("4200", Lobby.Text(Lobby.D + "/m_SiverValue_UILabel"));
            // reopened, the record keeps the last fight's time the server updated
            mScene.Run("tap " + Lobby.P + "/TopLeftAnchor/LeftOffset/Function");
            Assert.Equal("05-02 21:30", Lobby.Text(Lobby.Info + "/LastFightTime"));
            Assert.Equal("90", Lobby.Text(Lobby.D + "/m_GoldValue_UILabel"));
            Assert.Equal("200", EngineHost.FindPath(Lobby.D + "/mRankLogo").GetComponent<UISprite>().spriteName);
            Assert.Equal("vip_grey", EngineHost.FindPath(Lobby.D + "/mVipSprite").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void BadgesCountTheUnreadAndTheSignInPanelOpensByItself()
        {
            mScene = Lobby.Enter();
            // Two unopened mails give the message badge 2. The friend chat and the offline message
            // together give the social badge 2. The team chat gives 1 and the league gift gives 1.
            mScene.Run("server depot TSM_APPEND {\"msg\":{\"id\":\"m3\",\"isopen\":false}}",
                "server depot TSM_APPEND {\"msg\":{\"id\":\"m4\",\"isopen\":false}}",
                "server depot TSM_FRIEND_CHAT {\"szID\":\"77\"}", "server depot TSM_FRIEND_OFFLINE_MSG {}",
                "server depot PROTO_CUSTOMTEAM.TSM_SEND_CHAT {}",
                "server depot TSM_CORPS_RANKING_GIFT_CAN_GET {\"stage\":2,\"player_gift_state\":1}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.D + "/m_LeagueObject/Label"));
            mScene.Run("frames 1");
            Assert.Equal("2", Lobby.Text(Lobby.D + "/m_MessageCorner/Label"));
            Assert.Equal("2", Lobby.Text(Lobby.D + "/m_SocialCorner1/Label"));
            Assert.Equal("1", Lobby.Text(Lobby.D + "/m_TeamChatCorner/Label"));
            Assert.Equal("1", Lobby.Text(Lobby.D + "/m_LeagueObject/Label"));

            mScene.Run("server depot TSM_ROWLOGIN_AWARD {}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.C + "/SeqLoginUI"));
            // The sign-in panel takes the main screen's place, hiding it.
            Assert.False(Lobby.Shown(Lobby.P));
            // shown once: it does not open again by itself
            Assert.False(DepotMessage.isSeqLogin);
            // After the close, 30 frames pass before the main screen is checked again.
            mScene.Run("tap " + Lobby.C + "/SeqLoginUI/Close", "frames 30");
            Assert.False(Lobby.Shown(Lobby.C + "/SeqLoginUI"));
            Assert.True(Lobby.Shown(Lobby.P));
        }

        [Fact]
        public void TheMarqueeAndTheChatTickerScrollTheServersMessages()
        {
            mScene = Lobby.Enter();
            mScene.Run("server depot TSM_SYSMESSAGE {\"Text\":\"[ff0000]Double rewards tonight[-]\"}",
                "server depot TSM_SYSMESSAGE {\"Text\":\"Restart at 6\"}",
                "server depot TSM_CHAT {\"Name\":\"Ann\",\"Text\":\"hello all\",\"Type\":0}",
                "server depot TSM_CHAT {\"Name\":\"Bob\",\"Text\":\"ready?\",\"Type\":0,\"Vip\":3}");
            // The wait is for both chat lines to be held before the labels are read.
            mScene.WaitFor(() => ChatMSGData.m_ChatAllMsgList.Count == 2);
            Assert.Equal("[ff0000]Double rewards tonight[-]", Lobby.Text(Lobby.C + "/Notice/Notice_UI/1_text"));
            // After 70 frames the ticker holds both lines, in the order they arrived.
            mScene.Run("frames 70");
            string[] lines = EngineHost.FindPath(Lobby.D + "/m_NewChatBase").GetComponentsInChildren<UILabel>()
                .Where(l => l.name == "Msg").Select(l => l.text).ToArray();
            Assert.Equal(2, lines.Length);
            Assert.Contains("Ann:hello all", lines[0]);
            Assert.Contains("ready?", lines[1]);
            // the first notice is done after its time (34.5 s), the second follows
            mScene.Run("frames 1050");
            Assert.Equal("Restart at 6", Lobby.Text(Lobby.C + "/Notice/Notice_UI/1_text"));
        }

        [Fact]
        public void FuelCountsDownAndIsBoughtWithDiamonds()
        {
            mScene = Lobby.Enter();
            // The 125 s countdown from Data shows as "[cecece]02:0…". After 31 frames the text
            // must differ.
            mScene.WaitFor(() => Lobby.Text(Lobby.D + "/m_OilRefreshTime").StartsWith("[cecece]02:0"));
            string before = Lobby.Text(Lobby.D + "/m_OilRefreshTime");
            mScene.Run("frames 31");
            Assert.NotEqual(before, Lobby.Text(Lobby.D + "/m_OilRefreshTime"));

            mScene.Run("tap " + Lobby.OilButton, "frames 1", "tap " + Lobby.Oil + "/CenterAnchor/Buy");
            // The label shows Data's point, 2 barrels per purchase, and the confirm shows its
            // price, 20.
            Assert.Equal("X2桶", Lobby.Text(Lobby.Oil + "/Content/OilNum"));
            Assert.Equal("你确定花20钻石购买燃油?", Lobby.Text(Lobby.C + "/SecondConfirm/Detail"));
            mScene.Run("tap " + Lobby.C + "/SecondConfirm/ConfirmButton");
            mScene.WaitFor(() => mScene.Received("depot", "49:0"));
            mScene.Run("server depot TSM_FUELSHOP_INFO {\"point\":2,\"price\":20,\"remain\":2,\"total\":5}",
                "server depot TSM_ROOM_UPDATE_FUEL {\"Fuel\":6}", "server depot TSM_GOLD_UPDATE {\"Gold\":130}");
            mScene.WaitFor(() => !Lobby.Shown(Lobby.Oil) && TankNetDataHolder.sGold == 130);
            mScene.Run("frames 2");
            Assert.Equal("6", Lobby.Text(Lobby.D + "/m_OilCount_UILabel"));
            // After the purchase the refresh label shows the fuel count in a colour tag instead of
            // a time.
            Assert.Equal("[8fbe72]6[-]", Lobby.Text(Lobby.D + "/m_OilRefreshTime"));

            // not enough diamonds: the server's gold tip, whose confirm opens the recharge panel
            mScene.Run("server depot TSM_COMMON_MESSAGE_GOLD {\"Msg\":\"钻石不足\"}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.C + "/TipRoot/Tip"));
            Assert.Equal("钻石不足", Lobby.Text(Lobby.C + "/TipRoot/Tip/m_Lable"));
            mScene.Run("tap " + Lobby.C + "/TipRoot/Tip/Sure");
            Assert.True(Lobby.Shown(Lobby.C + "/BuyPanel"));
        }

        [Fact]
        public void MatchmakingSendsTheModeCountsDownCancelsAndOpensTheBattleLink()
        {
            mScene = Lobby.Enter();
            mScene.Run("tap " + Lobby.Play, "tap " + Lobby.C + "/ModelPanelUI/Mode1");
            // The request carries mapid 0, the chosen mode 1, and t1, the first selected tank.
            mScene.WaitFor(() => mScene.Received("depot", "25:1 PROTO_MATCH.TCM_ROOM_MATCH_ENTER {\"mapid\":0,\"Mode\":1,\"TankID\":\"t1\"}"));
            mScene.Run("server depot TSM_ROOM_MATCH_ENTER {\"waittime\":30}");
            mScene.WaitFor(() => Lobby.Text(Lobby.PiPei + "/GuJiShiJianTable") == "倒计时：00:30");
            Assert.Equal("占旗模式", Lobby.Text(Lobby.PiPei + "/ModeType"));
            // After 31 frames the countdown has fallen by one second, from 00:30 to 00:29.
            mScene.Run("frames 31");
            Assert.Equal("倒计时：00:29", Lobby.Text(Lobby.PiPei + "/GuJiShiJianTable"));

            mScene.Run("tap " + Lobby.PiPei + "/Cancel");
            // Cancelling shows the label at once and sends 25:2. The panel closes only on the
            // server's 25:101.
            Assert.Equal("撤销匹配中", Lobby.Text(Lobby.PiPei + "/XunZhaoBiSaiTable"));
            mScene.WaitFor(() => mScene.Received("depot", "25:2"));
            mScene.Run("server depot 25:101");
            mScene.WaitFor(() => !Lobby.Shown(Lobby.PiPei));

            // Mode3 is open at level 3. The MATCH_START reply's address and port point at the
            // arena server, so the client opens that link and completes its handshake.
            mScene.Run("tap " + Lobby.Play, "tap " + Lobby.C + "/ModelPanelUI/Mode3",
                "server depot TSM_ROOM_MATCH_START {\"address\":\"127.0.0.1\",\"port\":" + mScene.Start.Server.Port("arena") + "}");
            mScene.WaitFor(() => mScene.Received("arena", "gateway handshake done"));
        }

        [Fact]
        public void LayoutBarsSlideTheTankTurnsWhenDraggedAndTheArrowsSwitchIt()
        {
            mScene = Lobby.Enter();
            // The 20 frames let both bars finish sliding before their positions are read.
            mScene.Run("tap " + Lobby.P + "/LeftAnchor/ActivityBtn", "tap " + Lobby.P + "/BottomRightAnchor/Up", "frames 20");
            Assert.Equal("activity_left_up", EngineHost.FindPath(Lobby.P + "/LeftAnchor/ActivityBtn").GetComponent<UISprite>().spriteName);
            Assert.Equal(new Vector3(100, -130, -5), EngineHost.FindPath(Lobby.P + "/LeftAnchor/ActivityStrip").transform.localPosition);
            Assert.Equal(new Vector3(0, -88, 0), EngineHost.FindPath(Lobby.P + "/BottomRightAnchor/FuncTop").transform.localPosition);
            Assert.True(Lobby.Shown(Lobby.Play));
            Assert.False(Lobby.Shown(Lobby.M + "/TeamButton2"));

            Transform tank = GameObject.Find("ShowCurTank/CurTank").transform;
            float before = tank.eulerAngles.y;
            // A horizontal drag from x 600 to 400 at y 300 turns the tank model.
            mScene.Run("drag 600 300 400 300");
            Assert.NotEqual(before, tank.eulerAngles.y);

            // The right arrow switches to t2 (StdID 12005). With two tanks, t2 is the last, so the
            // right arrow hides and the left arrow shows.
            mScene.Run("tap " + Lobby.P + "/CenterAnchor/CenterOffset/RightB", "frames 3");
            Assert.Equal("M4谢尔曼", Lobby.Text(Lobby.D + "/TankInfo/m_name_UILabel"));
            Assert.False(Lobby.Shown(Lobby.P + "/CenterAnchor/CenterOffset/RightB"));
            Assert.True(Lobby.Shown(Lobby.P + "/CenterAnchor/CenterOffset/LeftB"));
        }

        [Fact]
        public void BlackMarketPopsInListsSellsLimitedStockAndRefreshes()
        {
            mScene = Lobby.Enter();
            mScene.Run("server depot TSM_BLACK_MARKET_APPEAR {\"szAppear\":true,\"szType\":1}");
            // the merchant takes taps once its entrance has played
            mScene.WaitFor(() => Lobby.Shown(Lobby.M + "/mBlackShopObject") && EngineHost.FindPath(Lobby.M + "/mBlackShopObject").GetComponent<BoxCollider>().enabled);
            mScene.Run("tap " + Lobby.M + "/mBlackShopObject");
            mScene.WaitFor(() => mScene.Received("depot", "72:1"));
            // g1 has 3 in stock at 15 diamonds and g2 costs 800 gold. szTime 3600 shows as
            // 01:00:00.
            mScene.Run("server depot TSM_BLACK_MARKET_LIST {\"ItemInfo\":[{\"szGID\":\"g1\",\"szItemID\":\"1003\",\"szItemNum\":3,\"szPriceZuanshi\":15,\"szState\":2},"
                + "{\"szGID\":\"g2\",\"szItemID\":\"2002\",\"szItemNum\":1,\"szPriceJinbi\":800}],\"szConsumeType\":1,\"szTime\":3600,\"szZuanshi\":10}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.Shop + "/Items/BalckShopItem1"));
            mScene.Run("frames 1");
            Assert.Equal("穿甲弹", Lobby.Text(Lobby.Shop + "/Items/BalckShopItem0/Content/Name"));
            Assert.Equal("800", Lobby.Text(Lobby.Shop + "/Items/BalckShopItem1/Content/Price"));
            Assert.Equal("距离黑市商人离开还有01:00:00", Lobby.Text(Lobby.Shop + "/mTime"));

            // One Right tap raises the quantity from 1 to 2, so the buy request carries szItemNum
            // 2.
            mScene.Run("tap " + Lobby.Shop + "/Items/BalckShopItem0/BuyButton", "tap " + Lobby.Shop + "/Detail/Right", "tap " + Lobby.Shop + "/Detail/Buy");
            mScene.WaitFor(() => mScene.Received("depot", "72:2 PROTO_BLACK_MARKET.TCM_BLACK_MARKET_BUY_ITEM {\"szGID\":\"g1\",\"szItemID\":\"1003\",\"szItemNum\":2}"));
            mScene.Run("server depot TSM_BLACK_MARKET_BUY_ITEM_RESULT {\"szGID\":\"g1\",\"szResult\":true,\"szSize\":0}");
            // A successful result with szSize 0 sets the count to 0 and shows the sold-out cover.
            mScene.WaitFor(() => Lobby.Shown(Lobby.Shop + "/Items/BalckShopItem0/Over"));
            Assert.Equal("0", Lobby.Text(Lobby.Shop + "/Items/BalckShopItem0/Content/Count"));
            Assert.True(Lobby.Shown(Lobby.Shop + "/Items/BalckShopItem0/Over"));

            mScene.Run("tap " + Lobby.Shop + "/Refresh");
            mScene.WaitFor(() => mScene.Received("depot", "72:3"));
            // a second left on the refreshed list: the time counts down to zero and stays there
            mScene.Run("server depot TSM_BLACK_MARKET_LIST {\"ItemInfo\":[{\"szGID\":\"g3\",\"szItemID\":\"1003\",\"szItemNum\":1,\"szPriceJinbi\":100}],\"szConsumeType\":1,\"szTime\":1}");
            mScene.WaitFor(() => Lobby.Text(Lobby.Shop + "/mTime") == "距离黑市商人离开还有00:00:01");
            mScene.Run("frames 75");
            Assert.Equal(0u, BlackShopUI.sBlackShopList.szTime);
            Assert.Equal("距离黑市商人离开还有00:00:00", Lobby.Text(Lobby.Shop + "/mTime"));
            mScene.Run("tap " + Lobby.Shop + "/Close");
            Assert.False(Lobby.Shown(Lobby.Shop));
            Assert.True(Lobby.Shown(Lobby.P));
        }

        [Fact]
        public void BlackMarketMerchantLeavesWithHisShopAndIcon()
        {
            mScene = Lobby.Enter();
            mScene.Run("server depot TSM_BLACK_MARKET_APPEAR {\"szAppear\":true,\"szType\":2}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.M + "/mBlackShopObject"));
            mScene.Run("tap " + Lobby.M + "/mBlackShopObject", "server depot TSM_BLACK_MARKET_LIST {\"ItemInfo\":[{\"szGID\":\"g1\",\"szItemID\":\"1003\",\"szItemNum\":1}],\"szTime\":2}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.Shop));

            // The merchant leaving closes the open shop as well as hiding the icon, and the main
            // screen comes back.
            mScene.Run("server depot TSM_BLACK_MARKET_APPEAR {\"szAppear\":false}");
            mScene.WaitFor(() => !Lobby.Shown(Lobby.M + "/mBlackShopObject"));
            Assert.False(Lobby.Shown(Lobby.Shop));
            Assert.True(Lobby.Shown(Lobby.P));
        }

        [Fact]
        public void AutoBuyFillsTheSlotsAndTheSettingsGoToTheServer()
        {
            mScene = Lobby.Enter();
            mScene.Run("tap " + Lobby.P + "/BottomRightAnchor/List/AutoBuy",
                "server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"i1\",\"StdItemId\":1001,\"Count\":10},{\"ItemID\":\"i2\",\"StdItemId\":1003,\"Count\":2}]}");
            // Auto buy moves all 2 of i2 into slot 1 of pack 1. It moves 3 of i1's 10 into slot 0.
            mScene.WaitFor(() => mScene.Received("depot", "{\"FromPack\":0,\"FromPosition\":0,\"ItemID\":\"i2\",\"MoveCount\":2,\"ToPack\":1,\"ToPosition\":1}"));
            Assert.True(mScene.Received("depot", "\"ItemID\":\"i1\",\"MoveCount\":3,\"ToPack\":1,\"ToPosition\":0"));

            mScene.Run("tap " + Lobby.Setting, "frames 2",
                "tap " + Lobby.C + "/UI_Setting/Anchor/_Setting_Volume/Slider_1", "key RightArrow",
                "tap " + Lobby.C + "/UI_Setting/mRefuseTeambox", "tap " + Lobby.C + "/UI_Setting/Anchor/_Setting_Other/Repairbox");
            // The music slider with one RightArrow key press gives a volume of 0.625.
            Assert.Equal(0.625f, GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Bg_Music_Volume));
            // Each toggle sends its own TCM_SETTING: the repair box sends Id 0 with Value 1
            // (inverted), and the refuse-team box sends Id 2 with Value 1.
            mScene.WaitFor(() => mScene.Received("depot", "41:0 PROTO_SETTING.TCM_SETTING {\"Settings\":[{\"Id\":0,\"Value\":1}]}"));
            Assert.True(mScene.Received("depot", "41:0 PROTO_SETTING.TCM_SETTING {\"Settings\":[{\"Id\":2,\"Value\":1}]}"));
        }

        [Fact]
        public void TheTaskWindowShowsTheHeldTasksEachTimeItOpens()
        {
            mScene = Lobby.Enter();
            string rows = Lobby.C + "/TaskPanel/CenterAnchor/Center/Content/TaskItem/";
            // new tasks: the window opens by itself; closed, the task button opens it again on the same rows
            mScene.Run("server depot TSM_Task_INIT {\"vecType\":[{\"type\":2,\"imgid\":1,\"vecInfo\":[{\"id\":102,\"drawstatus\":0,\"title\":\"首战告捷\"}]}]}");
            mScene.WaitFor(() => Lobby.Shown(rows + "TaskItem10000"));
            mScene.Run("tap " + Lobby.C + "/TaskPanel/CenterAnchor/Close", "tap " + Lobby.P + "/LeftBottomAnchor/LeftBottomOffset/TaskObject");
            Assert.True(Lobby.Shown(rows + "TaskItem10000"));
            Assert.Equal("首战告捷", Lobby.Text(rows + "TaskItem10000/Title/Name"));
        }

        [Fact]
        public void InANewDepotTheTaskWindowOpensOnTheHeldTasks()
        {
            // Here the LoginScene is created before the statics are reset, and the task list is
            // sent during entry before the main scene's lines run. The window built later must
            // still show the held list.
            mScene = new LoginScene();
            Lobby.Reset();
            string rows = Lobby.C + "/TaskPanel/CenterAnchor/Center/Content/TaskItem/";
            // the list held from before (as from before a battle): the depot's new window never got it, yet opens on its rows
            string tasks = "server depot TSM_Task_INIT {\"vecType\":[{\"type\":2,\"imgid\":1,\"vecInfo\":[{\"id\":102,\"drawstatus\":0,\"title\":\"首战告捷\"}]}]}";
            mScene.EnterDepot("tom", Lobby.Player, tasks);
            mScene.Run(Lobby.Scene().ToArray());
            mScene.WaitFor(() => Lobby.Shown(rows + "TaskItem10000"));
            Assert.Equal("首战告捷", Lobby.Text(rows + "TaskItem10000/Title/Name"));
        }

        [Fact]
        public void TipsRiseTheGoldTipResendsItsRequestTheShotIsSharedAndBackQuits()
        {
            // A share id makes the login offer a battle report, so the report panel and its Share
            // button are available later.
            mScene = Lobby.Enter(share: "r42");
            // two tips close together: the second waits for the first to rise, then shows
            mScene.Run("tap " + Lobby.P + "/LeftBottomAnchor/ChatSend", "frames 2", "tap " + Lobby.P + "/LeftBottomAnchor/ChatSend", "frames 30");
            Assert.Equal("不能发送空内容", Lobby.Text(Lobby.C + "/MessageTips/Message0/Back/Label"));
            Assert.Equal("不能发送空内容", Lobby.Text(Lobby.C + "/MessageTips/Message1/Back/Label"));

            // the stored request: TCM_BLACK_MARKET_BUY_ITEM {g1, 1003, 1} as the server packed it
            mScene.Run("server depot TSM_COMMON_MESSAGE_GOLD {\"Msg\":\"花费10钻石立即购买？\",\"Type\":72,\"Cmd\":2,\"Data\":\"CgJnMRIEMTAwMxgB\"}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.C + "/TipRoot/Tip"));
            // Sure sends the stored request on Type 72 and Cmd 2, as the server packed it.
            mScene.Run("tap " + Lobby.C + "/TipRoot/Tip/Sure");
            mScene.WaitFor(() => mScene.Received("depot", "72:2 PROTO_BLACK_MARKET.TCM_BLACK_MARKET_BUY_ITEM {\"szGID\":\"g1\",\"szItemID\":\"1003\",\"szItemNum\":1}"));

            mScene.Run("tap " + Lobby.C + "/ZhanBaoPanel/Share");
            // the shot is shared through the platform, then the server hears of it
            mScene.WaitFor(() => mScene.Received("depot", "60:7"));

            // The Back key on the main screen asks the application to quit.
            mScene.Run("key Back", "frames 3");
            Assert.True(Application.quitRequested);
        }
    }
}
