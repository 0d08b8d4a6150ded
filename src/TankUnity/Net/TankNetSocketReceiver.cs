/*
 * Feeds received bytes into a CNetpackSplit buffer. Each ReadPack call takes at most one complete
 * pack out of it, hands the head and body to RecvCommand, and removes those bytes from the buffer.
 */
using System;
using static TankUnity.ProtoBuf.PROTO_GATEWAY;
using _TPACK_HEAD = TankUnity.Net.TankNetPackDefine._TPACK_HEAD;


namespace TankUnity.Net
{
    /// <summary>
    ///     TankNet Socket接收器
    /// </summary>
    public class TankNetSocketReceiver : TankNetPackReader
    {
        /// <summary>
        /// 注册命令接收执行
        /// </summary>
        public Func<_TPACK_HEAD, PackRecord, bool> RecvCommand;
        public CNetpackSplit m_oSplit = new CNetpackSplit();

        protected override void OnRecv(char[] buffer, ulong lens)
        {
            base.OnRecv(buffer, lens);
            // Received chars go to the base reader first and are then pushed into the splitter
            // that ReadPack reads from.
            m_oSplit.push_pack(ref buffer, lens);
        }

        #region Methods

        /// <summary>
        /// Returns true only after a pack was split and dispatched. Incomplete head or body data
        /// and an invalid length return false, so emptying the buffer takes repeated calls until
        /// one returns false.
        /// </summary>
        public bool ReadPack()
        {
            var result = true;
            _TPACK_HEAD m_Head = new _TPACK_HEAD();
            PackRecord m_Body = new PackRecord();
            int startIndex = -1;
            CNetpackSplit.SplitResult_t r = m_oSplit.split_pack(ref m_Head, ref m_Body, out startIndex);
            switch (r)
            {
                case CNetpackSplit.SplitResult_t.InvalidPackLength:
                    DebugUtil.DebugLogWindow.Log("InvalidPackLength");
                    //无效字节头
                    m_oSplit.OnInvalidPackLength();
                    return false;
                case CNetpackSplit.SplitResult_t.HeadDataNotEnough:
                    DebugUtil.DebugLogWindow.Log("HeadDataNotEnough");
                    return false;
                case CNetpackSplit.SplitResult_t.SPLIT_SUCCESS:
                    DebugUtil.DebugLogWindow.Log("SPLIT_SUCCESS");
                    if (RecvCommand != null)
                    {
                        RecvCommand(m_Head, m_Body);
                    }
                    // Consumed bytes are removed only after RecvCommand returns, and RecvCommand's
                    // own bool result is ignored.
                    m_oSplit.RemoveDeserializedPackInBuffer(startIndex);

                    break;
                case CNetpackSplit.SplitResult_t.BodyDataNotEnough:
                    DebugUtil.DebugLogWindow.Log("BodyDataNotEnough");
                    return false;
            }
            return result;
        }

        #endregion
    }
}
