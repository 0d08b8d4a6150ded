/*
 * Drives the depot's bag, storage, item shop, currency buy panel, gift-pack shops and VIP screen
 * end to end through a scripted scene. Each test enters the depot, adds a screen's scripts as
 * scene lines, feeds the room server's messages with "server depot" lines, then taps or drags by
 * scene path. It checks labels, sprites and panel state, and the client messages the room
 * received. The screens keep their data in static holders and pools that outlive a test, so every
 * test starts and ends by putting that state back. Scene paths name list rows by position,
 * starting at 1000 for the bag lists and 1000000 for the gift lists.
 */
using System;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The bag, the shops, the buy panel and VIP from the start: a player in the depot, the
    /// screens' scripts added as the scene holds them, the room server's messages sent by the run.
    /// </summary>
    public class ShopTests : IDisposable
    {
        /// <summary>
        /// Root of every scene path used here; the other path constants and the tests' inline paths
        /// are built by appending to it.
        /// </summary>
        internal const string Ui = "UI Root (2D)/Camera/";
        /// <summary>
        /// The main screen's battle-item slots: Unit_1 and Unit_2 show slot positions 0 and 1, and
        /// "Image Button" opens the bag.
        /// </summary>
        internal const string Slots = Ui + "MainUI/MainUIPanel/CenterAnchor/CenterOffset/Unit_ZBs/Tank_Units/";
        /// <summary>
        /// The main screen's gift-pack button, which opens the gift shop.
        /// </summary>
        internal const string LiBao = Ui + "MainUI/MainUIPanel/TopRightAnchor/RightOffset/LiBaoObject";
        internal const string Fun3 = Ui + "MainUI/MainUIPanel/BottomRightAnchor/RightObject/FunPopPanel/FunPop/Fun3";

        /// <summary>The bag screen (bag, shop and battle-slot lists, detail, buy panel with its count buttons, sell panel, their closes), opened by the main screen's battle-item slots: example/scenes/bag.txt, README's bag lines.</summary>
        internal static readonly string BagScene = string.Join("\n", Scenes.Lines("bag"));

        /// <summary>The storage (its list, an item's detail with use and sell, the sell dialog, the gift's contents, the closes), opened by the function bar's Fun3: example/scenes/storage.txt.</summary>
        internal static readonly string StorageScene = string.Join("\n", Scenes.Lines("storage"));

        /// <summary>The research screen (example/scenes/research.txt), whose page the buy panel's toggle reads, then the buy panel's controller and lists, its toggle (the main screen's Gold) and close, the row prefab: example/scenes/buypanel.txt.</summary>
        internal static readonly string BuyScene = string.Join("\n", Scenes.Lines("research").Concat(Scenes.Lines("buypanel")));

        /// <summary>The gift-pack shop with its four tabs, opened by the main screen's LiBaoObject; its row prefabs: example/scenes/giftshop.txt.</summary>
        internal static readonly string GiftScene = string.Join("\n", Scenes.Lines("giftshop"));

        /// <summary>
        /// The VIP opener on the main screen (DepotUIDataUpdate turns its message into the open message) and its
        /// panel: the VIP screen with its level card and yes/no prompt, the refill/upgrade dialog, the arrows and
        /// the close button: example/scenes/vip.txt.
        /// </summary>
        internal static readonly string VipScene = string.Join("\n", Scenes.Lines("vip"));

        /// <summary>
        /// A summoner with no Silver field, used in place of the default one by the VIP test.
        /// </summary>
        internal const string VipSummoner = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"SumDamage\":\"0\"}";

        /// <summary>
        /// The scene of the running test. xUnit builds a new instance of this class for each test,
        /// so each test sets this field once and Dispose tears that scene down.
        /// </summary>
        private LoginScene mScene;

        /// <summary>
        /// Runs after every test, pass or fail. It disposes the scene first and then resets the
        /// statics, so the next test's InTheDepot does not see this test's shop data, VIP level or
        /// auto-buy flag.
        /// </summary>
        public void Dispose()
        {
            mScene.Dispose();
            Reset();
        }

        /// <summary>The shops' and the bag's shared state put back (other tests' and ours: an old room version, auto-buy on).</summary>
        internal static void Reset()
        {
            // Auto-buy is switched off because the refill test turns it on, and leaving it on
            // would send item moves in unrelated tests.
            PackageBuyPanel.s_autoBuy = false;
            MainUI.s_CanAutoBuy = false;
            GlobalNetDataHolder.sRoomCodeVersion = string.Empty;
            ShopUIPanel.s_ShopInfo = null;
            ShopUIPanel.s_ShopInfoNew = null;
            ShopUIPanel.s_Page = null;
            BuyPanelController.mData = null;
            BuyPanelController.mDataRmb = null;
            BuyPanelController.mInitItemNew = null;
            BuyPanelController.sBuyPanelOpen = false;
            // The pools are emptied before the item lists are replaced, so rows from an earlier
            // test are not reused in the next one's lists.
            ReleaseItemPools();
            // With VIP level and time at 0, the VIP screen opens on its not-a-VIP title.
            TankNetDataHolder.sVipLv = 0;
            TankNetDataHolder.sVipLeftTime = 0;
            TankNetDataHolder.mVipPriceMsg = null;
            // The item lists are set to new empty lists rather than null, because the tests'
            // WaitFor checks read Count on them before any pack message arrives.
            TankNetDataHolder.sItems = new System.Collections.Generic.List<PROTO_ITEM_PACK.TCltItemInfo>();
            TankNetDataHolder.sUseItems = new System.Collections.Generic.List<PROTO_ITEM_PACK.TCltItemInfo>();
            TankNetDataHolder.sShopItems = new System.Collections.Generic.List<PROTO_ITEM_PACK.TCltShopItem>();
        }

        /// <summary>A player in the depot on its main screen (example/scenes/main.txt), with the shared state put back.</summary>
        internal static LoginScene InTheDepot(string account, string summoner = "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":5000}")
        {
            // The order matters: the shared state is reset before the new scene is built, so the
            // depot it enters reads fresh holders. The default summoner starts with 5000 silver.
            Reset();
            Lobby.Reset();
            LoginScene scene = new LoginScene();
            // The depot is entered with the lobby's scene lines, which give the main screen. Each
            // test then adds its own screen with Script.
            scene.EnterDepot(account, summoner, Lobby.Scene().ToArray());
            return scene;
        }

        /// <summary>The item lists' pools keep what a list gave back, past the end of a test.</summary>
        internal static void ReleaseItemPools()
        {
            PoolManager.ReleaseSinglePool(PoolIndex.PackageItemPool);
            PoolManager.ReleaseSinglePool(PoolIndex.ShopItemPool);
            PoolManager.ReleaseSinglePool(PoolIndex.DepotItemPool);
        }

        /// <summary>
        /// Runs a scene made by joining lines with "\n" by splitting it back into those lines, one
        /// scripted step per line.
        /// </summary>
        internal static void Script(LoginScene scene, string script)
        {
            scene.Run(script.Split('\n'));
        }

        [Fact]
        public void BagListsTheItemsMovesThemToTheBattleSlotsAndSellsThem()
        {
            // Here the bag scene is added before the pack arrives, so the bag's lists are filled
            // from the message as it comes in.
            mScene = InTheDepot("bag");
            Script(mScene, BagScene);
            mScene.Run("server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"a1\",\"StdItemId\":1001,\"Count\":5},{\"ItemID\":\"a2\",\"StdItemId\":1003,\"Count\":8}],\"UseItems\":[{\"ItemID\":\"a3\",\"StdItemId\":1002,\"Count\":2,\"Position\":1}]}");
            // This waits for the two bag items only; a3 goes into the separate battle-slot list.
            mScene.WaitFor(() => TankNetDataHolder.sItems.Count == 2);
            // Opens the bag and gives it two frames to lay out its lists before their rows are
            // read.
            mScene.Run("tap \"" + Slots + "Image Button\"", "frames 2");
            // Row 1000 is the bag's first item, a1, whose count is 5.
            Assert.Equal("5", mScene.Text(Ui + "PackagePanel/Center/PackageContainer/1000/m_Count"));
            // A battle-slot row is named 1000 plus the item's Position: a3 at Position 1 is row
            // 1001, and its icon is its StdItemId.
            Assert.Equal("1002", EngineHost.FindPath(Ui + "PackagePanel/Center/UseContainer/Grid/1001/m_Icon").GetComponent<UISprite>().spriteName);

            // the repair kits onto the empty slot 0: as many as a battle carries
            mScene.Run("drag \"" + Ui + "PackagePanel/Center/PackageContainer/1000/Button\" \"" + Ui + "PackagePanel/Center/UseContainer/Grid/1000/Button\"");
            // a1 holds 5 kits and goes from pack 0 to slot 0 of pack 1. Only 3 move, the most a
            // battle carries, so 2 stay in the bag.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ITEM_MOVE {\"FromPack\":0,\"FromPosition\":0,\"ItemID\":\"a1\",\"MoveCount\":3,\"ToPack\":1,\"ToPosition\":0}"));
            // The slot shows the moved count only after the server adds the item to pack 1.
            mScene.Run("server depot TSM_ITEM_ADD {\"Pack\":1,\"Item\":{\"ItemID\":\"a4\",\"StdItemId\":1001,\"Count\":3,\"Position\":0}}");
            mScene.WaitFor(() => mScene.Text(Ui + "PackagePanel/Center/UseContainer/Grid/1000/m_Count") == "3");

            // the shells dropped on the shop: sell all but one
            mScene.Run("drag \"" + Ui + "PackagePanel/Center/PackageContainer/1001/Button\" \"" + Ui + "PackagePanel/TopRight/ShopContainer\"",
                "tap \"" + Ui + "PackagePanel/SailPanel/Minus\"");
            // a2 holds 8 shells and one tap of Minus leaves 7 to sell. The total of 1400 is 7 ×
            // 200 at the sell panel's price.
            Assert.Equal("1400", mScene.Text(Ui + "PackagePanel/SailPanel/m_AllPrice"));
            mScene.Run("tap \"" + Ui + "PackagePanel/SailPanel/Sail\"");
            // SellCount 7 is the count left after Minus, not the stack's 8.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_SHOP_SELL {\"ItemID\":\"a2\",\"Pack\":0,\"SellCount\":7}"));
        }

        [Fact]
        public void TheMainScreensSlotsShowTheCarriedItemsOpenTheBagAndItsPanelsClose()
        {
            mScene = InTheDepot("slots");
            // In this test the shop list and the pack arrive before the bag scene is added, so the
            // main-screen slots must show items received earlier.
            mScene.Run("server depot TSM_ROOM_SHOP_INIT {\"Items\":[{\"Index\":1,\"StdItemId\":1001,\"BuyPrice\":300}]}",
                "server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"a2\",\"StdItemId\":1003,\"Count\":8}],\"UseItems\":[{\"ItemID\":\"a3\",\"StdItemId\":1002,\"Count\":2,\"Position\":1}]}");
            mScene.WaitFor(() => TankNetDataHolder.sUseItems.Count == 1);
            Script(mScene, BagScene);
            mScene.Run("frames 2");
            // Slot position 1 is shown by Unit_2 with the "s_" icon of StdItemId 1002 and its
            // count of 2. Empty slot position 0, shown by Unit_1, gets the "2_+" sprite.
            Assert.Equal("s_1002", EngineHost.FindPath(Slots + "Unit_2/mUnitIcon").GetComponent<UISprite>().spriteName);
            Assert.Equal("2", mScene.Text(Slots + "Unit_2/mLevel"));
            Assert.Equal("2_+", EngineHost.FindPath(Slots + "Unit_1/mUnitIcon").GetComponent<UISprite>().spriteName);

            // a tap opens the bag; the detail, buy and sell panels close, nothing bought or sold
            string bag = Ui + "PackagePanel/";
            // Shop row 1000 is the only shop item, Index 1.
            mScene.Run("tap \"" + Slots + "Image Button\"", "frames 2", "tap \"" + bag + "TopRight/ShopContainer/1000/Button\"", "frames 1");
            Assert.True(EngineHost.FindPath(bag + "DetailPanel").activeSelf);
            mScene.Run("tap \"" + bag + "DetailPanel/Close\"");
            Assert.False(EngineHost.FindPath(bag + "DetailPanel").activeSelf);
            mScene.Run("tap \"" + bag + "TopRight/ShopContainer/1000/Button\"", "frames 1", "tap \"" + bag + "DetailPanel/Buy\"");
            Assert.True(EngineHost.FindPath(bag + "BuyPanel").activeSelf);
            mScene.Run("tap \"" + bag + "BuyPanel/Close\"");
            Assert.False(EngineHost.FindPath(bag + "BuyPanel").activeSelf);
            // Dropping a bag row on the shop list opens the sell panel instead of selling at once.
            mScene.Run("drag \"" + bag + "Center/PackageContainer/1000/Button\" \"" + bag + "TopRight/ShopContainer\"");
            Assert.True(EngineHost.FindPath(bag + "SailPanel").activeSelf);
            mScene.Run("tap \"" + bag + "SailPanel/Close\"", "tap \"" + bag + "Center/Close\"", "frames 2");
            Assert.False(EngineHost.FindPath(bag + "SailPanel").activeSelf);
            Assert.False(EngineHost.FindPath(Ui + "PackagePanel").activeSelf);
            // None of these closes may send a shop buy or sell message to the room.
            Assert.Equal(0, mScene.Count("depot", "TCM_ROOM_SHOP"));
        }

        [Fact]
        public void StorageUsesAnItemAndShowsWhatTheGiftHeld()
        {
            // A storage test: the storage screen is opened from the function bar, not from the bag
            // slots.
            mScene = InTheDepot("storage");
            Script(mScene, StorageScene);
            mScene.Run("server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"d1\",\"StdItemId\":2001,\"Count\":4},{\"ItemID\":\"d2\",\"StdItemId\":2002,\"Count\":2}]}");
            mScene.WaitFor(() => TankNetDataHolder.sItems.Count == 2);
            mScene.Run("tap \"" + Fun3 + "\"", "frames 2");
            // the silver bags: detail, one more, use both
            mScene.Run("tap \"" + Ui + "DepotPanel/Center2/DepotContainer/1001/Button\"", "frames 1", "tap \"" + Ui + "DepotPanel/DetailPanel/m_RightTrans\"");
            // The name shown is the StdItemId 2002 item's name, which proves the detail belongs to
            // d2.
            Assert.Equal("金币袋", mScene.Text(Ui + "DepotPanel/DetailPanel/m_DName"));
            mScene.Run("tap \"" + Ui + "DepotPanel/DetailPanel/Use\"");
            // Num 2 comes from the count set with the arrow.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ITEM_USE {\"ItemID\":\"d2\",\"Num\":2,\"Pack\":0}"));

            // what they held, one row each; a row's detail
            mScene.Run("server depot TSM_GETITEM_LIST {\"GetItemList\":[{\"ID\":1001,\"Num\":2},{\"ID\":3001,\"Num\":5}]}",
                "server depot PROTO_ITEM_PACK.TSM_ITEM_DEL {\"Pack\":0,\"ItemID\":\"d2\"}");
            mScene.WaitFor(() => EngineHost.FindPath(Ui + "DepotPanel/Gift/List/1000001") != null);
            // Gift rows follow the list's order: row 1000000 is item 1001 and row 1000001 is item
            // 3001 with its Num of 5.
            Assert.Equal("修理包", mScene.Text(Ui + "DepotPanel/Gift/List/1000000/Name"));
            Assert.Equal("5", mScene.Text(Ui + "DepotPanel/Gift/List/1000001/Count"));
            // The delete message removes d2's row from the storage list.
            mScene.WaitFor(() => EngineHost.FindPath(Ui + "DepotPanel/Center2/DepotContainer/1001") == null);
            mScene.Run("tap \"" + Ui + "DepotPanel/Gift/List/1000001\"");
            // Tapping a gift row shows that item's name in the storage's own detail label.
            Assert.Equal("合金零件", mScene.Text(Ui + "DepotPanel/m_DetailName"));
        }

        [Fact]
        public void ItemShopBuysTheChosenCountIntoTheBag()
        {
            mScene = InTheDepot("buyer");
            Script(mScene, BagScene);
            mScene.Run("server depot TSM_ROOM_SHOP_INIT {\"Items\":[{\"Index\":1,\"StdItemId\":1001,\"BuyPrice\":300},{\"Index\":2,\"StdItemId\":1003,\"BuyPrice\":500}]}");
            mScene.WaitFor(() => TankNetDataHolder.sShopItems.Count == 2);
            // Shop row 1001 is the second shop entry, Index 2, item 1003 at 500. Starting from 1,
            // three ADD taps and one Remove leave a count of 3.
            mScene.Run("tap \"" + Slots + "Image Button\"", "frames 2",
                "tap \"" + Ui + "PackagePanel/TopRight/ShopContainer/1001/Button\"", "frames 1",
                "tap \"" + Ui + "PackagePanel/DetailPanel/Buy\"",
                "tap \"" + Ui + "PackagePanel/BuyPanel/ADD\"", "tap \"" + Ui + "PackagePanel/BuyPanel/ADD\"",
                "tap \"" + Ui + "PackagePanel/BuyPanel/ADD\"", "tap \"" + Ui + "PackagePanel/BuyPanel/Remove\"");
            // 3 × 500 = 1500.
            Assert.Equal("1500", mScene.Text(Ui + "PackagePanel/BuyPanel/m_AllPrice"));
            mScene.Run("tap \"" + Ui + "PackagePanel/BuyPanel/Buy\"");
            // The buy message carries the shop entry's Index, StdItemId and price along with the
            // chosen count, bound for pack 0 at position 0.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_SHOP_BUY {\"BuyCount\":3,\"BuyPrice\":500,\"Index\":2,\"Pack\":0,\"Position\":0,\"StdItemId\":1003}"));

            // The added item has no Position. It becomes the bag's first row because the bag was
            // empty.
            mScene.Run("server depot TSM_ITEM_ADD {\"Pack\":0,\"Item\":{\"ItemID\":\"b1\",\"StdItemId\":1003,\"Count\":3}}");
            mScene.WaitFor(() => EngineHost.FindPath(Ui + "PackagePanel/Center/PackageContainer/1000") != null);
            Assert.Equal("3", mScene.Text(Ui + "PackagePanel/Center/PackageContainer/1000/m_Count"));
        }

        [Fact]
        public void BuyPanelBuysSilverWithDiamondsAndAsksThePlatformToPayForDiamonds()
        {
            mScene = InTheDepot("rich");
            Script(mScene, BuyScene);
            // Currency packs are priced in diamonds. Pack 2 gives 60000 and 5000 silver, and the
            // diamond items list a count, an optional bonus and a sort value.
            mScene.Run("server depot TSM_ROOM_SHOP_CURRENCYPACK {\"packs\":[{\"id\":1,\"name\":\"小袋银币\",\"icon\":2,\"price\":10,\"items\":[{\"currency\":0,\"count\":10000}]},{\"id\":2,\"name\":\"大袋银币\",\"icon\":3,\"price\":50,\"items\":[{\"currency\":0,\"count\":60000},{\"currency\":0,\"count\":5000}]}]}",
                "server depot TSM_INITITEM_NEW {\"items\":[{\"itemId\":5001,\"count\":60,\"sortvalue\":1},{\"itemId\":5002,\"count\":300,\"give\":30,\"sortvalue\":2}]}",
                "server depot TSM_GOLD_UPDATE {\"Gold\":120}");
            // The Gold button is tapped only after both the diamond balance and the diamond item
            // list have arrived.
            mScene.WaitFor(() => TankNetDataHolder.sGold == 120 && BuyPanelController.mInitItemNew != null);
            mScene.Run("tap \"" + Ui + "MainUI/MainUIPanel/TopRightAnchor/RightOffset/Gold\"");
            // Opening the buy panel first asks the room for the platform's priced items, using an
            // empty business id.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_BUSINESS {\"businessid\":\"\"}"));
            // Each platform item is matched to a diamond item by cumtor, so c30 priced at 30
            // belongs to the 300-diamond item 5002.
            mScene.Run("server depot TSM_BUSINESS {\"vecitem\":[{\"consumecodeid\":\"c6\",\"cumtor\":\"5001\",\"price\":\"6\"},{\"consumecodeid\":\"c30\",\"cumtor\":\"5002\",\"price\":\"30\"}]}");
            mScene.WaitFor(() => EngineHost.FindPath(Ui + "BuyPanel/ItemPanel1/Item2") != null);
            // The panels' rows appear in their own order: Item1 of the silver list is pack 2, and
            // Item2 of the diamond list is the 300-diamond row. The 30-diamond bonus is not part
            // of that row's name.
            Assert.Equal("大袋银币", mScene.Text(Ui + "BuyPanel/ItemPanel/Item1/Name"));
            Assert.Equal("300钻石", mScene.Text(Ui + "BuyPanel/ItemPanel1/Item2/Name"));
            mScene.Run("frames 1");

            // 60000 silver for 50 diamonds; the balances follow the server
            mScene.Run("tap \"" + Ui + "BuyPanel/ItemPanel/Item1/Button\"");
            // A silver pack is bought by its id alone; the price in diamonds is not sent.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_SHOP_BUY_CURRENCY {\"id\":2}"));
            mScene.Run("server depot TSM_GOLD_UPDATE {\"Gold\":70}", "server depot TSM_ROOM_UPDATE_SILVER {\"Silver\":70000}");
            // The labels show the server's numbers. Gold goes from 120 to 70 after the 50-diamond
            // pack, and silver goes from 5000 to 70000, the start plus the pack's 65000.
            mScene.WaitFor(() => mScene.Text(Ui + "BuyPanel/Center/GoldValue") == "70000" && mScene.Text(Ui + "BuyPanel/Center/RmbValue") == "70");

            // 300 diamonds for 30 yuan: the platform is asked to pay and answers unpaid
            mScene.Run("tap \"" + Ui + "BuyPanel/ItemPanel1/Item2/Button\"");
            // The diamond row hands its platform item to the platform instead of messaging the
            // room. The price "3000" is the business price of 30 scaled by 100, and the diamond
            // count is 300 from item 5002.
            Assert.Equal("c30", com.minolor.game.tank3D.Platform.s_ItemID);
            Assert.Equal("3000", com.minolor.game.tank3D.Platform.s_Price);
            Assert.Equal("300", com.minolor.game.tank3D.Platform.s_DiamondsCount);
            // A pay result of 0 leaves the diamond balance where the last server update put it.
            Assert.Equal(0, com.minolor.game.tank3D.Platform.s_PayResult);
            Assert.Equal(70u, TankNetDataHolder.sGold);
        }

        [Fact]
        public void GiftPackShopListsATabsPacksShowsOnesContentsAndBuysIt()
        {
            mScene = InTheDepot("packs");
            Script(mScene, GiftScene);
            // New-style gift packs are described in one message and placed on tabs by page in
            // another. Pack 11 is on page 1 and pack 13 on page 3.
            mScene.Run("server depot TSM_GIFTPACKAGESHOP_INFO_NEW {\"GiftPackageList\":[{\"giftpackageID\":11,\"giftpackageName\":\"新手礼包\",\"giftpackagePrice\":60,\"CurrencyType\":2,\"BuyTime\":2,\"RefreshCycle\":2,\"ItemList1\":[{\"itemID\":1001,\"itemNum\":5}],\"ItemList2\":[{\"itemID\":3001,\"itemNum\":10}]},{\"giftpackageID\":13,\"giftpackageName\":\"银币礼包\",\"giftpackagePrice\":9000,\"CurrencyType\":1,\"BuyTime\":5,\"RefreshCycle\":1}]}",
                "server depot TSM_GIFTPACKAGESHOP_PAGE {\"PageList\":[{\"pageID\":1,\"items\":[11]},{\"pageID\":3,\"items\":[13]}]}");
            // The shop is opened only once the page list is in, because the tabs read it.
            mScene.WaitFor(() => ShopUIPanel.s_Page != null);
            mScene.Run("tap \"" + LiBao + "\"", "frames 2");
            Assert.Equal("新手礼包", mScene.Text(Ui + "ShopUI/m_ShopPanelObject/1000000/m_ItemName"));
            // The buy-limit label is built from purchases so far and BuyTime. RefreshCycle 2 gives
            // the per-week wording, and RefreshCycle 1 gives the per-day wording checked in the
            // offer test.
            Assert.Equal("每周限购0/2份", mScene.Text(Ui + "ShopUI/m_ShopPanelObject/1000000/m_BuyCount"));
            // The JinBi tab shows page 3's pack, 13.
            mScene.Run("tap \"" + Ui + "ShopUI/JinBiButtonObj\"", "frames 1");
            Assert.Equal("银币礼包", mScene.Text(Ui + "ShopUI/m_ShopPanelObject/1000000/m_ItemName"));

            // On the Huodong tab, tapping pack 11's row opens its contents panel.
            mScene.Run("tap \"" + Ui + "ShopUI/HuodongButtonObj\"", "frames 1", "tap \"" + Ui + "ShopUI/m_ShopPanelObject/1000000\"", "frames 1");
            // The contents panel lists ItemList1's items first with the chance wording, then
            // ItemList2's items with the guaranteed wording. So row 1000001 is item 3001.
            Assert.Equal("有几率获得", mScene.Text(Ui + "ShopUI/m_ShopLibaoPanelObject/1000000/Detail"));
            Assert.Equal("合金零件", mScene.Text(Ui + "ShopUI/m_ShopLibaoPanelObject/1000001/Name"));
            Assert.Equal("100%获得", mScene.Text(Ui + "ShopUI/m_ShopLibaoPanelObject/1000001/Detail"));
            mScene.Run("tap \"" + Ui + "ShopUI/m_BuyButton\"");
            // The buy sends only the pack's id; the price and currency stay on the client.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_GIFTPACKAGESHOP_BUY {\"giftpackageID\":11}"));
        }

        [Fact]
        public void SpecialOfferShopBuysAnOfferAndCountsThePurchase()
        {
            mScene = InTheDepot("offers");
            Script(mScene, GiftScene);
            // Offers come in the older info message, which fills s_ShopInfo instead of the
            // page-based holders.
            mScene.Run("server depot TSM_GIFTPACKAGESHOP_INFO {\"GiftPackageList\":[{\"giftpackageID\":21,\"giftpackageName\":\"特惠涂装\",\"giftpackagePrice\":100,\"CurrencyType\":2,\"BuyTime\":1,\"RefreshCycle\":1,\"giftpackageDescription\":\"限时特惠\"}]}");
            mScene.WaitFor(() => ShopUIPanel.s_ShopInfo != null);
            mScene.Run("tap \"" + LiBao + "\"", "frames 2", "tap \"" + Ui + "ShopUI/m_ShopPanelObject/1000000\"");
            // The offer's giftpackageDescription is shown in the shop's detail label.
            Assert.Equal("限时特惠", mScene.Text(Ui + "ShopUI/m_Details"));
            mScene.Run("tap \"" + Ui + "ShopUI/m_DetailBuyButton\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_GIFTPACKAGESHOP_BUY {\"giftpackageID\":21}"));
            // The refresh sets the bought count, so with BuyTime 1 and RefreshCycle 1 the row
            // reads one of one per day.
            mScene.Run("server depot TSM_GIFTPACKAGESHOP_REFRESH {\"giftpackageID\":21,\"BuyedTime\":1}");
            mScene.WaitFor(() => mScene.Text(Ui + "ShopUI/m_ShopPanelObject/1000000/m_BuyCount") == "每天限购1/1份");
        }

        [Fact]
        public void VipIsBoughtRefilledAndUpgradedAndItsLevelCardsBrowsed()
        {
            mScene = InTheDepot("vip", VipSummoner);
            Script(mScene, VipScene);
            // The prices: open 20 per day, refill 100, upgrade 300.
            mScene.Run("server depot TSM_VIP_PRICEINFO {\"openPrice\":20,\"supplementPrice\":100,\"levelUpPrice\":300}");
            mScene.WaitFor(() => TankNetDataHolder.mVipPriceMsg != null);
            mScene.Run("tap \"" + Ui + "MainUI/MainVIPBtn\"", "frames 2");
            string top = Ui + "VIPPanel/VIP_UI/2_Panel/1_Context/1_Top/";
            // The not-a-VIP title comes from the VIP level of 0 that Reset leaves.
            Assert.Equal("您未开通VIP", mScene.Text(top + "4_Vip_Title"));

            mScene.Run("tap \"" + top + "3_Be_Vip\"");
            // The opening prompt prices 7 days at 20 each, so 7 × 20 = 140. The bracketed hex
            // codes are label colours.
            Assert.Equal("[aeaeae]开通7天Vip所需钻石：[a0a483]140", mScene.Text(Ui + "VIPPanel/VIP_UI/YesNo/mLabel"));
            mScene.Run("tap \"" + Ui + "VIPPanel/VIP_UI/YesNo/Btn_Yes\"");
            // Operation 1 is sent for opening, 2 for refilling and 3 for upgrading.
            mScene.WaitFor(() => mScene.Received("depot", "TCM_VIP_OPERATION {\"operation\":1}"));
            mScene.Run("server depot TSM_VIP_INFO {\"viplv\":1,\"lefttime\":345600}");
            // lefttime is in seconds: 345600 / 86400 gives exactly 4 days, 0 hours and 0 minutes.
            mScene.WaitFor(() => mScene.Text(top + "4_Vip_Title") == "[f4b620]欢迎您！您的VIP1剩余时间[00ff00]4天0小时0分钟");

            mScene.Run("tap \"" + top + "4_Full_Vip\"", "frames 1");
            // The refill prompt quotes supplementPrice as it is.
            Assert.Equal("您确定花费100钻石补满当前VIP吗？", mScene.Text(Ui + "VIPPanel/UpGrade/2_Context/3_Tip"));
            mScene.Run("tap \"" + Ui + "VIPPanel/UpGrade/2_Context/4_FullVip\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_VIP_OPERATION {\"operation\":2}"));
            // The upgrade button opens the same dialog as the refill, and its BeVip button sends
            // the upgrade.
            mScene.Run("tap \"" + top + "4_UpGrade_Vip\"", "frames 1", "tap \"" + Ui + "VIPPanel/UpGrade/2_Context/3_BeVip\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_VIP_OPERATION {\"operation\":3}"));

            // the cards open on the player's level; two to the right, one back
            Transform cards = EngineHost.FindPath(Ui + "VIPPanel/VIP_UI/2_Panel/2_Panel/2_Panel").transform;
            mScene.Run("tap \"" + Ui + "VIPPanel/RightBtn\"", "tap \"" + Ui + "VIPPanel/RightBtn\"", "tap \"" + Ui + "VIPPanel/LeftBtn\"");
            // Two steps right and one left leave the cards one step right of the opening card.
            // Both the panel's x offset and the x of its clip range record where it now sits.
            Assert.Equal(-400f, cards.localPosition.x);
            Assert.Equal(600f, cards.GetComponent<UIPanel>().clipRange.x);
            mScene.Run("tap \"" + Ui + "VIPPanel/CloseBtn\"");
            // The close button hides the whole VIP panel, not just the card view.
            Assert.False(EngineHost.FindPath(Ui + "VIPPanel").activeSelf);
        }

        [Fact]
        public void TheMainScreenRefillsTheBattleSlotsOnceTheItemsArrive()
        {
            // No bag scene is added: the refill is done by the main screen alone when the pack
            // arrives.
            mScene = InTheDepot("refill");
            // auto-buy on, slot 0 remembers the repair kits
            PackageBuyPanel.s_autoBuy = true;
            // The slot keys are one-based: suffix "1" is slot position 0, and 1001 is the item it
            // remembers.
            PlayerPrefs.SetInt(GlobalConfig.Key_Auto_BuyItem + "1", 1001);
            mScene.Run("server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"a1\",\"StdItemId\":1001,\"Count\":5},{\"ItemID\":\"a2\",\"StdItemId\":1003,\"Count\":2}],\"UseItems\":[{\"ItemID\":\"a3\",\"StdItemId\":1001,\"Count\":1,\"Position\":0}]}");
            // slot 0 topped up to the kits' limit of 3; slot 1 takes the next item not in a slot
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ITEM_MOVE {\"FromPack\":0,\"FromPosition\":0,\"ItemID\":\"a1\",\"MoveCount\":2,\"ToPack\":1,\"ToPosition\":0}"));
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ITEM_MOVE {\"FromPack\":0,\"FromPosition\":0,\"ItemID\":\"a2\",\"MoveCount\":2,\"ToPack\":1,\"ToPosition\":1}"));
            // Filling the empty slot makes it remember its new item under suffix "2".
            Assert.Equal(1003, PlayerPrefs.GetInt(GlobalConfig.Key_Auto_BuyItem + "2"));
            mScene.Run("frames 5");
            // After five more frames there are still exactly two moves: the refill does not repeat
            // while it waits for the server's answer.
            Assert.Equal(2, mScene.Count("depot", "TCM_ITEM_MOVE"));
        }
    }
}
