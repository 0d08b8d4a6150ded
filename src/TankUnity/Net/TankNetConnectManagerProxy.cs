/*
 * Keeps a table from link name to connector and forwards setup, connect, send and receiver calls
 * to the named connector. Initialize must run first, because it creates the table that every other
 * method reads. Add registers a connector and Setup and Connect bring it up. Disconnect tears it
 * down and drops the name, so later calls with that name are ignored until it is added again. Send
 * builds the packet from a message object, while SendBytes frames a body that is already
 * serialized.
 */
using System;
using System.Collections.Generic;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    /// <summary>
    /// 连接管理：the links by name (GameManager uses SendType names), each a connector component.
    /// A link's receivers and send result delegate live on its connector, so they go when the
    /// link is disconnected. Calls naming a link that has no connector do nothing.
    /// </summary>
    public class TankNetConnectManagerProxy
    {
        protected static readonly object thisLock = new object();
        protected static TankNetConnectManagerProxy instance;

        protected Dictionary<string, TankNetConnectBehaviourBase> mConnectors;

        /// <summary>
        /// Replaces any existing table, so calling it again forgets every registered connector.
        /// </summary>
        public virtual void Initialize()
        {
            mConnectors = new Dictionary<string, TankNetConnectBehaviourBase>();
        }

        protected TankNetConnectBehaviourBase GetConnector(string key)
        {
            TankNetConnectBehaviourBase connector;
            // An entry stored as null counts as missing; the miss is logged only when network
            // logging is on.
            if (!mConnectors.TryGetValue(key, out connector) || connector == null)
            {
                DebugLogWindow.Log("no connector " + key);
                return null;
            }
            return connector;
        }

        public void Add(string key, TankNetConnectBehaviourBase connector)
        {
            // A second Add with the same name replaces the first connector without disconnecting
            // it.
            mConnectors[key] = connector;
        }

        public void Setup(string key, string ip, int port)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector != null)
            {
                connector.Setup(ip, port);
            }
        }

        public void Connect(string key)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector != null)
            {
                connector.Connect();
            }
        }

        public void Disconnect(string key)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector != null)
            {
                connector.Disconnect();
                // Removed only after Disconnect returns, so a Disconnect that throws leaves the
                // entry in place.
                mConnectors.Remove(key);
            }
        }

        public void SetSendResultDelegate(string key, Action<bool> sendResult)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector != null)
            {
                connector.SetSendResultDelegate(sendResult);
            }
        }

        public void RegisterReceiver(string key, Action<TankNetSDK.TankMessage.MessageObject> receiver)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector != null)
            {
                connector.RegisterReceiver(receiver);
            }
        }

        public void UnregisterReceiver(string key, Action<TankNetSDK.TankMessage.MessageObject> receiver)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector != null)
            {
                connector.UnregisterReceiver(receiver);
            }
        }

        /// <summary>
        /// mType and mCmd are the pack's pair; mObj is the body, of the class TankNetProtocolSender
        /// has for the pair.
        /// </summary>
        public void Send(string key, TankNetSDK.TankMessage.MessageObject msg)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            if (connector == null)
            {
                return;
            }
            byte[] pack = TankNetProtocolSender.INSTANCE.GetSendPack(msg.mType, msg.mCmd, msg.mObj);
            // When no pack can be built, the message is dropped; the send result delegate is not
            // called from here.
            if (pack == null)
            {
                DebugLogWindow.Log(string.Format("Send {0}: no pack for {1}:{2}", key, msg.mType, msg.mCmd));
                return;
            }
            connector.Send(pack);
        }

        /// <summary>
        /// mObj holds the body's bytes, already serialized.
        /// </summary>
        public void SendBytes(string key, TankNetSDK.TankMessage.MessageObject msg)
        {
            TankNetConnectBehaviourBase connector = GetConnector(key);
            byte[] body = msg.mObj as byte[];
            // A body that isn't a byte array, null included, is dropped without a log line.
            if (connector == null || body == null)
            {
                return;
            }
            // Type and command are cast to byte and keep only the low 8 bits, so a type of 300
            // goes out as 44.
            byte[] head = NetPackSender.GetProtoPackBytes((byte)msg.mType, (byte)msg.mCmd, body);
            // The pack is the head followed by the body: a 4-byte head and a 10-byte body make 14
            // bytes, with the body starting at offset 4.
            byte[] pack = new byte[head.Length + body.Length];
            Array.Copy(head, pack, head.Length);
            Array.Copy(body, 0, pack, head.Length, body.Length);
            connector.Send(pack);
        }
    }
}
