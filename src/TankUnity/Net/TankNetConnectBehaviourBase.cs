using System;
using System.Collections.Generic;
using UnityEngine;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    /// <summary>
    /// 一条服务器连接的组件。What happens on the link (connected, failed or lost, a message) may be
    /// found on another thread; it is queued and handed on in Update, on the main thread, in the
    /// order it happened: ConnectSuccessEvent, ConnectFailedEvent (a failed connect or a lost
    /// link), and each message to every receiver. Nothing queued is handed on after Disconnect.
    /// </summary>
    public abstract class TankNetConnectBehaviourBase : MonoBehaviour, ITankNetConnectable, ITankNetSendable
    {
        public event Action ConnectSuccessEvent;
        public event Action ConnectFailedEvent;

        protected List<Action<TankNetSDK.TankMessage.MessageObject>> mReceivers = new List<Action<TankNetSDK.TankMessage.MessageObject>>();
        protected Action<bool> mSendResult;

        private readonly Queue<Action> mMainThreadQueue = new Queue<Action>();
        protected volatile bool mClosed;

        public virtual void Initialize()
        {
            mClosed = false;
        }

        public abstract bool IsReady { get; }
        public abstract void Setup(string ip, int port);
        public abstract void Connect();
        public abstract bool Send(byte[] data);

        public virtual void Disconnect()
        {
            mClosed = true;
            lock (mMainThreadQueue)
            {
                mMainThreadQueue.Clear();
            }
        }

        public void RegisterReceiver(Action<TankNetSDK.TankMessage.MessageObject> receiver)
        {
            if (receiver != null && !mReceivers.Contains(receiver))
            {
                mReceivers.Add(receiver);
            }
        }

        public void UnregisterReceiver(Action<TankNetSDK.TankMessage.MessageObject> receiver)
        {
            mReceivers.Remove(receiver);
        }

        /// <summary>
        /// Called with the result of each Send.
        /// </summary>
        public void SetSendResultDelegate(Action<bool> sendResult)
        {
            mSendResult = sendResult;
        }

        protected void OnSendResult(bool success)
        {
            if (mSendResult != null)
            {
                mSendResult(success);
            }
        }

        /// <summary>
        /// From any thread: true once connected, false when the connect failed or the link was lost.
        /// </summary>
        protected void OnConnectResult(bool connected)
        {
            DebugLogWindow.Log("OnConnectResult " + connected);
            RunOnMainThread(delegate()
            {
                Action handler = connected ? ConnectSuccessEvent : ConnectFailedEvent;
                if (handler != null)
                {
                    handler();
                }
            });
        }

        /// <summary>
        /// From any thread: a message decoded from the link.
        /// </summary>
        protected void OnReceive(TankNetSDK.TankMessage.MessageObject msg)
        {
            RunOnMainThread(delegate()
            {
                foreach (Action<TankNetSDK.TankMessage.MessageObject> receiver in mReceivers.ToArray())
                {
                    receiver(msg);
                }
            });
        }

        private void RunOnMainThread(Action action)
        {
            if (mClosed)
            {
                return;
            }
            lock (mMainThreadQueue)
            {
                mMainThreadQueue.Enqueue(action);
            }
        }

        /// <summary>
        /// Hands on what was queued, until a handler disconnects the link.
        /// </summary>
        protected void DispatchQueued()
        {
            while (!mClosed)
            {
                Action action;
                lock (mMainThreadQueue)
                {
                    if (mMainThreadQueue.Count == 0)
                    {
                        return;
                    }
                    action = mMainThreadQueue.Dequeue();
                }
                action();
            }
        }
    }
}
