using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GameServer;
using TankUnity;
using TankUnity.Net;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The links' jobs, through the game's own sockets, framing and model to the server stand-in
    /// on loopback, set up the way GameManager.SetUpConnection and SendMessage call
    /// TankNetConnectManager.
    /// </summary>
    public class NetTests : IDisposable
    {
        private readonly ServerStandIn mServer = new ServerStandIn(0, 0, 0);
        private readonly GameObject mHost;
        private readonly List<MessageObject> mReceived = new List<MessageObject>();
        private TankNetConnectBehaviourBase mConnector;
        private int mConnected;
        private int mFailed;

        public NetTests()
        {
            EngineHost.Boot();
            EngineHost.FrameMilliseconds = 5;
            mServer.Start();
            // after TankNetConnectManager's static constructor, which sets it to 7500
            Assert.NotNull(TankNetConnectManager.INSTANCE);
            // A 50 ms keepalive lets the heartbeat test see two beats long before the five-second
            // frame timeout.
            TankNetSocket.SEND_KEEPALIVE_INTERVAL = 50;
            mHost = new GameObject("_GameManager_");
        }

        public void Dispose()
        {
            TankNetConnectManager.INSTANCE.Disconnect("Send_Login");
            TankNetConnectManager.INSTANCE.Disconnect("Send_Arena");
            mServer.Dispose();
        }

        /// <summary>As GameManager.SetUpConnection: a failed or lost link is closed and set up again.</summary>
        private void SetUpConnection(string key, string link)
        {
            mConnector = mHost.AddComponent<TankNetConnectBehaviour>();
            mConnector.Initialize();
            TankNetConnectManager.INSTANCE.Add(key, mConnector);
            TankNetConnectManager.INSTANCE.RegisterReceiver(key, OnReceiveRemoteMessage);
            TankNetConnectManager.INSTANCE.Setup(key, ServerStandIn.IP, mServer.Port(link));
            // The failure handler first closes the current connector, since CloseConnection reads
            // mConnector, and only then sets up a replacement. Setting up first would make it
            // destroy the new connector instead. Each retry hooks the same handler again.
            mConnector.ConnectFailedEvent += () =>
            {
                mFailed++;
                CloseConnection(key);
                SetUpConnection(key, link);
            };
            mConnector.ConnectSuccessEvent += () => mConnected++;
            TankNetConnectManager.INSTANCE.Connect(key);
        }

        private void CloseConnection(string key)
        {
            TankNetConnectManager.INSTANCE.UnregisterReceiver(key, OnReceiveRemoteMessage);
            TankNetConnectManager.INSTANCE.Disconnect(key);
            GameObject.Destroy(mConnector);
        }

        private void OnReceiveRemoteMessage(MessageObject msg)
        {
            mReceived.Add(msg);
        }

        /// <summary>
        /// Each pass checks the condition before running a frame, so a condition that already holds
        /// costs no frame at all.
        /// </summary>
        private static void FramesUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                EngineHost.Frame();
            }
        }

        /// <summary>
        /// This list is never cleared within a test, so a record found by an earlier wait still
        /// matches later waits.
        /// </summary>
        private List<Received> mServerGot = new List<Received>();

        private Received ServerGot(string link, Func<Received, bool> match)
        {
            Received found = null;
            FramesUntil(() =>
            {
                // Records are appended rather than replaced, so ServerGot returns the earliest
                // matching record ever received, not just one from this frame.
                mServerGot.AddRange(mServer.TakeReceived(link));
                found = mServerGot.FirstOrDefault(match);
                return found != null;
            });
            return found;
        }

        [Fact]
        public void ConnectKeepsTheLoginLinkAliveAndSendsTheVersionCheck()
        {
            SetUpConnection("Send_Login", "login");
            FramesUntil(() => mConnected == 1);
            ServerGot("login", r => r.Text == "gateway handshake done");
            FramesUntil(() => mServer.Heartbeats("login") >= 2);

            PROTO_LOGIN.TCM_LOGIN_VERSION version = new PROTO_LOGIN.TCM_LOGIN_VERSION { version = "1.6.5", channel = "test" };
            version.logParam.Add(new PROTO_LOGIN.TCltParam { name = "osVersion", value = "Linux" });
            TankNetConnectManager.INSTANCE.Send("Send_Login", new MessageObject(2, 4, version));

            // The match on type 2 and command 4 picks out the message sent with MessageObject(2,
            // 4, ...). Its Message is then read back as the same proto type.
            PROTO_LOGIN.TCM_LOGIN_VERSION got = (PROTO_LOGIN.TCM_LOGIN_VERSION)ServerGot("login", r => r.Type == 2 && r.Cmd == 4).Message;
            Assert.Equal("1.6.5", got.version);
            Assert.Equal("Linux", got.logParam.Single().value);
            Assert.Equal(0, mFailed);
        }

        [Fact]
        public void ReceiveDecodesAServerMessageForTheReceiver()
        {
            SetUpConnection("Send_Arena", "arena");
            FramesUntil(() => mConnected == 1);
            // the client's connect returns before the server has accepted it: it sends to the clients it has
            ServerGot("arena", r => r.Text == "gateway handshake done");

            mServer.Send("arena", "TSM_ITEM_LIST", "{\"items\":[{\"ItemID\":7,\"Count\":2},{\"ItemID\":9,\"Count\":1}]}");

            FramesUntil(() => mReceived.Count == 1);
            Assert.Equal(56, mReceived[0].mType);
            Assert.Equal(1, mReceived[0].mCmd);
            PROTO_ARENA_ITEM.TSM_ITEM_LIST list = (PROTO_ARENA_ITEM.TSM_ITEM_LIST)mReceived[0].mObj;
            Assert.Equal(new uint[] { 7, 9 }, list.items.Select(i => i.ItemID));
            Assert.Equal(2u, list.items[0].Count);
        }

        [Fact]
        public void DropFiresTheFailureAndTheLinkIsSetUpAgain()
        {
            SetUpConnection("Send_Login", "login");
            FramesUntil(() => mConnected == 1);
            ServerGot("login", r => r.Text == "gateway handshake done");

            mServer.Close("login");

            // A second success is what shows the link was set up again. The single failure counted
            // below shows the drop fired the failure event exactly once.
            FramesUntil(() => mConnected == 2);
            Assert.Equal(1, mFailed);
            // Comparing by reference against the first handshake record skips it. Without that,
            // this wait would return the old handshake at once instead of waiting for the
            // reconnection's.
            ServerGot("login", r => r.Text == "gateway handshake done" && r != mServerGot.First(g => g.Text == r.Text));
            // the receiver went with the old connector: a message reaches the game once
            mServer.Send("login", "2:100", null);
            FramesUntil(() => mReceived.Count > 0);
            // Extra frames give a second copy time to arrive, so Assert.Single can catch a message
            // handed out twice.
            EngineHost.Frames(5);
            Assert.Single(mReceived);
        }

        [Fact]
        public void AnUnregisteredReceiverGetsNoMoreMessages()
        {
            SetUpConnection("Send_Arena", "arena");
            FramesUntil(() => mConnected == 1);
            ServerGot("arena", r => r.Text == "gateway handshake done");

            // another receiver on the link tells when the message is handed out
            int other = 0;
            TankNetConnectManager.INSTANCE.RegisterReceiver("Send_Arena", msg => other++);
            TankNetConnectManager.INSTANCE.UnregisterReceiver("Send_Arena", OnReceiveRemoteMessage);
            mServer.Send("arena", "TSM_ITEM_LIST", "{\"items\":[{\"ItemID\":7,\"Count\":2}]}");
            // Waiting for the other receiver proves the message was handed out. Otherwise the
            // empty check could pass only because nothing had arrived yet.
            FramesUntil(() => other == 1);
            Assert.Empty(mReceived);
        }
    }
}
