/*
 * Reassembles framed packs from chars received off a link. push_pack appends the received data to
 * m_arrSavePack. split_pack then peels one pack at a time from m_nBegin, reading a head whose
 * usLen is the total pack length and then copying the body. Consumed chars stay in the list until
 * RemoveDeserializedPackInBuffer drops them from the front and shifts the cursors. m_nSaveLen
 * counts the chars not yet consumed.
 */
using System.Collections.Generic;
using UnityEngine;


namespace TankUnity.Net
{
    public class CNetpackSplit
    {
        /// <summary>
        /// Non-success values tell the caller why splitting stopped: more chars are needed for the
        /// head or the body, or the length field is outside the accepted range.
        /// </summary>
        public enum SplitResult_t
        {
        
            BodyDataNotEnough   = 2,    
            HeadDataNotEnough   = 0,    
            InvalidPackLength   = -1,   
            SPLIT_SUCCESS       = 1,    
        }

        public const int HeadLength = 4;
        public const int SavePackMaxLength = 4096;

        /// <summary>
        /// Running total of chars dropped from the front of the buffer; only
        /// RemoveDeserializedPackInBuffer increases it.
        /// </summary>
        public int deserializedTotalBytes = 0;
        /// <summary>
        /// Index in m_arrSavePack of the next unconsumed char; split_pack advances it and removals
        /// shift it left.
        /// </summary>
        private ulong m_nBegin = 0;
        private ulong m_nEnd = 0;
        /// <summary>
        /// Count of pushed chars not yet consumed by split_pack.
        /// </summary>
        private ulong m_nSaveLen = 0;
        private MyList<char> m_arrSavePack = new MyList<char>();

        public CNetpackSplit()
        {
            
        }

        public static bool debugVerbose = false;

        private void clear()
        {
            m_nSaveLen = 0;
            m_nBegin = 0;
            m_nEnd = 0;
        }

        public TankNetPackDefine._TPACK_HEAD GetPackHead()
        {
            return GetPackHead((int)m_nBegin, m_arrSavePack);
        }
        /// <summary>
        /// If fewer than HeadLength chars exist from b on, a default head is returned instead of
        /// throwing. Each char is converted with Convert.ToByte, which throws for values above 255.
        /// </summary>
        public static TankNetPackDefine._TPACK_HEAD GetPackHead(int b, MyList<char> list)
        {
            if(list == null || list.Count <  HeadLength + b)
            {
               return new TankNetPackDefine._TPACK_HEAD();
            }
            // each reading thread (one a link) reads its head into a buffer of its own
            byte[] head = new byte[HeadLength];
            head[0] = System.Convert.ToByte(list[b + 0]);
            head[1] = System.Convert.ToByte(list[b + 1]);
            head[2] = System.Convert.ToByte(list[b + 2]);
            head[3] = System.Convert.ToByte(list[b + 3]);
            return (TankNetPackDefine._TPACK_HEAD)TankUnity.Common.ByteUtil.BytesToStuct(head, typeof(TankNetPackDefine._TPACK_HEAD),
                    TankNetPackDefine._TPACK_HEAD_Length);
        }
        public void OnInvalidPackLength()
        {
            if(debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log("InvalidPackLength ");
            }
        }
        public void push_pack(ref char[] _szBuffer, ulong _nBufferLen)
        {
            
            if (_nBufferLen == 0)
            {
                return;
            }
            if (m_nSaveLen == 0)
            {
                m_nBegin = 0;
                m_nEnd = 0;
            }
            
            char[] received = _szBuffer;
            // Only the first _nBufferLen chars are stored; a 1024-char buffer with length 300 is
            // copied down to 300 chars.
            if ((ulong)_szBuffer.Length > _nBufferLen)
            {
                received = new char[_nBufferLen];
                System.Array.Copy(_szBuffer, received, (long)_nBufferLen);
            }
            m_arrSavePack.AddRange(received);
            m_nSaveLen += _nBufferLen;
            m_nEnd += _nBufferLen;
        }

        public int SavePackCount
        {
            get
            {
                return m_arrSavePack.Count;
            }
        }

        public void RemoveDeserializedPackInBuffer()
        {
            // Everything before the unconsumed tail counts as consumed: with Count 100 and
            // m_nSaveLen 30, the first 70 chars go.
            int removeLenAll = SavePackCount - (int)m_nSaveLen;
            RemoveDeserializedPackInBuffer(removeLenAll);
        }

