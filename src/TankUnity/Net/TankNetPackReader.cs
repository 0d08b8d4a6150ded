using System;
using System.Net.Sockets;
using TankUnity.Common;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    /// <summary>
    /// Reads what has arrived on the socket's stream, without blocking, and hands it to OnRecv as
    /// chars, one byte a char. When the server has closed the link (the stream reads 0 bytes) or
    /// the stream fails, it closes the socket, so the socket reports itself closed.
    /// </summary>
    public class TankNetPackReader
    {
        protected NetworkStream mStream;
        protected TankNetSocket mSocket;
        protected byte[] mReadBuffer = new byte[CNetpackSplit.SavePackMaxLength];

        public void Setup(NetworkStream stream, TankNetSocket socket)
        {
            mStream = stream;
            mSocket = socket;
        }

        public void Close()
        {
            mStream = null;
            mSocket = null;
        }

        /// <summary>
        /// Reads everything waiting now. May run on the connector's thread.
        /// </summary>
        public void OnUpdateRecv()
        {
            NetworkStream stream = mStream;
            TankNetSocket socket = mSocket;
            if (stream == null)
            {
                return;
            }
            try
            {
                // SelectRead is true when data waits or when the other side has closed.
                while (stream.Socket.Poll(0, SelectMode.SelectRead))
                {
                    int len = stream.Read(mReadBuffer, 0, mReadBuffer.Length);
                    if (len <= 0)
                    {
                        DebugLogWindow.Log("TankNetPackReader: closed by the server");
                        socket.Close();
                        return;
                    }
                    OnRecv(ByteUtil.ToChars(mReadBuffer, len), (ulong)len);
                }
            }
            catch (Exception e)
            {
                DebugLogWindow.Log("TankNetPackReader: " + e.Message);
                socket.Close();
            }
        }

        protected virtual void OnRecv(char[] buffer, ulong lens)
        {
            if (ByteUtil.IS_DEBUG_PACKDATA)
            {
                DebugLogWindow.Log(string.Format("OnRecv {0} [{1}]", lens, BitConverter.ToString(ByteUtil.ToBytes(buffer))));
            }
        }
    }
}
