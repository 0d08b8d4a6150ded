using System;
using System.Collections.Generic;

using System.Net.Sockets;

#if UNITY_IPHONE
#endif

using TankUnity.Common;
using TankUnity.DebugUtil;
using TankUnity;


#region turn-on TankNetSDK
namespace TankUnity.Net
{
    public class TankNetConnectManager : TankNetConnectManagerProxy
    {
        #region turn-on constructor of TankNetSDK
        protected static TankNetConnectManager proxyInstance;

        static TankNetConnectManager()
        {
            TankUnity.Common.ByteUtil.IS_UTF8_ENCODING = false;
            TankUnity.Common.ByteUtil.IS_UNICODE_ENCODING = false;
            TankUnity.Common.ByteUtil.IS_UNICODE_ENCODING = false;
            TankUnity.Common.ByteUtil.IS_DEBUG_PACKDATA = false;

            TankUnity.Net.TankNetSocket.NewThread = new Action<Socket>(
                delegate(Socket socket)
                {
                }
                );
            TankUnity.Net.TankNetSocket.IS_GC_COLLECT = false;
            TankUnity.Net.TankNetSocket.SEND_KEEPALIVE_INTERVAL = 7500;
            TankUnity.Net.TankNetConnectBehaviour.INTERVAL_SECONDS = 0.03f;
            TankUnity.Net.TankNetConnectBehaviour.IS_ASYNC = true;

            TankNetProtocolDefine.InitializeTankNetProtocolCM();
            TankNetProtocolDefine.InitializeTankNetProtocolSM();
        }

        public TankNetConnectManager()
        {
        }

        public static TankNetConnectManager INSTANCE
        {
            get
            {
                if (proxyInstance == null)
                {
                    lock (thisLock)
                    {
                        proxyInstance = new TankNetConnectManager();
                        proxyInstance.Initialize();
                        instance = proxyInstance;
                    }
                }
                return proxyInstance;
            }
        }
        #endregion

        #region modify tankunity-message struct into tanknet-message struct
        #region modify proxies: receiver / connectto / sendmessage

        /// <summary>
        /// The wrapper made for each key and receiver, so that UnregisterReceiver removes the one
        /// RegisterReceiver added.
        /// </summary>
        protected Dictionary<KeyValuePair<string, Action<MessageObject>>, Action<TankNetSDK.TankMessage.MessageObject>> mProxyReceivers =
            new Dictionary<KeyValuePair<string, Action<MessageObject>>, Action<TankNetSDK.TankMessage.MessageObject>>();

        public virtual void RegisterReceiver(string key, Action<MessageObject> action)
        {
            DebugLogWindow.Log("Proxy RegisterReceiver " + key);
            KeyValuePair<string, Action<MessageObject>> pair = new KeyValuePair<string, Action<MessageObject>>(key, action);
            if (!mProxyReceivers.ContainsKey(pair))
            {
                mProxyReceivers[pair] = OnProxyReceive(action);
            }
            base.RegisterReceiver(key, mProxyReceivers[pair]);
        }

        public virtual void UnregisterReceiver(string key, Action<MessageObject> action)
        {
            DebugLogWindow.Log("Proxy UnregisterReceiver " + key);
            KeyValuePair<string, Action<MessageObject>> pair = new KeyValuePair<string, Action<MessageObject>>(key, action);
            Action<TankNetSDK.TankMessage.MessageObject> proxy;
            if (mProxyReceivers.TryGetValue(pair, out proxy))
            {
                mProxyReceivers.Remove(pair);
                base.UnregisterReceiver(key, proxy);
            }
        }

        protected Action<TankNetSDK.TankMessage.MessageObject> OnProxyReceive(Action<MessageObject> action)
        {
            if (action == null
                ) return null;

            return new Action<TankNetSDK.TankMessage.MessageObject>(
                delegate(TankNetSDK.TankMessage.MessageObject inMsg)
                {
                    if (action == null
                        )
                    {
                        return;
                    }
                    if (inMsg == null) return;
                    MessageObject outMsg = ToOuterMessage(inMsg);
                    action(outMsg);
                }
                );
        }

        public virtual void Send(string key, MessageObject msg)
        {
            if (msg == null)
            {
                return;
            }
            TankNetSDK.TankMessage.MessageObject innerMsg = this.ToInnerMessage(msg);
            base.Send(key, innerMsg);
        }

        public virtual void SendBytes(string key, MessageObject msg)
        {
            if (msg == null)
            {
                return;
            }
            TankNetSDK.TankMessage.MessageObject innerMsg = this.ToInnerMessage(msg);
            base.SendBytes(key, innerMsg);
        }
        #endregion

        protected TankNetSDK.TankMessage.MessageObject ToInnerMessage(MessageObject msg)
        {
            return new TankNetSDK.TankMessage.MessageObject
            {
                mCmd = msg.mCmd,
                mObj = msg.mObj,
                mType = msg.mType
            };
        }

        protected MessageObject ToOuterMessage(TankNetSDK.TankMessage.MessageObject msg)
        {
            return new MessageObject
            {
                mCmd = msg.mCmd,
                mObj = msg.mObj,
                mType = msg.mType
            };
        }
        #endregion


        #region modify newthread-proxy action for using TankNetSDK

        static Action<Socket> cx;

        #endregion
    }
}
#endregion
