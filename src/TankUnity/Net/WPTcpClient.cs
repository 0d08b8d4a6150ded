/*
 * Wraps a raw Socket with connect, receive and send calls built on SocketAsyncEventArgs, and owns
 * a WPNetWorkStream that buffers data for callers. The endpoint must be set through
 * InitClientSocket or BeginConnect before the socket exists. After a connect, ReceiveAsync keeps
 * one receive outstanding, and each completion goes to the stream, which re-arms it. Sends copy
 * the caller's bytes into SocketSendBuffer and report completion to the stream. Close sets BClosed
 * and a successful connect clears it; while it is set, no receive or send is started.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

namespace TankUnity.Net
{
    public class WPTcpClient : TankNetSocketBase
    {
        /// <summary>
        /// Callback shape for connect completion, matching the signature of the
        /// SocketAsyncEventArgs Completed handler.
        /// </summary>
        public delegate void SocketAsyncCallback(object s, SocketAsyncEventArgs e);

        const int TIME_OUT = 5000;

        public static bool IS_DEBUG_SOCKET = false;
        public static bool IS_GC_COLLECT = true;
        protected int m_receiveBufferSize;
        protected int m_sendBufferSize;
        protected WPNetWorkStream m_NetStream;
        public int ReceiveBufferSize
        {
            set
            {
                // The value is applied to the socket and read back, and anything above 2048 is
                // lowered to 2048; for example, setting 4096 stores 2048.
                if (Client != null)
                {
                    Client.ReceiveBufferSize = value;
                    if (Client.ReceiveBufferSize > 2048)
                    {
                        Client.ReceiveBufferSize = 2048;
                    }
                }
                m_receiveBufferSize = value;
                if (m_receiveBufferSize > 2048)
                {
                    m_receiveBufferSize = 2048;
                }

            }
            get
            {
                // Once a socket exists, the socket's own value is reported instead of the stored
                // one.
                if (Client != null)
                {
                    return Client.ReceiveBufferSize;
                }
                return m_receiveBufferSize;
            }
        }
        public int SendBufferSize
        {
            set
            {
                // Same pattern as the receive size, with a 512-byte cap.
                if (Client != null)
                {
                    Client.SendBufferSize = value;
                    if (Client.SendBufferSize > 512)
                    {
                        Client.SendBufferSize = 512;
                    }
                }
                m_sendBufferSize = value;
                if (m_sendBufferSize > 512)
                {
                    m_sendBufferSize = 512;
                }

            }
            get
            {
                if (Client != null)
                {
                    return Client.SendBufferSize;
                }
                return m_sendBufferSize;
            }

        }

        /// <summary>
        /// Fixed-size receive array handed to each SocketAsyncEventArgs, so one receive delivers at
        /// most 2048 bytes.
        /// </summary>
        protected byte[] SocketReceiveBuffer = new byte[2048];
        /// <summary>
        /// Staging array for outgoing bytes; SendAsync replaces it with a larger one when a send
        /// does not fit.
        /// </summary>
        protected byte[] SocketSendBuffer = new byte[512];

        #region constructor
        public WPTcpClient()
        {
        }
        #endregion

        public Socket Client { get; set; }

        #region property

        public int Available
        {
            get
            {
                // Counts bytes buffered in the stream and not yet read, not bytes waiting in the
                // OS socket.
                return m_NetStream != null ? m_NetStream.AvailableReceiveDataLength : 0;
            }
        }

        public bool Connected
        {
            get
            {
                return Client != null ? Client.Connected : false;
            }
        }
        #endregion

        #region Methods
        public void CreateClientSocket()
        {
            // ipEndPoint must be set first, because the address family is taken from it.
            this.Client = new Socket(this.ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            Client.SendBufferSize = m_sendBufferSize;
            Client.ReceiveBufferSize = m_receiveBufferSize;
            SocketReceiveBuffer = new byte[2048];
            SocketSendBuffer = new byte[512];
            // A new stream is created with each socket, so any earlier buffered data and cursors
            // are dropped.
            m_NetStream = new WPNetWorkStream(this);
        }

        /// <summary>
        /// host must be a literal IP address: a host name makes GetIpPort return null, and
        /// CreateClientSocket then fails reading its address family.
        /// </summary>
        public void InitClientSocket(string url, int port)
        {
            ipEndPoint = GetIpPort(url, port);
            CreateClientSocket();
        }

        public void InitClientSocket(IPAddress ip, int port)
        {
            ipEndPoint = new IPEndPoint(ip, port);
            CreateClientSocket();
        }

        public void InitClientSocket(IPEndPoint ip)
        {
            ipEndPoint = ip;
            CreateClientSocket();
        }

        /// <summary>
        /// 关闭socket
        /// </summary>
        /// <returns></returns>
        public void Close()
        {
            // Close is declared without override, so a call through a TankNetSocketBase reference
            // runs the base method instead. A call with no socket, or any call after the first,
            // returns at once because of BClosed.
            if (Client == null || BClosed)
            {
                return;
            }
            BClosed = true;
            Client.Close();
            SocketReceiveBuffer = null;
            SocketSendBuffer = null;

            // Releasing the stream buffers makes any late receive or send completion close the
            // socket instead of copying data.
            m_NetStream.ReleaseNetBuffer();
        }

        public bool BeginConnect(string host, int port, SocketAsyncCallback conCallback, object state)
        {
            var localEndPoint = GetIpPort(host, port);
            // Like InitClientSocket, this needs a literal IP, because a host name leaves
            // localEndPoint null.
            return this.BeginConnect(localEndPoint.Address, localEndPoint.Port, conCallback, state);

        }

        public bool BeginConnect(IPAddress addr, int port, SocketAsyncCallback conCallback, object state)
        {
            var success = false;
            // An existing socket keeps its earlier endpoint; addr and port are used only when no
            // socket has been created yet.
            if (Client == null)
            {
                this.InitClientSocket(addr, port);
            }
            try
            {
                SocketAsyncEventArgs conAsyncArgs = new SocketAsyncEventArgs();
                conAsyncArgs.RemoteEndPoint = this.ipEndPoint;
                conAsyncArgs.UserToken = state;
                conAsyncArgs.Completed += new EventHandler<SocketAsyncEventArgs>((s, e) =>
                {
                    if (e.SocketError == SocketError.Success)
                    {
                        BClosed = false;
                    }
                    conCallback(s, e);
                });

                // ConnectAsync returns false when it finished synchronously; Completed is then not
                // raised, so the callback is invoked directly below. The returned value therefore
                // means the connect is still pending, not that it succeeded.
                success = this.Client.ConnectAsync(conAsyncArgs);
                if (!success)
                {
                    if (conAsyncArgs.SocketError == SocketError.Success)
                    {
                        BClosed = false;
                    }
                    conCallback(this, conAsyncArgs);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and reported only through a false return; the callback is
                // not invoked.
                GameUtil.Log(e.Message, true);
            }
            return success;
        }

     
        protected bool BClosed;
        protected float mLastActiveTime;

        /// <summary>
        /// Raises OnOperationError(false) when more than 5 seconds of real time have passed since
        /// mLastActiveTime; a value of zero or less disables the check.
        /// </summary>
        public void CheckActive()
        {
            if (mLastActiveTime > 0f && (Time.realtimeSinceStartup - mLastActiveTime) > 5f)
            {
                if (m_NetStream.OnOperationError != null)
                {
                    m_NetStream.OnOperationError(false);
                }
            }
        }

        protected SocketAsyncEventArgs mCurrentSAEA;

        public void OnReceiveAsync(object s, SocketAsyncEventArgs e)
        {
            // Cleared before the stream handles the data, because the stream calls ReceiveAsync
            // again, and that call refuses to start while a receive is still recorded.
            mCurrentSAEA = null;
            this.m_NetStream.OnReceiveData(s, e);
        }

        public void ReceiveAsync()
        {
            // At most one receive is outstanding at a time, and none once the client is closed.
            if (BClosed || mCurrentSAEA != null)
            {
                return;
            }
            try
            {
                SocketAsyncEventArgs recAsyncArgs = new SocketAsyncEventArgs();
                recAsyncArgs.RemoteEndPoint = this.ipEndPoint;
                recAsyncArgs.SetBuffer(SocketReceiveBuffer, 0, SocketReceiveBuffer.Length);
                recAsyncArgs.Completed += this.OnReceiveAsync;
                this.mCurrentSAEA = recAsyncArgs;
                bool pending = Client.ReceiveAsync(recAsyncArgs);
                // A receive that completes synchronously raises no Completed event, so its handler
                // is called directly here.
                if (!pending)
                {
                    OnReceiveAsync(this, recAsyncArgs);
                }
            }
            catch (Exception e)
            {
                GameUtil.Log(e.Message, true);
                // Failures to start a receive are reported to the stream's error handler instead
                // of being thrown.
                if (m_NetStream.OnOperationError != null)
                {
                    m_NetStream.OnOperationError(false);
                }
            }
        }

        public void SendAsync(byte[] data, int offset, int size)
        {
            if (BClosed)
            {
                return;
            }
            try
            {

                // Grows the staging array to fit a larger send; it is never shrunk afterwards.
                if (size > SocketSendBuffer.Length)
                {
                    SocketSendBuffer = new byte[size];
                }
                Buffer.BlockCopy(data, offset, SocketSendBuffer, 0, size);

                SocketAsyncEventArgs sendAsyncArgs = new SocketAsyncEventArgs();
                sendAsyncArgs.RemoteEndPoint = this.ipEndPoint;
                sendAsyncArgs.Completed += (s, e) =>
                {
                    this.m_NetStream.OnSendData(s, e);
                };
                sendAsyncArgs.SetBuffer(SocketSendBuffer, 0, size);
                bool pending = this.Client.SendAsync(sendAsyncArgs);
                // A send that completes synchronously is handed to the stream directly, because
                // Completed will not fire.
                if (!pending)
                {
                    this.m_NetStream.OnSendData(this, sendAsyncArgs);
                }

            }
            catch (Exception e)
            {
                GameUtil.Log(e.Message, true);
                if (m_NetStream.OnOperationError != null)
                {
                    m_NetStream.OnOperationError(false);
                }
            }
        }
        public WPNetWorkStream GetStream()
        {
            // Returns null until both a socket and a stream have been created.
            if (Client == null || m_NetStream == null)
            {
                return null;
            }
            return m_NetStream;
        }
        #endregion

        /// <summary>
        /// Returns null unless host parses as an IP address; no DNS lookup is made.
        /// </summary>
        public static IPEndPoint GetIpPort(String host, int port)
        {
            if (IS_DEBUG_SOCKET)
            {
                GameUtil.Log(String.Format("Setup host {0} port {1} ", host, port), true);
            }
            IPAddress addr;
            if (IPAddress.TryParse(host, out addr))
            {
                return new IPEndPoint(addr, port);
            }
            return null;
        }
    }
}
