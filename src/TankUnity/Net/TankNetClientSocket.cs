using System;
using TankUnity.ProtoBuf;

namespace TankUnity.Net
{
    /// <summary>
    /// 客户端连接：a TankNetSocket with its receiver. TryRead reads what has arrived, splits it into
    /// packs, answers the gateway's own packs (command type 0) itself and hands every other pack
    /// to RecvCommand.
    /// </summary>
    public class TankNetClientSocket : ITankNetClientSocket
    {
        /// <summary>
        /// Send and receive timeouts of new sockets, in milliseconds.
        /// </summary>
        public static int SOCKET_SEND_TIMEOUT = 5000;
        public static int SOCKET_RECEIVE_TIMEOUT = 5000;

        public const int SOCKET_BUFFER_SIZE = 8192;

        public Func<TankNetPackDefine._TPACK_HEAD, PackRecord, bool> RecvCommand;

        protected TankNetSocket mSocket;

        public static TankNetSocketSetting DefaultSetting()
        {
            return new TankNetSocketSetting(SOCKET_SEND_TIMEOUT, SOCKET_RECEIVE_TIMEOUT, true, SOCKET_BUFFER_SIZE, SOCKET_BUFFER_SIZE);
        }

        public void Setup(string ip, int port, TankNetSocketSetting setting)
        {
            CloseSocket();
            mSocket = new TankNetSocket();
            mSocket.Setting = setting;
            mSocket.Setup(ip, port);
            mSocket.SocketReceiver.RecvCommand = OnRecvCommand;
        }

        /// <summary>
        /// Blocks until connected or refused.
        /// </summary>
        public bool TryConnect()
        {
            return mSocket != null && mSocket.Connect();
        }

        public bool CloseSocket()
        {
            return mSocket == null || mSocket.Close();
        }

        /// <summary>
        /// False once the link is closed; the packs that arrived before are still handed on.
        /// TankNetSocket.IsClosed also sends the keep-alive when it is due.
        /// </summary>
        public bool TryRead()
        {
            if (mSocket == null || !mSocket.IsReady)
            {
                return false;
            }
            mSocket.ReadSocket();
            while (mSocket.SocketReceiver.ReadPack())
            {
            }
            return !mSocket.IsClosed();
        }

        /// <summary>
        /// Under TankNetSocket's lock, which the keep-alive is written under too, so packs never
        /// interleave.
        /// </summary>
        public bool Send(byte[] data)
        {
            if (mSocket == null)
            {
                return false;
            }
            lock (TankNetSocket.locker)
            {
                return mSocket.Send(data);
            }
        }

        public bool mIsConnected
        {
            get { return mSocket != null && mSocket.IsConnected; }
        }

        public bool mIsReady
        {
            get { return mSocket != null && mSocket.IsReady; }
        }

        protected bool OnRecvCommand(TankNetPackDefine._TPACK_HEAD head, PackRecord body)
        {
            if (head.btCmdType == PROTO_GATEWAY.CMD_TYPE_GATE)
            {
                return NetGatePackReceiver.GatewayCommand(SendGatePack, ref head, ref body);
            }
            return RecvCommand != null && RecvCommand(head, body);
        }

        private void SendGatePack(byte[] data)
        {
            Send(data);
        }
    }
}
