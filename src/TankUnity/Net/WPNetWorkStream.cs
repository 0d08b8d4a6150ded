/*
 * Implements a Stream over WPTcpClient's asynchronous socket calls, using two growable byte
 * arrays. OnReceiveData appends received bytes to DataBuffer at Position and Read consumes them
 * from CurUsedPosition, so the unread data lies between the two. Write appends to SendBuffer at
 * CurSendBufferPosition, and DoSend hands the range from CurSendPosition to the socket, one send
 * at a time. OnSendData advances CurSendPosition and sends again if more bytes are waiting. Flush
 * rewinds a buffer and shrinks it to its default size only once all its data is consumed or sent;
 * all cursor changes happen under lock(this).
 */
using System;
using System.IO;
using System.Net.Sockets;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    public class WPNetWorkStream : Stream
    {
        public enum DetectBufferType
        {
            DBT_Read = 0,
            DBT_Write = 1,
        }
        /// <summary>
        /// Static counter, so each stream created gets a distinct id.
        /// </summary>
        private static int ID_SEED = 0;
        private int id = -1;
        public WPNetWorkStream(WPTcpClient socket)
        {
            this.Socket = socket;
            this.Position = 0;
            this.CurUsedPosition = 0;
            id = ++ID_SEED;
        }

        const int DEFAULT_R_SIZE = 1024;
        const int DEFAULT_S_SIZE = 256;
        internal IAsyncResult iar;
        protected bool Readable;
        protected WPTcpClient Socket;

        public int ReadTimeout;

        protected long CurBufferPosition;
        protected bool Writeable;
        public Action<bool> OnOperationError;
        /// <summary>
        /// Receive buffer, 1024 bytes at first; it grows on demand, and Flush cuts it back to 1024.
        /// </summary>
        public byte[] DataBuffer = new byte[DEFAULT_R_SIZE];
        /// <summary>
        /// Send buffer, 256 bytes at first; DetectBufferValid grows it and Flush resets it.
        /// </summary>
        public byte[] SendBuffer = new byte[DEFAULT_S_SIZE];

        public override bool CanRead
        {
            get { return Socket != null; }
        }

        public override bool CanSeek
        {
            // True only while the receive buffer exists and is non-empty, so it turns false after
            // ReleaseNetBuffer.
            get { return DataBuffer != null ? DataBuffer.Length > 0 : false; }
        }

        public bool CanTimeOut
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        /// <summary>
        /// network receive data length
        /// </summary>
        public bool DataAvailable
        {
            get { return Socket != null ? AvailableReceiveDataLength != 0 : false; }
        }

        /// <summary>
        /// network receive data length
        /// </summary>
        public int AvailableReceiveDataLength
        {
            get
            {
                lock (this)
                {
                    // Unread bytes are the append end minus the read cursor; for example, 300
                    // received and 120 read leaves 180.
                    return (int)(this.Position - CurUsedPosition);
                }
            }
        }

        public override long Length
        {
            get
            {
                // Reports the receive buffer's capacity, not the amount of data in it.
                return this.DataBuffer.Length;
            }
        }

        public override long Position
        {
            get
            {
                return CurBufferPosition;
            }
            set
            {
                CurBufferPosition = value;
            }
        }

        /// <summary>
        /// break connection
        /// </summary>
        public void ReleaseNetBuffer()
        {
            // After this, the receive and send callbacks find null buffers and close the socket
            // instead of copying.
            DataBuffer = null;
            SendBuffer = null;
        }

        public override void Flush()
        {
            lock (this)
            {
                // Rewinds only when every received byte has been read and no copy is in progress;
                // otherwise unread data keeps its place.
                if (CurUsedPosition == Position && !bRcvAsyncing)
                {
                    Position = 0;
                    CurUsedPosition = 0;
                    // The buffer is replaced by an empty array of default size, dropping its
                    // contents; the rewind above has already left nothing unread.
                    if (DataBuffer.Length > DEFAULT_R_SIZE)
                    {
                        // 调小
                        this.DataBuffer = ResizeBuffer(DataBuffer, DEFAULT_R_SIZE, true);
                    }
                }
                // The send side follows the same rule: it rewinds and shrinks only when all
                // appended bytes were sent and no send bookkeeping is running.
                if (CurSendBufferPosition == CurSendPosition && !bSendAsyncing)
                {
                    CurSendBufferPosition = 0;
                    CurSendPosition = 0;
                    if (SendBuffer.Length > DEFAULT_S_SIZE)
                    {
                        SendBuffer = ResizeBuffer(SendBuffer, DEFAULT_S_SIZE, true);
                    }
                }
            }
        }
        /// <summary>
        /// 重新调整buffer length;
        /// </summary>
        /// <param name="newLength"></param>
        /// <returns>重新调整大小的buffer</returns>
        public byte[] ResizeBuffer(byte[] dstBuffer,long newLength,bool forceClear = false)
        {
            long tmpLen = newLength;
            // With forceClear, the old contents are dropped and the result has exactly newLength
            // bytes. Otherwise a request smaller than the current array returns that array as is,
            // and a larger or equal one returns a copy sized newLength plus 256; for example, 1024
            // bytes asked to hold 1100 become 1356.
            if (tmpLen<dstBuffer.Length&&(!forceClear))
            {
                return dstBuffer;
            }
            
            byte[] newBufffer = new byte[tmpLen + (forceClear ? 0 : DEFAULT_S_SIZE)];
            if (!forceClear)
            {
                Buffer.BlockCopy(dstBuffer, 0, newBufffer, 0, dstBuffer.Length); //减少了多次copy
            }
            return newBufffer;
        }


        /// <summary>
        /// check up buffer valid
        /// </summary>
        /// <param name="size"></param>
        /// <param name="type"></param>
        public void DetectBufferValid(int size, DetectBufferType type)
        {
            var max = type == DetectBufferType.DBT_Read ? DataBuffer.Length : SendBuffer.Length;
            // The space needed is the incoming size plus the current append end of the chosen
            // buffer; reaching the capacity exactly also counts as full.
            int expectLen = size + (int)(type == DetectBufferType.DBT_Read ? Position : CurSendBufferPosition);
            if (expectLen >= max)
            {
                // Flush is tried first, since rewinding to zero may already make room without
                // growing the buffer.
                Flush();
                lock (this)
                {

                    max = type == DetectBufferType.DBT_Read ? DataBuffer.Length : SendBuffer.Length;
                    expectLen = size + (int)(type == DetectBufferType.DBT_Read ? Position : CurSendBufferPosition);
                    if (expectLen >= max)
                    {
                        switch (type)
                        {
                            case DetectBufferType.DBT_Read:
                                // Growth is skipped while the matching copy or send bookkeeping is
                                // in progress.
                                if (!bRcvAsyncing)
                                {
                                    DataBuffer = ResizeBuffer(DataBuffer, expectLen);
                                }
                                break;
                            case DetectBufferType.DBT_Write:
                                if (!bSendAsyncing)
                                {
                                    SendBuffer = ResizeBuffer(SendBuffer, expectLen);
                                }
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 从网络层读取数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public override int Read(byte[] buffer, int offset, int size)
        {
            lock (this)
            {
                int availLen = (int)(this.Position - CurUsedPosition);
                if (availLen == 0)
                {
                    // Read never blocks: with nothing buffered it returns 0 at once.
                    return 0;
                }
                int minLen = size;
                if (availLen < minLen)
                {
                    minLen = availLen;
                }
                Buffer.BlockCopy(this.DataBuffer, (int)CurUsedPosition, buffer, offset, minLen);
                // The read cursor moves by the bytes copied; the space is reclaimed only by a
                // later Flush.
                CurUsedPosition += minLen;
                return minLen;
            }
        }

        /// <summary>
        /// Every receive or send failure ends here, by closing the owning client.
        /// </summary>
        protected void DoOpError()
        {
            Socket.Close();
        }

        protected long CurUsedPosition;

        bool bRcvAsyncing;
        bool bSendAsyncing;

        /// <summary>
        /// Runs when a receive completes. On success it makes room, appends the bytes and re-arms
        /// the next receive; zero bytes means the peer closed, so the socket is closed. On error it
        /// logs and closes the socket.
        /// </summary>
        public void OnReceiveData(object s, SocketAsyncEventArgs e)
        {
            if (DataBuffer == null)
            {
                DoOpError();
                return;
            }
            if (e.SocketError == SocketError.Success)
            {
                // Zero bytes on a successful receive means the peer closed the connection.
                if (e.BytesTransferred == 0)
                {
                    DoOpError();
                    return;
                }
                // Room is ensured before taking the lock, so the copy below can append at
                // Position.
                DetectBufferValid(e.BytesTransferred, DetectBufferType.DBT_Read);
                lock (this)
                {
                    // This flag makes Flush and DetectBufferValid leave the receive buffer alone
                    // during the copy.
                    bRcvAsyncing = true;
                    if (e.BytesTransferred != 0)
                    {
                        Buffer.BlockCopy(e.Buffer, e.Offset, this.DataBuffer, (int)this.Position, e.BytesTransferred);
                    }
                    this.Position += e.BytesTransferred;
                    bRcvAsyncing = false;
                    // Re-arms the next receive, which keeps one receive outstanding for as long as
                    // the socket stays open.
                    Socket.ReceiveAsync();
                }
            }
            else
            {
                Debugger.Log(e.SocketError.ToString());
                DoOpError();
            }
        }

        public void OnSendData(object s, SocketAsyncEventArgs e)
        {
            if (SendBuffer == null)
            {
                DoOpError();
                return;
            }
            if (e.SocketError != SocketError.Success)
            {
                Debugger.Log(e.SocketError.ToString());
                DoOpError();
            }
            else
            {
                lock (this)
                {
                    bSendAsyncing = true;
                    // bIsSending is cleared before checking for leftovers, so DoSend below can
                    // start the next send.
                    bIsSending = false;
                    CurSendPosition += e.BytesTransferred;
                    // Bytes confirmed as sent must not pass the append end; if they do, the error
                    // is logged and OnOperationError is raised.
                    if (CurSendPosition > CurSendBufferPosition)
                    {
                        GameUtil.LogError("Send Data Error Sended Data more the the buffer it is a Huge ERROR!!!!", true);
                        if (OnOperationError != null)
                        {
                            OnOperationError(false);
                        }
                    }
                    bSendAsyncing = false;
                }
                // Bytes written while the previous send was in flight are sent now.
                if (IsSendPre())
                {
                    DoSend();
                }
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // Returns the current position unchanged for any offset and origin.
            return this.Position;
        }

        public override void SetLength(long value)
        {
            // Replaces the receive buffer with an empty array of the requested length; Position
            // and CurUsedPosition keep their values.
            DataBuffer =ResizeBuffer( DataBuffer, value, true);
        }


        /// <summary>
        /// Append end of SendBuffer.
        /// </summary>
        protected int CurSendBufferPosition;
        /// <summary>
        /// True while a socket send is outstanding; DoSend checks it so that only one send runs at
        /// a time.
        /// </summary>
        protected bool bIsSending;
        /// <summary>
        /// Bytes of SendBuffer already confirmed as sent.
        /// </summary>
        protected int CurSendPosition;
        protected bool IsSendPre()
        {
            lock (this)
            {
                return CurSendBufferPosition != CurSendPosition;
            }
        }

        protected void DoSend()
        {
            lock (this)
            {
                if (!bIsSending && IsSendPre())
                {
                    bIsSending = true;
                    // Sends everything appended so far, starting at the first unsent byte; for
                    // example, cursors at 40 and 100 send 60 bytes from offset 40.
                    Socket.SendAsync(SendBuffer, CurSendPosition, (int)(CurSendBufferPosition - CurSendPosition));
                }
            }
        }

        public override void Write(byte[] buffer, int offset, int length)
        {
            if (Socket == null || !CanWrite)
            {
                // CanWrite is always true, so only a missing socket raises this exception.
                throw new Exception();
            }

            // Capacity is checked before taking the lock, so DetectBufferValid can Flush and
            // resize first.
            DetectBufferValid(length, DetectBufferType.DBT_Write);

            lock (this)
            {
                Buffer.BlockCopy(buffer, offset, SendBuffer, (int)CurSendBufferPosition, length);
                CurSendBufferPosition += length;
            }
            // Starts a send at once unless one is already outstanding; in that case OnSendData
            // picks up the new bytes when the current send completes.
            DoSend();
        }
    }
}
