/*
 * Checks the rules and error branches behind the depot's main screen, using one test method for
 * each rule. Every test enters the depot through Lobby.Enter, which resets the shared statics, and
 * disposes the scene at the end. The tests either set statics directly or send GameManager
 * messages, run frames so the screens update, and then read labels, sprites and the lines sent to
 * the depot link.
 */
using System;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and error paths the depot's main screen rests on.</summary>
    public class LobbyRulesTests : IDisposable
    {
        /// <summary>
        /// Each test assigns this when it enters the depot, and Dispose relies on that assignment
        /// having been made.
        /// </summary>
        private LoginScene mScene;

        public void Dispose()
        {
            mScene.Dispose();
        }

        private UISprite Sprite(string path)
        {
            return EngineHost.FindPath(path).GetComponent<UISprite>();
        }

        [Fact]
        public void TheDepotIsReadyOncePerDepotLoadAndScreenMessagesAreNotServerData()
        {
            mScene = Lobby.Enter();
            // Lobby.Enter already ran the depot scene's load, so exactly one "20:2" is expected
            // here.
            Assert.Equal(1, mScene.Count("depot", "20:2"));
            // another scene loaded (1001/3, Game_Change_Scene / Scene_Load_After): nothing is said to the room server
            GameManager.SendMessage(SendType.Send_Game, new MessageObject(1001, 3, "ArenaScene"));
            mScene.Run("frames 5");
            Assert.Equal(1, mScene.Count("depot", "20:2"));

            // a screen message carrying the server's data is not taken for the server's message again
            PROTO_FRIEND.TSM_FRIEND_CHAT chat = new PROTO_FRIEND.TSM_FRIEND_CHAT();
            // A screen update carrying a chat object must leave the friend chat list empty. Only
            // the real server message below adds an entry.
            GameManager.SendMessage(SendType.Send_Game, new MessageObject(MessageConst.GAME_DATA_UPDATE, 999, chat));
            Assert.Empty(TankNetDataHolder.sFriendCopyChatMsgList);
            mScene.Run("server depot TSM_FRIEND_CHAT {\"szID\":\"77\"}");
            mScene.WaitFor(() => TankNetDataHolder.sFriendCopyChatMsgList.Count == 1);
        }

        [Fact]
        public void BadgesShowUpTo99PlusHideAtZeroAndTheLeagueCountsOnlyGiftsToTake()
        {
            mScene = Lobby.Enter();
            // The badge reads the count every frame, so one frame is enough after each change: 150
            // shows "99+", 98 shows as it is, and 0 hides the badge.
            TankNetDataHolder.sMessageCornertipsCount = 150;
            mScene.Run("frames 1");
            Assert.Equal("99+", Lobby.Text(Lobby.D + "/m_MessageCorner/Label"));
            TankNetDataHolder.sMessageCornertipsCount = 98;
            mScene.Run("frames 1");
            Assert.Equal("98", Lobby.Text(Lobby.D + "/m_MessageCorner/Label"));
            TankNetDataHolder.sMessageCornertipsCount = 0;
            mScene.Run("frames 1");
            Assert.False(Lobby.Shown(Lobby.D + "/m_MessageCorner"));

            // Stage 2 with player_gift_state 1 shows the league label, and stage 0 hides the whole
            // badge.
            mScene.Run("server depot TSM_CORPS_RANKING_GIFT_CAN_GET {\"stage\":2,\"player_gift_state\":1}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.D + "/m_LeagueObject/Label"));
            // no stage running, or the gift already taken: the badge goes
            mScene.Run("server depot TSM_CORPS_RANKING_GIFT_CAN_GET {\"stage\":0,\"player_gift_state\":1}");
            mScene.WaitFor(() => !Lobby.Shown(Lobby.D + "/m_LeagueObject"));
        }

        [Fact]
        public void FuelIsRefusedWithNoPurchasesLeftAndThePanelWaitsForAPurchase()
        {
            mScene = Lobby.Enter();
            mScene.Run("tap " + Lobby.OilButton, "frames 1");
            // a reply that changes nothing keeps the panel open
            mScene.Run("server depot TSM_GOLD_UPDATE {\"Gold\":10}");
            // The panel must stay open after a gold update; the three frames give it time to react
            // before the check.
            mScene.WaitFor(() => TankNetDataHolder.sGold == 10);
            mScene.Run("frames 3");
            Assert.True(Lobby.Shown(Lobby.Oil));
            mScene.Run("tap " + Lobby.Oil + "/CenterAnchor/RightTop/CloseButton");
            Assert.False(Lobby.Shown(Lobby.Oil));
            Assert.True(Lobby.Shown(Lobby.P));

            // more diamonds than the player has: the price turns red (the server refuses, see the gold tip)
            mScene.Run("tap " + Lobby.OilButton, "frames 1");
            // This is RGB 154, 35, 27 on a 0–255 scale, fully opaque.
            Assert.Equal(new Color(154f / 255f, 35f / 255f, 27f / 255f, 1f), EngineHost.FindPath(Lobby.Oil + "/Content/OilPriceValue").GetComponent<UILabel>().color);

            // remain 0 means no purchases are left. Buy then shows the error popup instead of the
            // second confirm.
            mScene.Run("server depot TSM_FUELSHOP_INFO {\"point\":2,\"price\":20,\"remain\":0,\"total\":5}");
            mScene.WaitFor(() => TankNetDataHolder.sOilShopInfo.remain == 0);
            mScene.Run("tap " + Lobby.Oil + "/CenterAnchor/Buy");
            Assert.Equal("今日购买次数已用尽", Lobby.Text(Lobby.C + "/ErrorPanel/Label"));
            Assert.False(Lobby.Shown(Lobby.C + "/SecondConfirm"));
            // the popup's close takes it away
            mScene.Run("tap " + Lobby.C + "/ErrorPanel/Button");
            Assert.False(Lobby.Shown(Lobby.C + "/ErrorPanel"));
        }

        [Fact]
        public void ModesFollowTheRankAndACancelWithoutAnswerClosesAfterTenSeconds()
        {
            // At level 1 every custom mode is shown only through its black image.
            mScene = Lobby.Enter(player: "{\"Name\":\"Ann\",\"Level\":1,\"SummonerID\":\"43\",\"Rank_Name\":\"Recruit\",\"SumDamage\":\"0\"}");
            mScene.Run("tap " + Lobby.Play);
            // the mode panel takes the main screen's place
            Assert.False(Lobby.Shown(Lobby.P));
            // custom modes open at rank 3, 6 and 9
            Assert.True(Lobby.Shown(Lobby.C + "/ModelPanelUI/ZiDingYiMoShi_Black"));
            Assert.False(Lobby.Shown(Lobby.C + "/ModelPanelUI/ZiDingYiMoShi"));

            mScene.Run("tap " + Lobby.C + "/ModelPanelUI/Mode1");
            // Mode1 is sent, since it needs no rank.
            mScene.WaitFor(() => mScene.Received("depot", "\"Mode\":1"));
            mScene.Run("server depot TSM_ROOM_MATCH_ENTER {\"waittime\":30}");
            mScene.WaitFor(() => Lobby.Text(Lobby.PiPei + "/GuJiShiJianTable") == "倒计时：00:30");
            mScene.Run("tap " + Lobby.PiPei + "/Cancel", "frames 290");
            // Cancelling does not close the panel at once: the countdown keeps running down to
            // 00:01, and 60 more frames close the panel.
            Assert.Equal("倒计时：00:01", Lobby.Text(Lobby.PiPei + "/GuJiShiJianTable"));
            mScene.Run("frames 60");
            Assert.False(Lobby.Shown(Lobby.PiPei));
            Assert.True(Lobby.Shown(Lobby.P));

            // the biochemical mode below rank 2 is refused once, with the reason
            mScene.Run("tap " + Lobby.Play, "tap " + Lobby.C + "/ModelPanelUI/Mode3", "frames 3");
            Assert.Equal("达到1星二等兵(军阶2级)开放此功能", Lobby.Text(Lobby.C + "/ErrorPanel/Label"));
            Assert.Equal(1, mScene.Count("depot", "25:1"));
        }

        [Fact]
        public void AtRankFourTheModesOfRankSixAndNineShowBlack()
        {
            // Level 4 clears the rank 3 mode but not the rank 6 and rank 9 ones.
            mScene = Lobby.Enter(player: "{\"Name\":\"Ann\",\"Level\":4,\"SummonerID\":\"43\",\"Rank_Name\":\"Corporal\",\"SumDamage\":\"0\"}");
            mScene.Run("tap " + Lobby.Play);
            // the rank 3 mode is open, the two above it hidden behind their black images
            Assert.True(Lobby.Shown(Lobby.C + "/ModelPanelUI/ZiDingYiMoShi"));
            Assert.False(Lobby.Shown(Lobby.C + "/ModelPanelUI/ZuTuiZhanDou") || Lobby.Shown(Lobby.C + "/ModelPanelUI/ZiJianFangJian"));
            Assert.True(Lobby.Shown(Lobby.C + "/ModelPanelUI/ZuiTuiZhanDou_Black") && Lobby.Shown(Lobby.C + "/ModelPanelUI/ZiJianFangJian_Black"));
        }

        [Fact]
        public void BlackMarketQuantityStaysWithinTheStockAndAFailedBuyChangesNothing()
        {
            mScene = Lobby.Enter();
            // Item g1 has a stock of 2. Three Right taps stop at 2 and two Left taps stop at 1.
            mScene.Run("server depot TSM_BLACK_MARKET_LIST {\"ItemInfo\":[{\"szGID\":\"g1\",\"szItemID\":\"1003\",\"szItemNum\":2,\"szPriceZuanshi\":15}],\"szConsumeType\":2,\"szTime\":60}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.Shop + "/Items/BalckShopItem0"));
            mScene.Run("frames 1", "tap " + Lobby.Shop + "/Items/BalckShopItem0/BuyButton",
                "tap " + Lobby.Shop + "/Detail/Right", "tap " + Lobby.Shop + "/Detail/Right", "tap " + Lobby.Shop + "/Detail/Right");
            Assert.Equal("2", EngineHost.FindPath(Lobby.Shop + "/Detail/Input").GetComponent<UIInput>().text);
            mScene.Run("tap " + Lobby.Shop + "/Detail/Left", "tap " + Lobby.Shop + "/Detail/Left");
            Assert.Equal("1", EngineHost.FindPath(Lobby.Shop + "/Detail/Input").GetComponent<UIInput>().text);
            Assert.Equal("BlackPropRefreshUp", Sprite(Lobby.Shop + "/Refresh/Bg").spriteName);

            // A failed result with szResult false leaves the count at 2 and keeps the detail panel
            // open.
            mScene.Run("server depot TSM_BLACK_MARKET_BUY_ITEM_RESULT {\"szGID\":\"g1\",\"szResult\":false,\"szSize\":0}", "frames 5");
            Assert.Equal("2", Lobby.Text(Lobby.Shop + "/Items/BalckShopItem0/Content/Count"));
            Assert.True(Lobby.Shown(Lobby.Shop + "/Detail"));
        }

        [Fact]
        public void SettingsReadTheServersAndSendAutoRepairInverted()
        {
            mScene = Lobby.Enter();
            // refusing battle invites (setting 3) is known only from the server's settings
            Assert.True(GlobalConfig.IsSettingBool((int)GlobalConfig.Setting_Enum.Reject_Fight));
            mScene.Run("tap " + Lobby.Setting, "frames 2");
            Assert.True(EngineHost.FindPath(Lobby.C + "/UI_Setting/Anchor/_Setting_Other/RefuseFight").GetComponent<UICheckbox>().isChecked);
            // auto-repair on is setting 0 off
            Assert.True(EngineHost.FindPath(Lobby.C + "/UI_Setting/Anchor/_Setting_Other/Repairbox").GetComponent<UICheckbox>().isChecked);
            mScene.Run("tap " + Lobby.C + "/UI_Setting/Anchor/_Setting_Other/Repairbox");
            // Unchecking auto repair turns the stored Auto_Repair setting on and sends Id 0 with
            // Value 1.
            Assert.True(GlobalConfig.IsSettingBool((int)GlobalConfig.Setting_Enum.Auto_Repair));
            mScene.WaitFor(() => mScene.Received("depot", "TCM_SETTING {\"Settings\":[{\"Id\":0,\"Value\":1}]}"));
            mScene.Run("tap " + Lobby.C + "/UI_Setting/Anchor/_Setting_Other/RefuseFight");
            // Unchecking the refuse box sends Id 3 with Value 0, with no inversion.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_SETTING {\"Settings\":[{\"Id\":3,\"Value\":0}]}"));
        }

        [Fact]
        public void ClosingTheSettingsKeepsTheMainScreenAGuideWentBackTo()
        {
            mScene = Lobby.Enter();
            // a guide's step goes back to the main screen as to a panel (GuideStep6_Onclick, NewerGuideUI3)
            PanelUIController.GetUI().GoToPanelUI(PanelUI.MainUI_6, false);
            mScene.Run("tap " + Lobby.Setting, "frames 2", "tap " + Lobby.C + "/UI_Setting/Anchor/Close");
            Assert.False(Lobby.Shown(Lobby.C + "/UI_Setting/Anchor"));
            Assert.True(Lobby.Shown(Lobby.P));
        }

        [Fact]
        public void TipsCancelWithoutSendingAndTheAssessPromptSendsItsCode()
        {
            mScene = Lobby.Enter();
            // This tip stores Type 72 and Cmd 3 with its data. Cancel must close the tip without
            // sending 72:3.
            mScene.Run("server depot TSM_COMMON_MESSAGE_GOLD {\"Msg\":\"再来一次？\",\"Type\":72,\"Cmd\":3,\"Data\":\"CAE=\"}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.C + "/TipRoot/Tip"));
            mScene.Run("tap " + Lobby.C + "/TipRoot/Tip/Cancel", "frames 5");
            Assert.False(Lobby.Shown(Lobby.C + "/TipRoot/Tip"));
            Assert.False(mScene.Received("depot", "72:3"));

            mScene.Run("server depot TSM_ASSESS {\"code\":5,\"Url\":\"http://127.0.0.1/rate\"}");
            mScene.WaitFor(() => Lobby.Shown(Lobby.C + "/TipRoot/Tip"));
            Assert.Equal("喜欢这个游戏吗？去给我们评价一下吧！", Lobby.Text(Lobby.C + "/TipRoot/Tip/m_Lable"));
            mScene.Run("tap " + Lobby.C + "/TipRoot/Tip/Sure");
            // Sure sends the assess message, echoing only the code 5 from TSM_ASSESS.
            mScene.WaitFor(() => mScene.Received("depot", "60:8 PROTO_TASK_INFO.TCM_ASSESS {\"code\":5}"));
        }
    }
}
