/*
 * Connect either starts a background thread running RunAsync or connects at once, after which
 * Update reads the socket on a timer. In both modes the volatile mRunning flag, cleared by
 * Disconnect or a lost link, ends the read loop. Results reach the base class only through
 * OnConnectResult and OnReceive, so handlers always run later in Update's DispatchQueued on the
 * main thread. Initialize must come before Setup, and Setup before Connect, because both use
 * mClientSocket.
 */
using System.Threading;
using UnityEngine;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    /// <summary>
    /// 连接组件：connects its TankNetClientSocket and reads it every INTERVAL_SECONDS, on a thread
    /// of its own when IS_ASYNC, else in Update. Each pack is decoded by TankNetProtocolManager
    /// into a message for the receivers. When the link is lost the socket is closed and
    /// ConnectFailedEvent follows; the link is not opened again by itself.
    /// </summary>
    public class TankNetConnectBehaviour : TankNetConnectBehaviourBase
    {
        /// <summary>
        /// With the default 0.03 the reader thread sleeps (int)(0.03 * 1000) = 30 ms between reads.
        /// </summary>
        public static float INTERVAL_SECONDS = 0.03f;
        public static bool IS_ASYNC = true;

        protected TankNetClientSocket mClientSocket;
        protected Thread mThread;
        /// <summary>
        /// Volatile because the main thread writes it in Disconnect while the reader thread tests
        /// it in its loop.
        /// </summary>
        protected volatile bool mRunning;
        protected float mNextReadTime;

        public override void Initialize()
        {
            base.Initialize();
            mClientSocket = new TankNetClientSocket();
            mClientSocket.RecvCommand = OnRecvCommand;
        }

        public override bool IsReady
        {
            get { return mClientSocket != null && mClientSocket.mIsReady; }
        }

        public override void Setup(string ip, int port)
        {
            mClientSocket.Setup(ip, port, TankNetClientSocket.DefaultSetting());
        }

        public override void Connect()
        {
            // A second Connect while running is ignored, so no second reader thread is started.
            if (mRunning)
            {
                return;
            }
            // Reopens the base queue after an earlier Disconnect, so events raised by this connect
            // are handed on.
            mClosed = false;
            mRunning = true;
            if (IS_ASYNC)
            {
                mThread = new Thread(RunAsync);
                mThread.IsBackground = true;
                mThread.Start();
            }
            else
            {
                // Without IS_ASYNC this blocks the main thread until the socket connects or is
                // refused.
                ConnectSocket();
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();
            // Clearing mRunning after the base call makes the reader end at its next ReadSocket
            // without raising ConnectFailedEvent.
            mRunning = false;
            if (mClientSocket != null)
            {
                mClientSocket.CloseSocket();
            }
        }

        public override bool Send(byte[] data)
        {
            bool result = mClientSocket != null && mClientSocket.Send(data);
            OnSendResult(result);
            return result;
        }

        private bool ConnectSocket()
        {
            bool connected = mClientSocket.TryConnect();
            if (!mRunning)
            {
                // Disconnected while connecting.
                mClientSocket.CloseSocket();
                return false;
            }
            // A failed connect leaves mRunning false, so Update does not read and Connect may be
            // called again.
            mRunning = connected;
            OnConnectResult(connected);
            return connected;
        }

        private bool ReadSocket()
        {
            bool open;
            try
            {
                open = mClientSocket.TryRead();
            }
            catch (System.Exception e)
            {
                // e.g. the socket disposed by Disconnect while it was being read
                DebugLogWindow.Log("ReadSocket: " + e.Message);
                open = false;
            }
            // Open keeps reading; closed after Disconnect returns false quietly; closed while
            // running is a lost link, reported once below.
            if (open || !mRunning)
            {
                return mRunning;
            }
            mRunning = false;
            mClientSocket.CloseSocket();
            OnConnectResult(false);
            return false;
        }

        private void RunAsync()
        {
            if (!ConnectSocket())
            {
                return;
            }
            while (ReadSocket())
            {
                Thread.Sleep((int)(INTERVAL_SECONDS * 1000));
            }
        }

        void Update()
        {
            // realtimeSinceStartup ignores Time.timeScale, so pausing the game does not stop
            // reads.
            if (!IS_ASYNC && mRunning && Time.realtimeSinceStartup >= mNextReadTime)
            {
                mNextReadTime = Time.realtimeSinceStartup + INTERVAL_SECONDS;
                ReadSocket();
            }
            // Runs in both modes, since the reader thread only queues work for the main thread.
            DispatchQueued();
        }

        void OnDestroy()
        {
            Disconnect();
        }

        /// <summary>
        /// Runs where the socket is read. False for a pack no protocol decodes.
        /// </summary>
        protected bool OnRecvCommand(TankNetPackDefine._TPACK_HEAD head, PackRecord body)
        {
            object obj;
            // In async mode this runs on the reader thread, so the message is only queued by
            // OnReceive.
            if (!TankNetProtocolManager.INSTANCE.Deserialize(head, body, out obj))
            {
                DebugLogWindow.Log(string.Format("pack {0}:{1} not decoded", head.btCmdType, head.btCommand));
                return false;
            }
            OnReceive(new TankNetSDK.TankMessage.MessageObject { mType = head.btCmdType, mCmd = head.btCommand, mObj = obj });
            return true;
        }
    }
}