        /// <summary>
        /// Removing from the front shifts both cursors left, clamped at 0 because they are
        /// unsigned. A removeLen of zero or less changes nothing.
        /// </summary>
        public void RemoveDeserializedPackInBuffer(int removeLen)
        {
            if (removeLen > 0)
            {
                m_arrSavePack.RemoveRange(0, removeLen);
                if (m_nBegin >= (ulong)removeLen)
                {
                    m_nBegin -= (ulong)removeLen;
                }
                else
                {
                    m_nBegin = 0;
                }
                if (m_nEnd >= (ulong)removeLen)
                {
                    m_nEnd -= (ulong)removeLen;
                }
                else
                {
                    m_nEnd = 0;
                }
                deserializedTotalBytes += removeLen;
            }
        }

        /// <summary>
        /// On success the head, a copy of the body and length = usLen are output, and the cursor
        /// moves past the whole pack. For example, with m_nBegin 0, 12 chars buffered and usLen 10,
        /// the body is 6 chars copied from index 4, and m_nBegin ends at 10.
        /// </summary>
        public SplitResult_t split_pack(ref TankNetPackDefine._TPACK_HEAD _stOutPackHead, ref PackRecord _stOutPackRecord, out int length)
        {
            length = -1;
            // The cursor is untouched on this return, so the same call can succeed after more
            // chars are pushed.
            if (m_nBegin + TankNetPackDefine._TPACK_HEAD_Length > (ulong)SavePackCount)
            {// HEAD 	length not enough
                return SplitResult_t.HeadDataNotEnough;
            }

            TankNetPackDefine._TPACK_HEAD stHead = this.GetPackHead();
            // usLen includes the head itself, so a smaller value cannot describe a pack; accepted
            // lengths run from the head length to 65519.
            if (TankNetPackDefine._TPACK_HEAD_Length > stHead.usLen )
            {
                return SplitResult_t.InvalidPackLength;
            }

            if (stHead.usLen >= 65520)
            {
                return SplitResult_t.InvalidPackLength;
            }

            // body length not enough
            if (m_nBegin + stHead.usLen > (ulong)SavePackCount)
            {
                // The whole pack, head included, must already be buffered.
                return SplitResult_t.BodyDataNotEnough;
            }

            _stOutPackHead = stHead;

            ulong nRestLen = (ulong)(stHead.usLen - TankNetPackDefine._TPACK_HEAD_Length);
            length = stHead.usLen;

            // clear save len
            m_nSaveLen -= TankNetPackDefine._TPACK_HEAD_Length;
            if (m_nSaveLen == 0)
            {
                m_nBegin = 0;
                m_nEnd = 0;
            }
            else
            {
                m_nBegin += TankNetPackDefine._TPACK_HEAD_Length;
            }

            // A head-only pack gives a null body, nPackLen 0 and a reported length equal to the
            // head length.
            if (nRestLen == 0)
            {
                m_nBegin = (ulong)m_arrSavePack.Count - m_nSaveLen;
                
                _stOutPackRecord.pPackData = null;
                _stOutPackRecord.nPackLen = 0;
                length = TankNetPackDefine._TPACK_HEAD_Length;
                return SplitResult_t.SPLIT_SUCCESS;
            }

            int fixedBufferRemainCount = m_arrSavePack.Count - (int)m_nBegin;

            // GetRange copies the body chars, so the record's data no longer depends on later
            // removals from m_arrSavePack.
            MyList<char> fixedBuffer = m_arrSavePack.GetRange((int)m_nBegin, (int)nRestLen);
            if (debugVerbose && fixedBuffer.Count != fixedBufferRemainCount)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("fixedLen: {0} remainLen: {1}",
                    fixedBuffer.Count, fixedBufferRemainCount));
            }

            _stOutPackRecord.pPackData = fixedBuffer.GetDatas();
            _stOutPackRecord.nPackLen = nRestLen;

            m_nBegin += nRestLen;
            m_nSaveLen -= nRestLen;
            // Once everything is consumed, both cursors sit at the end of the list.
            if (m_nSaveLen == 0)
            {
                m_nBegin = (ulong)m_arrSavePack.Count;
                m_nEnd = m_nBegin;
            }
            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(DebugUtil.TankNetDebugger.PackHead(_stOutPackHead));
                DebugUtil.DebugLogWindow.Log(DebugUtil.TankNetDebugger.PackRecord(_stOutPackRecord));
            }
            return SplitResult_t.SPLIT_SUCCESS;
            
        }
    }
}
