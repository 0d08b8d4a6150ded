/*
 * Runs a TCP client connection over TcpClient, either through a blocking Connect or through
 * ConnectAsync, which uses BeginConnect, and hands the connected NetworkStream to a
 * TankNetSocketReceiver that does the reading. ConnectAsync never calls its callback directly: the
 * completion handler pushes it onto queueCallback, and a request made while a connect is pending
 * is pushed onto queue as a retry. IsClosed reports the connection state and, while the line is
 * idle, also sends a gateway keep-alive pack on the raw socket. The static locker and keep-alive
 * timer are shared by every instance, and Setting must be assigned before any connect.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using TankUnity.DebugUtil;
using static TankUnity.ProtoBuf.PROTO_GATEWAY;
using UnityEngine;

namespace TankUnity.Net
{
    public class TankNetSocket : TankNetSocketBase
    {
        /// <summary>
        /// Handle of the last BeginConnect; ConnectAsync drops it once it reports IsCompleted.
        /// </summary>
        internal IAsyncResult iar;

        /// <summary>
        /// Set when a BeginConnect does not complete at once, and cleared when its callback runs;
        /// while it is true, ConnectAsync queues a retry instead of starting another connect.
        /// </summary>
        internal Boolean isConnecting;

        public static bool IS_DEBUG_SOCKET = false;
        public static bool IS_GC_COLLECT = true;

        /// <summary>
        /// 大于SEND_KEEPALIVE_INTERVAL性感到的时间，发送keep alive 包
        /// </summary>
        public static int SEND_KEEPALIVE_INTERVAL = 60;


        //时间偏移值
        public static readonly float initialTickCount = Environment.TickCount;
        /// <summary>
        /// Static, so one keep-alive timer is shared by all instances; it holds a RelatedTickCount
        /// value in milliseconds.
        /// </summary>
        public static float lastSendKeepAliveFrame = RelatedTickCount;
        internal byte[] peekBuffer = new byte[1];
        /// <summary>
        /// Deferred ConnectAsync calls pushed while a connect is in flight; because this is a
        /// Stack, popping it yields the newest request first.
        /// </summary>
        internal Stack<Action> queue = new Stack<Action>();
        /// <summary>
        /// Connect results wrapped as actions by the completion handler, which runs on whichever
        /// thread finishes the connect; each one runs only when popped and invoked.
        /// </summary>
        internal Stack<Action> queueCallback = new Stack<Action>();

        //for receipt
        public static Action<Socket> NewThread;

        //for Socket receive and send
        protected TcpClient SocketConnector;
        protected NetworkStream Stream;

        /// <summary>
        /// Static lock shared by all instances; it serialises the start of a connect, the connect
        /// completion handler and IsClosed.
        /// </summary>
        internal static readonly object locker = new object();

        /// <summary>
        /// Only the receiver is created here; Setting and the endpoint must be set before
        /// connecting, because both connect paths read them.
        /// </summary>
        public TankNetSocket()
        {
            SocketReceiver = new TankNetSocketReceiver();
        }


        /// <summary>
        /// 返回从类型初始化到现在经过的毫秒数
        /// </summary>
        public static float RelatedTickCount
        {
            // Milliseconds since the type was initialised, as a float, because
            // Environment.TickCount counts milliseconds.
            get { return Environment.TickCount - initialTickCount; }
        }

        /// <summary>
        /// Runs the base Close, then closes the receiver and the TcpClient and clears isReady, so
        /// IsReady and IsConnected both turn false; Stream stays assigned.
        /// </summary>
        public override bool Close()
        {
            var result = base.Close();
            if (debugVerbose)
            {
                DebugLogWindow.Log("Close");
            }

            /**
                socket关闭时客户端和服务器之间的通信是怎么做的：

	    第一次断开：
	    当客户端调用close时，客户端向服务器发送一个FIN（断开连接）标志，然后客户端变为FIN-WAIT1状态，再次进入等待Ack的状态，注意，此时客户端还是可以接收数据的，为什么要这样呢，这个是设计tcp协议的人要考虑的问题了。服务器在接收到这个FIN之后，意味客户端想断开连接了，它返回一个Ack确认，此时服务器就变为了CLOSE-WAIT状态，同时，客户端变为了FIN-WAIT2状态。到此为止，整个socket链接就变成了半关闭的状态了，因为客户端已经没办法进行数据的发送操作了，而服务器也可以继续往客户端发送信息，而客户端也还可以继续读取客户端的数据。
            注意：TCP连接，必须要求有两个操作方，一方为服务端，一方为客户端，在你进行关闭连接的操作时，你无法右任何方法阻止对方关闭连接的操作！！！！，所以，如果你发送了一个FIN，去检测服务器返回的数据的时候就会得到close 的error def

	    第二次断开：
	    当服务器的数据发送完毕后，向客户端发送一个FIN，自己变为LAST-ACK（一进一出），再次进入等待确认的Ack的状态，
	    客户端收到这个FIN之后，变进入TIME-WAIT状态，意味着客户端想正常关闭，直接给服务器返回一个Ack，服务器收到这个Ack之后，蜕变为CLOSED状态
             */

            if (SocketReceiver != null)
            {
                SocketReceiver.Close();
            }

            if (SocketConnector != null)
            {
                SocketConnector.Close();
            }

            isReady = false;

            return result;
        }

        /// <summary>
        /// Blocking connect: builds a new TcpClient from Setting and connects to ipEndPoint when
        /// Setup parsed an IP literal, or to the host name and port otherwise. On success the
        /// NetworkStream gets Setting's timeouts and is wired into the receiver.
        /// </summary>
        public override bool Connect()
        {
            var connectResult = true;

            connectResult = base.Connect();


            if (IS_DEBUG_SOCKET)
            {
                DebugLogWindow.Log("Connect");
            }
            SocketConnector = new TcpClient
            {
                ReceiveTimeout = Setting.mRecvTimeOut,
                SendTimeout = Setting.mSendTimeOut,
                NoDelay = Setting.bIsNoDelay,
                ReceiveBufferSize = Setting.mRecvBufSize,
                SendBufferSize = Setting.mSendBufSize
            };
            try
            {
				if(ipEndPoint != null)
                {
                    SocketConnector.Connect(ipEndPoint);
                    // This value is captured before finally runs, so a successful connect returns
                    // base.Connect's result; the finally block still sets up the stream.
                    return connectResult;
                }
				else
				{
                    SocketConnector.Connect(ipUrl, urlPort);
                    return connectResult;
                }
            }
            catch (Exception e)
            {
                // A failed connect is swallowed here; the method then falls through and returns
                // SocketConnector.Connected as set in finally.
                connectResult = false;
            }
            finally
            {
                if (SocketConnector.Connected)
                {
                    Stream = SocketConnector.GetStream();
                    Stream.ReadTimeout = Setting.mRecvTimeOut;
                    Stream.WriteTimeout = Setting.mSendTimeOut;
                    SocketReceiver.Setup(Stream, this);
                }
                connectResult = SocketConnector.Connected;
            }
            return connectResult;
        }

        /// <summary>
        /// Starts a non-blocking connect and returns at once. The bool only says whether the
        /// request was started or queued; the real outcome reaches callBack as a bool through
        /// queueCallback.
        /// </summary>
        public bool ConnectAsync(Action<bool> callBack)
        {
            Action taskDelay = null;
            Func<IAsyncResult> doSocketConnect = null;
            Func<IAsyncResult> connectCall = null;
            var result = true;

            // Completion handler. Under locker it clears isConnecting and wires the stream into
            // the receiver when IsClosed reports the connection open. It then pushes
            // callBack(xresult) onto queueCallback and calls EndConnect, ignoring the
            // SocketException a failed connect raises there.
            AsyncCallback connectAsyncCallBack = new AsyncCallback(_iar =>
            {
                if (this != null)
                {
                    lock (TankNetSocket.locker)
                    {
                        Action onTaskDelay = null;
                        isConnecting = false;
                        if (IS_DEBUG_SOCKET)
                        {
                            DebugLogWindow.Log("ConnectAsync onComplete + _iar.AsyncState " + _iar.AsyncState.GetType().AssemblyQualifiedName);
                        }
                        // AsyncState is this instance, passed as the state argument to
                        // BeginConnect.
                        var x = ((TankNetSocket) _iar.AsyncState);
                        var xresult = false;
                        if (x != null && !x.IsClosed())
                        {
                            Stream = x.SocketConnector.GetStream();
                            Stream.ReadTimeout = Setting.mRecvTimeOut;
                            Stream.WriteTimeout = Setting.mSendTimeOut;
                            SocketReceiver.Setup(Stream, this);
                            xresult = true;
                            if (IS_DEBUG_SOCKET)
                            {
                                DebugLogWindow.Log("SocketReceiver.Setup");
                            }
                        }
                        if (callBack != null)
                        {
                            if (IS_DEBUG_SOCKET)
                            {
                                DebugLogWindow.Log("ConnectAsync onComplete Push " + xresult);
                            }
                            if (onTaskDelay == null)
                            {
                                onTaskDelay = () =>
                                              {
                                                  callBack(xresult);
                                              };
                            }
                            queueCallback.Push(onTaskDelay);
                        }

                        try
                        {
                            x.SocketConnector.EndConnect(_iar);
                        }
                        catch (SocketException)
                        {
                        }
                    }
                }
            });

            var sync = false;

            // A finished handle is dropped so it is not mistaken for one still pending.
            if (iar != null && iar.IsCompleted)
            {
                iar = null;
            }

            // If a connect is pending and the socket is not yet connected, this call is stored in
            // queue for a later retry; if the socket is already connected, nothing is done. Both
            // cases return true.
            if (isConnecting)
            {
                if (SocketConnector != null && !SocketConnector.Connected)
                {
                    if (IS_DEBUG_SOCKET)
                    {
                        DebugLogWindow.Log("task.queue");
                    }
                    if (taskDelay == null)
                    {
                        taskDelay = () =>
                                    {
                                        ConnectAsync(callBack);
                                    };
                    }
                    queue.Push(taskDelay);
                    return true;
                }
                else
                {
                    if (IS_DEBUG_SOCKET)
                    {
                        DebugLogWindow.Log("already connected , not need to reconnect");
                    }
                    return true;
                }
            }
            else
            {
                sync = true;
            }

            lock (TankNetSocket.locker)
            {
                //1 重置
                if (SocketConnector != null)
                {
                    // Any earlier connector is closed first, which clears isReady before
                    // base.Connect sets it again.
                    Close();
                }
                result = base.Connect();
                if (IS_DEBUG_SOCKET)
                {
                    DebugLogWindow.Log("Connect");
                }
                SocketConnector = new TcpClient
                {
                    ReceiveTimeout = Setting.mRecvTimeOut,
                    SendTimeout = Setting.mSendTimeOut,
                    NoDelay = Setting.bIsNoDelay,
                    ReceiveBufferSize = Setting.mRecvBufSize,
                    SendBufferSize = Setting.mSendBufSize
                };

                try
                {
                    Func<IAsyncResult> tcpConnect = null;
                    if (ipEndPoint != null)
                    {
                        if (doSocketConnect == null)
                        {
                            doSocketConnect = () =>
                            {
                                return SocketConnector.BeginConnect(ipEndPoint.Address, ipEndPoint.Port, connectAsyncCallBack, this);
                            };
                        }
                        tcpConnect = doSocketConnect;
                    }
                    else
                    {
                        if (connectCall == null)
                        {
                            connectCall = () =>
                            {
                                return SocketConnector.BeginConnect(ipUrl, urlPort, connectAsyncCallBack,this);
                            };
                        }
                        tcpConnect = connectCall;
                    }
                    if (sync && tcpConnect != null)
                    {
                        if (IS_DEBUG_SOCKET)
                        {
                            DebugLogWindow.Log("task = connect()");
                        }
                        iar = tcpConnect();
                        // A BeginConnect that finishes at once leaves isConnecting false, so the
                        // next ConnectAsync starts afresh instead of queueing.
                        if (!iar.IsCompleted)
                        {
                            isConnecting = true;
                        }
                    }
                    return result;
                }
                catch (Exception e)
                {
                    // An exception from BeginConnect is reported only as a false return; callBack
                    // is never pushed in that case.
                    result = false;
                }
                finally
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an endpoint only when host is a literal IPv4 or IPv6 address. A host name gives
        /// null, and the connect methods then use the name and port instead.
        /// </summary>
        public static IPEndPoint GetIpPort(string host, int port)
        {
            if (IS_DEBUG_SOCKET)
            {
                DebugLogWindow.Log(string.Format("Setup host {0} port {1} ", host, port));
            }
            IPAddress addr;
            if (IPAddress.TryParse(host, out addr))
            {
                return new IPEndPoint(addr, port);
            }
            return null;
        }

        /// <summary>
        /// Reports whether the connection is down: true when there is no connector or socket, when
        /// TcpClient.Connected is false, or when a SocketException is raised. As a side effect,
        /// while connected with no bytes waiting, it may send a keep-alive pack.
        /// </summary>
        public bool IsClosed()
        {
            var isNetClose = true;
            var isPollClosed = true;
            var oldConnected = false;
            var newConnected = false;
            var available = -1;
            bool isPeekClosed = true;

            int peekLen = 0;

            try
            {

                lock (locker)
                {
                    if (SocketConnector != null && SocketConnector.Client != null)
                    {
                        Socket clientX = SocketConnector.Client;

                        available = SocketConnector.Available;

                        oldConnected = SocketConnector.Connected;
                        isNetClose = !oldConnected;

                        if (clientX != null)
                        {
                            bool keepActDevice = false;
                            if (oldConnected && available <= 0)
                            {
                                if (IS_DEBUG_SOCKET)
                                {
                                    DebugLogWindow.LogWarning("RelatedTickCount "+RelatedTickCount+ " lastSendKeepAliveFrame "+lastSendKeepAliveFrame);
                                }
                                // A keep-alive is sent only when NewThread is set and more than
                                // SEND_KEEPALIVE_INTERVAL milliseconds of RelatedTickCount have
                                // passed. For example, with the last send at 1000 and the interval
                                // at 60, a call at 1061 sends and a call at 1060 does not.
                                if (NewThread != null && RelatedTickCount > (lastSendKeepAliveFrame + SEND_KEEPALIVE_INTERVAL) && lastSendKeepAliveFrame != RelatedTickCount)
                                {
                                    lastSendKeepAliveFrame = RelatedTickCount;
                                    if (IS_DEBUG_SOCKET)
                                    {
                                        DebugLogWindow.LogWarning("Send TCM_GATE_KEEPACTIVE " + lastSendKeepAliveFrame);
                                    }
                                    // The hook receives the raw socket before the keep-alive is
                                    // written.
                                    NewThread(clientX); //将原来的堵塞代码修改到线程中去 ,处理过慢会出现bug  警告信息 请谨慎处理 ！！！)
                                    // The client time field carries the send moment, truncated to
                                    // a whole uint of milliseconds.
                                    TCM_GATE_KEEPACTIVE gate = new TCM_GATE_KEEPACTIVE{ unClientTime = (uint)lastSendKeepAliveFrame};
                                    byte[] buf = NetPackSender.GetSendPack(0, (byte)CM_GATE.CM_GATE_KEEPACTIVE, gate, TankNetPackDefine.TCM_GATE_KEEPACTIVE_Length);
                                    // Socket.Send blocks the caller, which still holds the static
                                    // locker at this point.
                                    clientX.Send(buf);
                                }

                                isPeekClosed = peekLen == 0;

                                keepActDevice = true;
                            }


                            //书写调试项
                            newConnected = SocketConnector.Connected;
                            // Connected is read again because Socket.Connected reflects the state
                            // as of the last I/O operation, which may be the keep-alive send just
                            // made.
                            isNetClose = !newConnected;

                            if (keepActDevice && IS_DEBUG_SOCKET)
                            {
                                DebugLogWindow.Log(
                                    string.Format(
                                        "{5} socket isReady \nisPollClosed SelectRead {0} isPeekClosed {1} Available {2} oldConnected {3} newConnected:{4}",
                                        isPollClosed, isPeekClosed, available, oldConnected, newConnected,
                                        DateTime.Now.ToString()));
                            }
                        }
                    }
                }
            }
            catch (SocketException)
            {
                isNetClose = true;
            }

            return isNetClose;
        }

        public void ReadSocket()
        {
            if (debugVerbose)
            {
                DebugLogWindow.Log("TankNetSocket ReadSocket");
            }
            SocketReceiver.OnUpdateRecv();
        }

        /// <summary>
        /// Writes the whole array synchronously and flushes. It returns false instead of throwing
        /// when there is no stream, the data is null or empty, the stream is not writable, or the
        /// write fails.
        /// </summary>
        public override bool Send(byte[] data)
        {
            try
            {
                if (Stream == null)
                {
                    return false;
                }
                if (data == null)
                {
                    return false;
                }
                if (data.Length <= 0)
                {
                    return false;
                }
                if (!Stream.CanWrite)
                {
                    return false;
                }
                Stream.Write(data, 0, data.Length);
                Stream.Flush();
                if (debugVerbose)
                {
     

                }
            }
            catch (Exception e)
            {
                return false;
            }



            return true;
        }

        /// <summary>
        /// Stores both the parsed endpoint and the raw host and port. Assigning ipEndPoint also
        /// clears isReady, so the socket reports not ready until the next connect.
        /// </summary>
        public void Setup(string host, int port)
        {
            var ip = GetIpPort(host, port);
            ipEndPoint = ip;
            ipUrl = host;
            urlPort = port;
        }      

    
        public override bool IsConnected
        {
            // All three must hold: a completed base connect, a connector object, and
            // TcpClient.Connected.
            get { return IsReady && SocketConnector != null && SocketConnector.Connected; }
        }

        public override bool IsReady
        {
            get { return isReady && null != SocketConnector; }
        }
    }
}
