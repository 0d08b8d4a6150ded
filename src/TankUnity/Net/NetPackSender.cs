/*
 * Builds outgoing packs as a single byte array: a head struct (command type, command, and usLen
 * set to head length plus body length) serialized by ByteUtil.StructToBytes, followed by the body.
 * GetProtoPack serializes a protobuf message through the shared model from SerializeUtil.
 * GetSendPack marshals a fixed-layout struct. GetProtoPackBytes and GetProtoPackHead return only a
 * head.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using TankUnity.Common;
using ProtoBuf.Meta;

namespace TankUnity.Net
{
    static class NetPackSender
    {
        internal static bool debugVerbose = false;

        internal static byte[] GetProtoPack<T>(byte _btCmdType, byte _btCmd, T _pBuffer) where T : class, global::ProtoBuf.IExtensible
        {
            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GetProtoPack _btCmdType {0} _btCmd {1}", _btCmdType, _btCmd));
            }
            if (_pBuffer == null)
            {
                return null;
            }

            byte[] body = null;
            using (MemoryStream ms = new MemoryStream())
            {
                ArenaRoom20130903 model = SerializeUtil.GetArenaRoomObject();

                // A type not registered in the shared model leaves body null, so null is returned.
                if (model.IsDefined(typeof(T)))
                {
                    model.Serialize(ms, _pBuffer);
                    body = ms.GetBuffer();
                    body = ms.ToArray();
                }
            }
            if (body == null)
            {
                return null;
            }

            ulong _nLen = (ulong)body.Length;

            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GetProtoPack _nLen {0} ", _nLen));
            }
            // An empty serialization also returns null rather than a head-only pack.
            if (_nLen <= 0)
            {
                return null;
            }

            ulong _nSendLen = TankNetPackDefine._TPACK_HEAD_Length + _nLen;

            TankNetPackDefine._TPACK_HEAD _stHead;
            _stHead = new TankNetPackDefine._TPACK_HEAD();
            _stHead.btCmdType = _btCmdType;
            _stHead.btCommand = _btCmd;
            // usLen is 16 bits, so the cast wraps totals above 65535; a 70000-byte total would be
            // written as 4464.
            _stHead.usLen = (ushort)_nSendLen;

            byte[] pPackageHeadBytes = ByteUtil.StructToBytes(_stHead, TankNetPackDefine._TPACK_HEAD_Length);

            byte[] pbBuffer = new byte[_nSendLen];
            Array.Copy(pPackageHeadBytes, 0, pbBuffer, 0, TankNetPackDefine._TPACK_HEAD_Length);
            Array.Copy(body, 0, pbBuffer, TankNetPackDefine._TPACK_HEAD_Length, (long)_nLen);

            return pbBuffer;
        }


        /// <summary>
        /// The body bytes are not part of the result; only their length goes into usLen.
        /// </summary>
        internal static byte[] GetProtoPackBytes(byte _btCmdType, byte _btCmd, byte[] body)
        {
            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GetProtoPackBytes _btCmdType {0} _btCmd {1}", _btCmdType, _btCmd));
            }
            if (body == null)
            {
                return null;
            }

            ulong _nLen = (ulong)body.Length;

            ulong _nSendLen = TankNetPackDefine._TPACK_HEAD_Length + _nLen;

            TankNetPackDefine._TPACK_HEAD _stHead;
            _stHead = new TankNetPackDefine._TPACK_HEAD();
            _stHead.btCmdType = _btCmdType;
            _stHead.btCommand = _btCmd;
            _stHead.usLen = (ushort)_nSendLen;
  
            return ByteUtil.StructToBytes(_stHead, TankNetPackDefine._TPACK_HEAD_Length);
        }

        /// <summary>
        /// usLen equals the head length, which marks a pack with no body.
        /// </summary>
        internal static byte[] GetProtoPackHead(byte _btCmdType, byte _btCmd)
        {
            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GetProtoPackHead _btCmdType {0} _btCmd {1}", _btCmdType, _btCmd));
            }

            ulong _nSendLen = (ulong)TankNetPackDefine._TPACK_HEAD_Length;

            TankNetPackDefine._TPACK_HEAD _stHead;
            _stHead = new TankNetPackDefine._TPACK_HEAD();
            _stHead.btCmdType = _btCmdType;
            _stHead.btCommand = _btCmd;
            _stHead.usLen = (ushort)_nSendLen;

            return ByteUtil.StructToBytes(_stHead, TankNetPackDefine._TPACK_HEAD_Length);
        }


        /// <summary>
        /// _nLen is the number of bytes marshalled from _pBuffer, and the result is the head length
        /// plus _nLen. A null buffer or a zero length returns null.
        /// </summary>
        internal static byte[] GetSendPack(byte _btCmdType, byte _btCmd, object _pBuffer, ulong _nLen)
        {
            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GetSendPack _btCmdType {0} _btCmd {1} _nLen {2}", _btCmdType, _btCmd, _nLen));
            }
            if (_pBuffer == null || _nLen <= 0)
            {
                return null;
            }

            ulong _nSendLen = TankNetPackDefine._TPACK_HEAD_Length + _nLen;

            TankNetPackDefine._TPACK_HEAD _stHead;
            _stHead = new TankNetPackDefine._TPACK_HEAD();
            _stHead.btCmdType = _btCmdType;
            _stHead.btCommand = _btCmd;
            _stHead.usLen = (ushort)_nSendLen;

            byte[] pPackageHeadBytes = ByteUtil.StructToBytes(_stHead, TankNetPackDefine._TPACK_HEAD_Length);
            byte[] pPackageBodyBytes = ByteUtil.StructToBytes(_pBuffer, (int)_nLen);

            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GetSendPack head body"));
            }
            byte[] pbBuffer = new byte[_nSendLen];
            Array.Copy(pPackageHeadBytes, 0, pbBuffer, 0, TankNetPackDefine._TPACK_HEAD_Length);
            Array.Copy(pPackageBodyBytes, 0, pbBuffer, TankNetPackDefine._TPACK_HEAD_Length, (long)_nLen);

            return pbBuffer;
        }
    }
}
