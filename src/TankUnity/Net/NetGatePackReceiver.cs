/*
 * Handles gateway control packs. GatewayCommand picks a branch from the head's btCommand and
 * decodes the fixed-layout body with ByteUtil.BytesToStuct. For crypto init and keep-alive it
 * builds a reply with NetPackSender.GetSendPack and hands those bytes to onSendByte. The return
 * value says whether the body was decoded, and unknown commands return false.
 */
using System;
using UnityEngine;
using TankUnity.ProtoBuf;
using static TankUnity.ProtoBuf.PROTO_GATEWAY;

namespace TankUnity.Net
{
    public static class NetGatePackReceiver
    {
        public static bool debugVerbose = false;

        /// <summary>
        /// Any exception while converting or decoding is caught; success becomes false and a
        /// default-constructed struct is returned.
        /// </summary>
        public static TSM_GATE_KEEPACTIVE DeserializeGate(PackRecord _stOutPackRecord, out bool success)
        {
            success = true;
            TSM_GATE_KEEPACTIVE data = new TSM_GATE_KEEPACTIVE();
            try
            {
                data = (TSM_GATE_KEEPACTIVE)TankUnity.Common.ByteUtil.BytesToStuct(TankUnity.Common.ByteUtil.ToBytes(_stOutPackRecord.pPackData),
                 typeof(TSM_GATE_KEEPACTIVE), TankNetPackDefine.TSM_GATE_KEEPACTIVE_Length);
            }
            catch
            {

                success = false;
            }
            return data;
        }

        /// <summary>
        /// Follows the same pattern as DeserializeGate: a failure sets success to false and returns
        /// a default-constructed struct.
        /// </summary>
        public static TSM_GATE_INIT_CRYPTO DeserializeSM_GATE_INIT_CRYPTO(PackRecord _stOutPackRecord, out bool success)
        {
            success = true;
            TSM_GATE_INIT_CRYPTO stGateInitCrypto = new TSM_GATE_INIT_CRYPTO();
            try
            {
                stGateInitCrypto = (TSM_GATE_INIT_CRYPTO)TankUnity.Common.ByteUtil.BytesToStuct(TankUnity.Common.ByteUtil.ToBytes(_stOutPackRecord.pPackData),
                    typeof(TSM_GATE_INIT_CRYPTO), TankNetPackDefine.TSM_GATE_INIT_CRYPTO_Length);
            }
            catch
            {
                success = false;
            }
            return stGateInitCrypto;
        }

        /// <summary>
        /// _stOutPackRecord must hold the body that split_pack produced for this head. When
        /// onSendByte is null, the reply is still built but never sent.
        /// </summary>
        public static bool GatewayCommand(Action<byte[]> onSendByte, ref TankNetPackDefine._TPACK_HEAD _stOutPackHead, ref PackRecord _stOutPackRecord)
        {
            byte[] pPackData;
            bool success = false;
            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log(string.Format("GatewayCommand: usLen {0}\ncmdType {1}\nbtCmd {2}", _stOutPackHead.usLen, _stOutPackHead.btCmdType, _stOutPackHead.btCommand));
            }
            // The command byte is cast to the gateway enum; values that match no case fall through
            // to the final log and return.
            TankUnity.ProtoBuf.PROTO_GATEWAY.SM_GATE cmd = (TankUnity.ProtoBuf.PROTO_GATEWAY.SM_GATE)_stOutPackHead.btCommand;
            switch (cmd)
            {
                case TankUnity.ProtoBuf.PROTO_GATEWAY.SM_GATE.SM_GATE_INIT_CRYPTO:
                    {
                        if (debugVerbose)
                        {
                            DebugUtil.DebugLogWindow.Log("SM_GATE_INIT_CRYPTO");
                        }
                        //turn back
                        TankUnity.ProtoBuf.PROTO_GATEWAY.TSM_GATE_INIT_CRYPTO stGateInitCrypto = DeserializeSM_GATE_INIT_CRYPTO(_stOutPackRecord, out success);
                        if (success)
                        {
                            // The reply echoes the decode and encode values just received.
                            TankUnity.ProtoBuf.PROTO_GATEWAY.TCM_GATE_INIT_CRYPTO_RESULT result = new global::TankUnity.ProtoBuf.PROTO_GATEWAY.TCM_GATE_INIT_CRYPTO_RESULT()
                            {
                                unDecode = stGateInitCrypto.unDecode,
                                unEncode = stGateInitCrypto.unEncode,

                            };
                            // This reply goes out with command type 0 and command 0, with a body
                            // of CRYPTO_Length bytes.
                            pPackData = NetPackSender.GetSendPack(0, 0, result, TankNetPackDefine.CRYPTO_Length);
                            if (onSendByte != null)
                                onSendByte(pPackData);
                        }
                        return success;
                    }
               

                case TankUnity.ProtoBuf.PROTO_GATEWAY.SM_GATE.SM_GATE_KEEPACTIVE:
                    {
                        if (debugVerbose)
                        {
                            DebugUtil.DebugLogWindow.Log("SM_GATE_KEEPACTIVE");
                        }
                        TankUnity.ProtoBuf.PROTO_GATEWAY.TSM_GATE_KEEPACTIVE stGateKeepActive = DeserializeGate(_stOutPackRecord, out success);
                        if (success)
                        {
                            TankUnity.ProtoBuf.PROTO_GATEWAY.TCM_GATE_KEEPACTIVE_RESULT result = new global::TankUnity.ProtoBuf.PROTO_GATEWAY.TCM_GATE_KEEPACTIVE_RESULT()
                            {
                                // The keep-alive reply echoes the gate time it received.
                                unGateTime = stGateKeepActive.unGateTime
                            };
                            // The reply uses command type 0 with the keep-alive result command.
                            pPackData = NetPackSender.GetSendPack(0, (byte)TankUnity.ProtoBuf.PROTO_GATEWAY.CM_GATE.CM_GATE_KEEPACTIVE_RESULT, result, TankNetPackDefine.TCM_GATE_KEEPACTIVE_RESULT_Length);
                            if (onSendByte != null)
                                onSendByte(pPackData);
                        }
                        return success;
                    }

                case TankUnity.ProtoBuf.PROTO_GATEWAY.SM_GATE.SM_GATE_KEEPACTIVE_RESULT:
                    {
                        // Keep-alive results carry nothing to decode, and nothing is sent back.
                        success = true;
                        if (debugVerbose)
                        {
                            DebugUtil.DebugLogWindow.Log("SM_GATE_KEEPACTIVE_RESULT");
                        }
                        return success;
                    }
            }

            if (debugVerbose)
            {
                DebugUtil.DebugLogWindow.Log("UNKNOWN GATE CMD: " + cmd);
            }
            // Unknown commands reach here with success still false.
            return success;

        }

        
    }
}
