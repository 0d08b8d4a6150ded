using System;
using System.Collections.Generic;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the bag, shop and VIP jobs rest on: how the lists take item changes, when the
    /// full lists are built, where a buy goes, the counts' bounds, what auto-buy picks, and what an
    /// old room server, a sold-out offer or a full VIP leaves out.
    /// </summary>
    public class ShopRulesTests : IDisposable
    {
        private const string Ui = ShopTests.Ui;
        private LoginScene mScene;

        public void Dispose()
        {
            if (mScene != null)
            {
                mScene.Dispose();
            }
            ShopTests.Reset();
        }

        private class Screen : IUIUpdate
        {
            public readonly List<int> Cmds = new List<int>();

            public void UpdateUI(MessageObject Msg)
            {
                Cmds.Add(Msg.mCmd);
            }
        }

        private static void BootGame()
        {
            Example.Start start = new Example.Start(new System.IO.StringWriter());
            start.Boot();
            EngineHost.FrameMilliseconds = 0;
            EngineHost.Frames(2);
            GameManager.Instance();
            GameManager.LoadDatasFromDisk();
            ShopTests.Reset();
        }

        private static ItemData Item(string id, uint resId, uint count, uint position = 0)
        {
            ItemData data = new ItemData();
            data.itemID = id;
            data.resID = resId;
            data.nCount = count;
            data.position = position;
            data.icon = resId.ToString();
            return data;
        }

        private static PackageContainer List(ItemType type)
        {
            GameObject go = new GameObject(type.ToString());
            PackageContainer list = go.AddComponent<PackageContainer>();
            list.m_Type = type;
            return list;
        }

        private static string Shown(PackageContainer list)
        {
            List<string> items = new List<string>();
            foreach (PackageItem item in list.GetComponentsInChildren<PackageItem>())
            {
                items.Add(item.GetData().position + ":" + item.GetData().itemID + "x" + item.GetData().nCount);
            }
            return string.Join(" ", items);
        }

        /// <summary>
        /// An item the list holds is replaced in place; count 0 (DepotMessage's Remove) takes it
        /// out of the bag but leaves a battle slot in its place, empty; shop items have no count.
        /// </summary>
        [Fact]
        public void ListsReplaceAndClearTheItemTheyHold()
        {
            BootGame();
            PackageContainer bag = List(ItemType.Package);
            bag.Refresh(new[] { Item("a", 1001, 5), Item("b", 1003, 8) });
            bag.Add(new[] { Item("a", 1001, 2), Item("c", 1002, 1) });
            bag.Add(new[] { Item("b", 0, 0), Item("x", 0, 0) });
            Assert.Equal("0:ax2 0:cx1", Shown(bag));

            PackageContainer slots = List(ItemType.Use);
            slots.Add(new[] { Item("", 0, 0, 0), Item("u", 1002, 2, 1), Item("", 0, 0, 2) });
            // a full rebuild of the slots and a filled slot replace by position
            slots.Add(new[] { Item("v", 1001, 3, 0), Item("u", 1002, 2, 1), Item("", 0, 0, 2) });
            slots.Add(new[] { Item("u", 0, 0) });
            Assert.Equal("0:vx3 1:x0 2:x0", Shown(slots));

            PackageContainer shop = List(ItemType.Shop);
            shop.Refresh(new[] { Item("1", 1001, 0), Item("2", 1003, 0) });
            Assert.Equal("0:1x0 0:2x0", Shown(shop));
        }

        /// <summary>
        /// Whole lists (the pack, the shop) only mark the screens: built before the bag opens they
        /// would be lost. A single change reaches an open list at once and marks the next opening.
        /// </summary>
        [Fact]
        public void WholeListsWaitForTheScreenAndChangesReachItAtOnce()
        {
            BootGame();
            Screen screen = new Screen();
            GameManager.RegisterUIUpdateObserver(screen);
            DepotManager depot = new DepotManager();
            OnPackageDataUpdate.s_PackageItemNeddUpdate = false;
            PROTO_ITEM_PACK.TSM_ITEM_PACK pack = new PROTO_ITEM_PACK.TSM_ITEM_PACK();
            pack.Items.Add(new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "i1", StdItemId = 1001, Count = 2 });
            depot.ReceiveMessage(new MessageObject(39, 0, pack));
            PROTO_ROOM_SHOP.TSM_ROOM_SHOP_INIT shop = new PROTO_ROOM_SHOP.TSM_ROOM_SHOP_INIT();
            shop.Items.Add(new PROTO_ITEM_PACK.TCltShopItem { Index = 1, StdItemId = 1001, BuyPrice = 300 });
            depot.ReceiveMessage(new MessageObject(36, 0, shop));
            Assert.Empty(screen.Cmds);
            Assert.True(OnPackageDataUpdate.s_PackageItemNeddUpdate && OnPackageDataUpdate.s_ShopItemNeedUpdate && OnDepotDataUpdate.s_DepotItemNeddUpdate);

            DepotMessage.UIPackageDataInit();
            DepotMessage.UIShopItemInit();
            Assert.Equal(new[] { MessageConst.ROOM_INIT_PACKAGE_DATA, MessageConst.ROOM_INIT_SHOP_DATA }, screen.Cmds);

            screen.Cmds.Clear();
            depot.ReceiveMessage(new MessageObject(39, 3, new PROTO_ITEM_PACK.TSM_ITEM_DEL { Pack = DepotManager.PACK_USE, ItemID = "u9" }));
            depot.ReceiveMessage(new MessageObject(39, 2, new PROTO_ITEM_PACK.TSM_ITEM_ADD { Pack = DepotManager.PACK_DEPOT, Item = new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "i2", StdItemId = 1003, Count = 1 } }));
            Assert.Equal(new[] { MessageConst.ROOM_USE_ITEM_ADD, MessageConst.ROOM_PACKAGE_ADD, MessageConst.ROOM_DEPOT_ADD }, screen.Cmds);
            Assert.True(OnPackageDataUpdate.s_PackageItemNeddUpdate);
        }

        /// <summary>
        /// A shop item dropped on a battle slot is bought into that slot (pack 1); an empty slot is
        /// not dragged; a slot's item dropped on the shop is sold from the slots (s_SailID 1).
        /// </summary>
        [Fact]
        public void DragsBetweenTheListsBuySellOrDoNothing()
        {
            mScene = ShopTests.InTheDepot("drags");
            ShopTests.Script(mScene, ShopTests.BagScene);
            mScene.Run("server depot TSM_ROOM_SHOP_INIT {\"Items\":[{\"Index\":4,\"StdItemId\":1002,\"BuyPrice\":200}]}",
                "server depot TSM_ITEM_PACK {\"UseItems\":[{\"ItemID\":\"u1\",\"StdItemId\":1001,\"Count\":2,\"Position\":3}]}");
            mScene.WaitFor(() => TankNetDataHolder.sShopItems.Count == 1 && TankNetDataHolder.sUseItems.Count == 1);
            mScene.Run("tap \"" + ShopTests.Slots + "Image Button\"", "frames 2",
                "drag \"" + Ui + "PackagePanel/TopRight/ShopContainer/1000/Button\" \"" + Ui + "PackagePanel/Center/UseContainer/Grid/1002/Button\"",
                "tap \"" + Ui + "PackagePanel/BuyPanel/Buy\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_SHOP_BUY {\"BuyCount\":1,\"BuyPrice\":200,\"Index\":4,\"Pack\":1,\"Position\":2,\"StdItemId\":1002}"));

            mScene.Run("drag \"" + Ui + "PackagePanel/Center/UseContainer/Grid/1000/Button\" \"" + Ui + "PackagePanel/Center/PackageContainer\"", "frames 3");
            Assert.Equal(0, mScene.Count("depot", "TCM_ITEM_MOVE"));

            mScene.Run("drag \"" + Ui + "PackagePanel/Center/UseContainer/Grid/1003/Button\" \"" + Ui + "PackagePanel/TopRight/ShopContainer\"", "tap \"" + Ui + "PackagePanel/SailPanel/Sail\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_ROOM_SHOP_SELL {\"ItemID\":\"u1\",\"Pack\":1,\"SellCount\":2}"));
        }

        /// <summary>A buy counts from 1 up to what a battle carries; a sale from the whole stack down to 1.</summary>
        [Fact]
        public void BuyAndSellCountsStayWithinTheirBounds()
        {
            BootGame();
            PackageBuyPanel buy = new GameObject("BuyPanel").AddComponent<PackageBuyPanel>();
            ShopItemData kits = new ShopItemData();
            kits.itemID = "1";
            kits.price = 300;
            kits.maxCarryCount = 3;
            buy.Init(kits);
            for (int i = 0; i < 5; i++)
            {
                buy.ReCount(SaiLButtonType.ADD);
            }
            Assert.Equal(3u, buy.GetBuyCount());
            for (int i = 0; i < 5; i++)
            {
                buy.ReCount(SaiLButtonType.REMOVE);
            }
            Assert.Equal(1u, buy.GetBuyCount());

            GameObject sell = new GameObject("SailPanel");
            PackageSailPanel panel = sell.AddComponent<PackageSailPanel>();
            panel.m_Price = sell.AddComponent<UILabel>();
            panel.m_AllPrice = new GameObject("All").AddComponent<UILabel>();
            panel.m_Count = new GameObject("Count").AddComponent<UILabel>();
            panel.m_InputCount = new GameObject("Input").AddComponent<UILabel>();
            panel.m_Detail = new GameObject("Detail").AddComponent<UILabel>();
            panel.m_IName = new GameObject("Name").AddComponent<UILabel>();
            panel.m_Icon = new GameObject("Icon").AddComponent<UISprite>();
            panel.m_IconBG = new GameObject("Bg").AddComponent<UISprite>();
            ItemData shells = Item("s", 1003, 4);
            shells.sailPrice = 200;
            panel.Init(shells);
            panel.ReCount(SaiLButtonType.ADD);
            Assert.Equal(4u, panel.GetSailCount());
            for (int i = 0; i < 5; i++)
            {
                panel.ReCount(SaiLButtonType.REMOVE);
            }
            Assert.Equal(1u, panel.GetSailCount());
            Assert.Equal("200", panel.m_AllPrice.text);
        }

        /// <summary>
        /// Auto-buy offers each item once, none already in a slot; a task item or one the table
        /// lacks carries nothing.
        /// </summary>
        [Fact]
        public void AutoBuyPicksItemsNotInASlotAndCarriesNoTaskItems()
        {
            BootGame();
            TankNetDataHolder.sItems = new List<PROTO_ITEM_PACK.TCltItemInfo>
            {
                new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "a", StdItemId = 1001 },
                new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "b", StdItemId = 1002 },
                new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "c", StdItemId = 1003 },
            };
            TankNetDataHolder.sUseItems = new List<PROTO_ITEM_PACK.TCltItemInfo> { new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "u", StdItemId = 1002 } };
            DepotMessage.s_UsedList.Clear();
            Assert.Equal(1001u, DepotMessage.GetUnUsedItem());
            Assert.Equal(1003u, DepotMessage.GetUnUsedItem());
            Assert.Equal(0u, DepotMessage.GetUnUsedItem());

            Assert.Equal(5, DepotMessage.GetMaxCarray("1003"));
            Assert.Equal(0, DepotMessage.GetMaxCarray("9999"));
            string[] task = (string[])((string[])DataManager.s_ItemData["1001"]).Clone();
            task[4] = ((int)ItemType.Task).ToString();
            DataManager.s_ItemData["77"] = task;
            Assert.Equal(0, DepotMessage.GetMaxCarray("77"));
            DataManager.s_ItemData.Remove("77");
        }

        /// <summary>On an old room server (v1.0.1, v1.0.3) the gift-pack shop does not open and the buy panel lists no recharge.</summary>
        [Fact]
        public void AnOldRoomServerHasNoGiftShopAndNoRecharge()
        {
            mScene = ShopTests.InTheDepot("old");
            ShopTests.Script(mScene, ShopTests.GiftScene);
            ShopTests.Script(mScene, ShopTests.BuyScene.Substring(ShopTests.BuyScene.IndexOf('\n') + 1));
            mScene.Run("server depot TSM_ROOM_SERVERID {\"version\":\"v1.0.3\"}");
            mScene.WaitFor(() => GlobalNetDataHolder.IsRoomOldVersion());
            mScene.Run("tap \"" + ShopTests.LiBao + "\"", "frames 1");
            Assert.False(EngineHost.FindPath(Ui + "ShopUI/m_ShopObject").activeSelf);

            mScene.Run("tap \"" + Ui + "MainUI/MainUIPanel/TopRightAnchor/RightOffset/Gold\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_BUSINESS"));
            mScene.Run("server depot TSM_BUSINESS {\"vecitem\":[{\"consumecodeid\":\"c6\",\"cumtor\":\"5001\",\"price\":\"6\"}]}");
            mScene.WaitFor(() => BuyPanelController.mDataRmb != null);
            mScene.Run("frames 2");
            Assert.Null(EngineHost.FindPath(Ui + "BuyPanel/ItemPanel1/Item0"));
        }

        /// <summary>A sold-out offer's detail has no buy button; with pages, a pack id no page lists is left out, the first pack is not.</summary>
        [Fact]
        public void SoldOutOffersHaveNoBuyButtonAndTabsListOnlyTheirPacks()
        {
            mScene = ShopTests.InTheDepot("soldout");
            ShopTests.Script(mScene, ShopTests.GiftScene);
            mScene.Run("server depot TSM_GIFTPACKAGESHOP_INFO {\"GiftPackageList\":[{\"giftpackageID\":22,\"giftpackageName\":\"特惠补给箱\",\"BuyTime\":3,\"BuyedTime\":3}]}");
            mScene.WaitFor(() => ShopUIPanel.s_ShopInfo != null);
            mScene.Run("tap \"" + ShopTests.LiBao + "\"", "frames 2", "tap \"" + Ui + "ShopUI/m_ShopPanelObject/1000000\"");
            Assert.True(EngineHost.FindPath(Ui + "ShopUI/m_DetailPanel").activeSelf);
            Assert.False(EngineHost.FindPath(Ui + "ShopUI/m_DetailBuyButton").activeSelf);

            ShopUIPanel.s_ShopInfo = null;
            mScene.Run("server depot TSM_GIFTPACKAGESHOP_PAGE {\"PageList\":[{\"pageID\":2,\"items\":[31,99,30]}]}",
                "server depot TSM_GIFTPACKAGESHOP_INFO_NEW {\"GiftPackageList\":[{\"giftpackageID\":30,\"giftpackageName\":\"A\"},{\"giftpackageID\":31,\"giftpackageName\":\"B\"}]}");
            mScene.WaitFor(() => ShopUIPanel.s_ShopInfoNew != null && ShopUIPanel.s_Page != null);
            mScene.Run("tap \"" + Ui + "ShopUI/ZuanShiButtonObj\"", "frames 1");
            Assert.Equal("B", mScene.Text(Ui + "ShopUI/m_ShopPanelObject/1000000/m_ItemName"));
            Assert.Equal("A", mScene.Text(Ui + "ShopUI/m_ShopPanelObject/1000002/m_ItemName"));
            Assert.Null(EngineHost.FindPath(Ui + "ShopUI/m_ShopPanelObject/1000001"));
        }

        /// <summary>
        /// A full week of VIP cannot be refilled, VIP5 cannot be upgraded; the level cards stop at
        /// the first and the last.
        /// </summary>
        [Fact]
        public void FullVipHasNoRefillTopVipNoUpgradeAndTheCardsStopAtTheEnds()
        {
            mScene = ShopTests.InTheDepot("vip5", ShopTests.VipSummoner);
            ShopTests.Script(mScene, ShopTests.VipScene);
            mScene.Run("server depot TSM_VIP_INFO {\"viplv\":5,\"lefttime\":604800}");
            mScene.WaitFor(() => TankNetDataHolder.sVipLv == 5);
            mScene.Run("tap \"" + Ui + "MainUI/MainVIPBtn\"", "frames 2");
            string top = Ui + "VIPPanel/VIP_UI/2_Panel/1_Context/1_Top/";
            Assert.True(EngineHost.FindPath(top + "4_Full_Vip/Gray").activeSelf);
            Assert.False(EngineHost.FindPath(top + "4_Full_Vip").GetComponent<BoxCollider>().enabled);
            Assert.True(EngineHost.FindPath(top + "4_UpGrade_Vip/Gray").activeSelf);
            Assert.False(EngineHost.FindPath(top + "4_UpGrade_Vip").GetComponent<BoxCollider>().enabled);

            Transform cards = EngineHost.FindPath(Ui + "VIPPanel/VIP_UI/2_Panel/2_Panel/2_Panel").transform;
            Assert.Equal(-1600f, cards.localPosition.x);
            mScene.Run("tap \"" + Ui + "VIPPanel/RightBtn\"");
            Assert.Equal(-1600f, cards.localPosition.x);
            for (int i = 0; i < 6; i++)
            {
                mScene.Run("tap \"" + Ui + "VIPPanel/LeftBtn\"");
            }
            Assert.Equal(0f, cards.localPosition.x);
            Assert.Equal(200f, cards.GetComponent<UIPanel>().clipRange.x);
        }

        /// <summary>
        /// With the older offer list and the new packs with their tabs both sent, a tab's row opens the
        /// offer detail; its buy sends the pack the row shows, not the older list's pack at that index.
        /// </summary>
        [Fact]
        public void TheDetailBuysTheTabRowsPackWhenBothShopListsCame()
        {
            mScene = ShopTests.InTheDepot("both");
            ShopTests.Script(mScene, ShopTests.GiftScene);
            mScene.Run("server depot TSM_GIFTPACKAGESHOP_INFO {\"GiftPackageList\":[{\"giftpackageID\":21,\"BuyTime\":1},{\"giftpackageID\":22,\"BuyTime\":1}]}",
                "server depot TSM_GIFTPACKAGESHOP_INFO_NEW {\"GiftPackageList\":[{\"giftpackageID\":11,\"BuyTime\":2},{\"giftpackageID\":13,\"giftpackageName\":\"银币礼包\",\"BuyTime\":5}]}",
                "server depot TSM_GIFTPACKAGESHOP_PAGE {\"PageList\":[{\"pageID\":1,\"items\":[11]},{\"pageID\":3,\"items\":[13]}]}");
            mScene.WaitFor(() => ShopUIPanel.s_ShopInfo != null && ShopUIPanel.s_ShopInfoNew != null && ShopUIPanel.s_Page != null);
            mScene.Run("tap \"" + ShopTests.LiBao + "\"", "frames 2", "tap \"" + Ui + "ShopUI/JinBiButtonObj\"", "frames 1",
                "tap \"" + Ui + "ShopUI/m_ShopPanelObject/1000000\"");
            Assert.Equal("银币礼包", mScene.Text(Ui + "ShopUI/m_DetailName"));
            mScene.Run("tap \"" + Ui + "ShopUI/m_DetailBuyButton\"");
            mScene.WaitFor(() => mScene.Received("depot", "TCM_GIFTPACKAGESHOP_BUY {\"giftpackageID\":13}"));
        }
    }
}
