/*
 * Serializable holder for the send and receive timeouts, the no-delay switch and the buffer sizes
 * that TankNetSocket applies to its TcpClient and NetworkStream.
 */
using System;
using UnityEngine;

namespace TankUnity.Net
{
    [Serializable]
    public class TankNetSocketSetting
    {
        public bool bIsNoDelay;
        public int mRecvBufSize;
        [SerializeField]
        public int mRecvTimeOut;

        public int mSendBufSize;
        [SerializeField]
        public int mSendTimeOut;

        /// <summary>
        /// The parameter order differs from the field order: the send timeout comes first and the
        /// send buffer size last.
        /// </summary>
        public TankNetSocketSetting(int sendTimeOut, int recvTimeOut, bool noDelay, int recvBufSize, int sendBufSize)
        {
            mSendTimeOut = sendTimeOut;
            mRecvTimeOut = recvTimeOut;
            bIsNoDelay = noDelay;
            mRecvBufSize = recvBufSize;
            mSendBufSize = sendBufSize;
        }
    }
}
