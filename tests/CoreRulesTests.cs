/*
 * Tests that drive the game core through the engine host, stepping frames by hand and reading the
 * static holders. BootGame starts the example game, steps past the first scene and loads data from
 * disk, and the tests that use GameManager call it first. The tests check several things: which
 * messages go to a server, how the bus reaches screens and processers, and how the player data
 * behaves. TankNetDataHolder's fields are static and outlive a test, so each test assigns or
 * clears what it asserts on before reading it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PROTO_FRIEND;
using PROTO_TANK;
using TankUnity;
using TankUnity.Net;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the core's jobs rest on: which messages leave for a server, how the bus reaches
    /// the screens, the player data the screens ask for, and the countdowns.
    /// </summary>
    public class CoreRulesTests
    {
        /// <summary>
        /// Test double for both observer interfaces, so one class serves UIManager and
        /// CommandDispatcher. It records each command it is handed, and OnUpdate lets a test
        /// unregister observers or throw in the middle of a delivery.
        /// </summary>
        private class Screen : IUIUpdate, IMessageProcesser
        {
            public readonly List<int> Cmds = new List<int>();
            /// <summary>
            /// Runs after the command is recorded, so a double that throws or unregisters still
            /// logs the message that triggered it.
            /// </summary>
            public Action<MessageObject> OnUpdate;

            public void UpdateUI(MessageObject Msg)
            {
                Cmds.Add(Msg.mCmd);
                if (OnUpdate != null)
                {
                    OnUpdate(Msg);
                }
            }

            public void ReceiveMessage(MessageObject Msg)
            {
                UpdateUI(Msg);
            }
        }

        /// <summary>
        /// Steps frames with FrameMilliseconds at 0. The countdown test shows a one-second tick
        /// landing between frame 29 and frame 31, so two frames here cover only the scene load.
        /// </summary>
        private static void BootGame()
        {
            Example.Start start = new Example.Start(new StringWriter());
            start.Boot();
            EngineHost.FrameMilliseconds = 0;
            // the first scene's script has loaded the login scene
            EngineHost.Frames(2);
            // The manager is created before LoadDatasFromDisk, in the same order as before the
            // depot scene.
            GameManager.Instance();
            // as the loading screen does before the depot scene
            GameManager.LoadDatasFromDisk();
        }

        /// <summary>
        /// Every request DepotMessage sends to the room server is a pair the client's protocol
        /// table registers; the local types sit above every server family.
        /// </summary>
        [Fact]
        public void MessageIdsMatchTheProtocolTableAndStayApartFromTheLocalTypes()
        {
            // Checking the connection manager first makes a missing one fail here rather than
            // inside GetSendPack.
            Assert.NotNull(TankNetConnectManager.INSTANCE);
            // Each row is a message type and a command. The third row uses type 40 only while
            // SEND_TO_SERVER_ZHAOMU is 3; if that constant changes, it asks for type -1.
            int[,] pairs =
            {
                { MessageConst.SEND_INFO_PANEL, MessageConst.SEND_TO_SERVER_GET_NAME_CHANGE },
                { MessageConst.SEND_ROOM_LOADING_PLAYER_INFO_PANEL, MessageConst.SEND_TO_SERVER_PLAYER_CLIENT_READY },
                { MessageConst.SEND_TO_SERVER_ZHAOMU == 3 ? 40 : -1, MessageConst.SEND_TO_SERVER_ZHAOMU },
                { MessageConst.SEND_ROOM_EVERYDAY, MessageConst.SEND_TO_SERVER_EVERYDAY_SHARE },
                { MessageConst.SEND_ROOM_CHANNEL_UC, 0 },
                { MessageConst.SEND_ROOM_LEAGUE_INFO, MessageConst.SEND_TO_SERVER_GET_RANKING_STAGE_INFO },
                { MessageConst.SEND_ROOM_LEAGUE_INFO, MessageConst.SEND_TO_SERVER_RANKING_GIFT_CAN_GET },
                { MessageConst.SEND_ROOM_LEAGUE_INFO, MessageConst.SEND_TO_SERVER_TEAM_RANKING_RECOVER_SELF },
            };
            // GetLength(0) is the row count, eight here.
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                // a request without a body is its head alone
                Assert.NotNull(TankNetProtocolSender.INSTANCE.GetSendPack(pairs[i, 0], pairs[i, 1], null));
            }
            // Requests that carry a body must also build a pack: one with a name and one with a
            // tank id.
            PROTO_SUMMONER.TCM_ROOM_SET_NAME name = new PROTO_SUMMONER.TCM_ROOM_SET_NAME();
            name.Name = "Tom";
            Assert.NotNull(TankNetProtocolSender.INSTANCE.GetSendPack(MessageConst.SEND_INFO_PANEL, MessageConst.SEND_TO_SERVER_SET_NAME, name));
            PROTO_TANK.TCM_TANK_SELECT select = new PROTO_TANK.TCM_TANK_SELECT();
            select.id = "t1";
            Assert.NotNull(TankNetProtocolSender.INSTANCE.GetSendPack(MessageConst.SEND_ROOM_RESEARCH_INFO, MessageConst.SEND_TO_SERVER_RESEARCH_SELETE_TANK, select));

            // These asserts fix the split: the listed local types sit at or above
            // COMMAND_TYPE_LOCAL, and the server types sit below it.
            int local = (int)Command.COMMAND_TYPE_DEFINE.COMMAND_TYPE_LOCAL;
            Assert.True(MessageConst.GAME_DATA_UPDATE >= local && MessageConst.LOGIN_PANEL >= local);
            Assert.True(MessageType.RESPONSE_LOGIN >= local && (int)eClient2UIMainMsg.eClient2UIMainCanSendMsgId >= local);
            Assert.True(MessageType.TYPE_MEMBER < local && MessageType.REQUEST_DEPOT < local);
        }

        [Fact]
        public void AServerTypeLeavesForTheServerAndNeverReachesTheScreens()
        {
            BootGame();
            Screen screen = new Screen();
            GameManager.RegisterUIUpdateObserver(screen);
            // SEND_INFO_PANEL is the request type from the first row of the table above.
            GameManager.SendMessage(SendType.Send_Depot, new MessageObject(MessageConst.SEND_INFO_PANEL, MessageConst.SEND_TO_SERVER_GET_NAME_CHANGE, null));
            // Two frames give the bus time to deliver. The screen must still have recorded
            // nothing.
            EngineHost.Frames(2);
            Assert.Empty(screen.Cmds);
        }

        /// <summary>
        /// A screen that closes itself or another while handling a message, or that fails, leaves
        /// the others their message; a screen that left is not called again.
        /// </summary>
        [Fact]
        public void ScreensMayComeAndGoWhileAMessageIsHandedOut()
        {
            // Built directly with no boot, so delivery is tested without the engine.
            UIManager manager = new UIManager();
            Screen first = new Screen();
            Screen second = new Screen();
            Screen third = new Screen();
            // first removes second while the first message is being delivered. second must then
            // get neither that message nor the next one.
            first.OnUpdate = m => manager.UnRegisterUIUpdateObserver(second);
            third.OnUpdate = m => { throw new InvalidOperationException("broken screen"); };
            manager.RegisterUIUpdateObserver(first);
            manager.RegisterUIUpdateObserver(second);
            // second is registered twice. It still ends with no commands, so neither entry is
            // called after the single unregister.
            manager.RegisterUIUpdateObserver(second);
            // third throws on every message. late, registered after it, still gets both, so the
            // exception neither stops delivery nor escapes ReceiveMessage.
            manager.RegisterUIUpdateObserver(third);
            Screen late = new Screen();
            manager.RegisterUIUpdateObserver(late);

            // The second argument is mCmd, the value that Screen records.
            manager.ReceiveMessage(new MessageObject(1002, 16, null));
            manager.ReceiveMessage(new MessageObject(1002, 17, null));

            Assert.Equal(new[] { 16, 17 }, first.Cmds);
            Assert.Empty(second.Cmds);
            Assert.Equal(new[] { 16, 17 }, late.Cmds);

            // the processers likewise: one that leaves while handling a message leaves the next
            // its message, and one it removes is not called
            CommandDispatcher dispatcher = new CommandDispatcher();
            Screen leaving = new Screen();
            Screen next = new Screen();
            Screen removed = new Screen();
            // leaving removes itself and removed during delivery. next, registered between them,
            // must still get the message.
            leaving.OnUpdate = m => { dispatcher.UnRegisterMessageObserver(leaving); dispatcher.UnRegisterMessageObserver(removed); };
            dispatcher.RegisterMessageObserver(leaving);
            dispatcher.RegisterMessageObserver(next);
            dispatcher.RegisterMessageObserver(removed);
            dispatcher.ReceiveMessage(new MessageObject(1002, 16, null));
            Assert.Equal(new[] { 16 }, next.Cmds);
            Assert.Empty(removed.Cmds);
        }

        [Fact]
        public void TheCurrentTankFollowsTheSelectedTanks()
        {
            BootGame();
            // The two lists hold the same ids in opposite order, which separates an index into the
            // selection from an index into sTanks.
            TankNetDataHolder.sTanks = new List<TCltTankInfo> { new TCltTankInfo { Id = "a", StdID = 1 }, new TCltTankInfo { Id = "b", StdID = 2 } };
            TankNetDataHolder.sSelTanks = new List<TCltTankSelInfo> { new TCltTankSelInfo { Id = "b" }, new TCltTankSelInfo { Id = "a" } };

            // Index 1 of the selection is "a", and its info is found in sTanks by Id.
            Assert.True(TankNetDataHolder.SetCurTankIndex(1));
            Assert.Equal("a", TankNetDataHolder.GetCurTankInfo().Id);
            // With two selected tanks, 2 and -1 are refused and the index stays at 1.
            Assert.False(TankNetDataHolder.SetCurTankIndex(2));
            Assert.False(TankNetDataHolder.SetCurTankIndex(-1));
            Assert.Equal(1, TankNetDataHolder.GetCurTankIndex());

            // the tank last taken into battle is found again; one that is gone gives the first
            GlobalConfig.SetConfig(GlobalConfig.Key_EnterArenaTank_ID, "a");
            // "a" is at position 1 in the selection but at position 0 in sTanks. The expected 1
            // shows the result counts in the selection.
            Assert.Equal(1, TankNetDataHolder.CheckEntryArenaTankID());
            GlobalConfig.SetConfig(GlobalConfig.Key_EnterArenaTank_ID, "sold");
            Assert.Equal(0, TankNetDataHolder.CheckEntryArenaTankID());
        }

        [Fact]
        public void FriendsAndQuickChats()
        {
            // Ids with no entry give relation 1; the others give their eType. Only "f" is
            // invitable: "o" is offline, and "t" differs from "f" by eType 3 and bteam.
            TankNetDataHolder.sFriendsList = new List<TCltFriendInfo>
            {
                new TCltFriendInfo { szID = "f", eType = 2, bOnline = true },
                new TCltFriendInfo { szID = "t", eType = 3, bOnline = true, bteam = true },
                new TCltFriendInfo { szID = "o", eType = 2, bOnline = false },
            };
            Assert.Equal(1u, TankNetDataHolder.GetSocialRelationType("stranger"));
            Assert.Equal(2u, TankNetDataHolder.GetSocialRelationType("f"));
            Assert.Equal(3u, TankNetDataHolder.GetSocialRelationType("t"));
            List<TCltFriendInfo> invitable = TankNetDataHolder.GetSocialOnlineTeamList();
            Assert.Single(invitable);
            Assert.Equal("f", invitable[0].szID);

            // The list is static, so it is cleared before counting. Adding the same chat twice
            // leaves one entry, and deletion is by the second argument.
            TankNetDataHolder.sFriendKuaiJieList.Clear();
            TankNetDataHolder.AddSocialKuaiJieChat("战队", "999");
            TankNetDataHolder.AddSocialKuaiJieChat("战队", "999");
            Assert.Single(TankNetDataHolder.sFriendKuaiJieList);
            TankNetDataHolder.DeleteSocialKuaiJieChat("999");
            Assert.False(TankNetDataHolder.CheckHaveKuaiJieChat("999"));

            // The test expects 2 for string.Empty and 1 for "f", where one of the two copied
            // messages has szID "f".
            TankNetDataHolder.sFriendCopyChatMsgList = new List<TSM_FRIEND_CHAT> { new TSM_FRIEND_CHAT { szID = "f" }, new TSM_FRIEND_CHAT { szID = "g" } };
            Assert.Equal(2, TankNetDataHolder.SetSocialChatMsgCorner(string.Empty));
            Assert.Equal(1, TankNetDataHolder.SetSocialChatMsgCorner("f"));
        }

        /// <summary>The server's countdowns tick by whole seconds; the oil one starts over each period.</summary>
        [Fact]
        public void CountdownsTickBySeconds()
        {
            // Only the engine is booted, and the TimeManager component on a new object drives the
            // ticks.
            EngineHost.Boot();
            EngineHost.FrameMilliseconds = 0;
            new GameObject("clock").AddComponent<TimeManager>();
            TankNetDataHolder.sOilRemain = 2;
            TankNetDataHolder.sOilPeriod = 5;
            TankNetDataHolder.sVipLeftTime = 1;
            TankNetDataHolder.sZhaomuNormalTime = 0;
            // Trace: oil is still 2 after 29 frames and 1 after 31, while VIP goes from 1 to 0.
            // After 61 frames oil has reached 0 and restarted at the period of 5. VIP and Zhaomu
            // stay at 0 rather than going below it.
            EngineHost.Frames(29);
            Assert.Equal(2, TankNetDataHolder.sOilRemain);
            EngineHost.Frames(2);
            Assert.Equal(1, TankNetDataHolder.sOilRemain);
            Assert.Equal(0u, TankNetDataHolder.sVipLeftTime);
            EngineHost.Frames(30);
            Assert.Equal(5, TankNetDataHolder.sOilRemain);
            Assert.Equal(0u, TankNetDataHolder.sVipLeftTime);
            Assert.Equal(0, TankNetDataHolder.sZhaomuNormalTime);
        }

        /// <summary>The room server's items land in the pack they name; a selection shorter than the current index starts over.</summary>
        [Fact]
        public void RoomDataLandsInTheHolder()
        {
            BootGame();
            // Built directly and fed messages as type and command pairs: 39 for items, 35 for
            // tanks, 49 for fuel.
            DepotManager depot = new DepotManager();
            PROTO_ITEM_PACK.TSM_ITEM_PACK pack = new PROTO_ITEM_PACK.TSM_ITEM_PACK();
            pack.Items.Add(new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "i1", StdItemId = 5, Count = 2 });
            pack.Items.Add(new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "i2", StdItemId = 5, Count = 3 });
            // Two items with StdItemId 5 and counts 2 and 3 give a total of 5.
            depot.ReceiveMessage(new MessageObject(39, 0, pack));
            Assert.Equal(5, TankNetDataHolder.HasItemNum(5));

            PROTO_ITEM_PACK.TSM_ITEM_ADD add = new PROTO_ITEM_PACK.TSM_ITEM_ADD { Pack = DepotManager.PACK_USE, Item = new PROTO_ITEM_PACK.TCltItemInfo { ItemID = "u1", StdItemId = 9, Count = 1 } };
            depot.ReceiveMessage(new MessageObject(39, 2, add));
            // The add goes to the use pack, and deleting i1 removes count 2 from the total,
            // leaving 3.
            depot.ReceiveMessage(new MessageObject(39, 3, new PROTO_ITEM_PACK.TSM_ITEM_DEL { Pack = DepotManager.PACK_DEPOT, ItemID = "i1" }));
            Assert.Equal(new[] { "u1" }, TankNetDataHolder.sUseItems.ConvertAll(i => i.ItemID));
            Assert.Equal(3, TankNetDataHolder.HasItemNum(5));

            // The index is set past the single tank the new selection holds, so the selection
            // resets it to 0.
            TankNetDataHolder.sCurTankIndex = 2;
            TSM_TANK_SELECT select = new TSM_TANK_SELECT();
            select.SelTanks.Add(new TCltTankSelInfo { Id = "a" });
            depot.ReceiveMessage(new MessageObject(35, 3, select));
            Assert.Equal(0, TankNetDataHolder.GetCurTankIndex());

            // The fuel countdown message sets remain and period directly.
            depot.ReceiveMessage(new MessageObject(49, 1, new PROTO_FUELSHOP.TSM_FUELSHOP_COUNTDOWN { remain = 40, period = 300 }));
            Assert.Equal(40, TankNetDataHolder.sOilRemain);
            Assert.Equal(300, TankNetDataHolder.sOilPeriod);
        }

        [Fact]
        public void ASceneChangeGoesThroughTheLoadingScene()
        {
            BootGame();
            // An area scene change loads LOADING_SCENE within one frame. It keeps the target in
            // sSceneToLoad and sets s_LoadAreaScene.
            SceneManager.SendAreaChangeSceneMessage("scene052");
            EngineHost.Frames(1);
            Assert.Equal(SceneManager.LOADING_SCENE, Application.loadedLevelName);
            Assert.Equal("scene052", SceneManager.sSceneToLoad);
            Assert.True(SceneManager.s_LoadAreaScene);
            // A plain scene change clears the area flag at once, without stepping a frame.
            SceneManager.SendChangeSceneMessage("DepotScene");
            Assert.False(SceneManager.s_LoadAreaScene);
        }
    }
}
