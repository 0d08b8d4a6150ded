/*
 * Defines protocol constants: numeric ranges of command types, and for the gateway the server and
 * client message codes along with plain structs of uint fields carrying each message's data.
 * SM_GATE and CM_GATE both use the numbers 0 to 2, so a code is meaningful only together with the
 * enum it belongs to.
 */
using System.Security.Cryptography;

namespace TankUnity.ProtoBuf
{
    /// <summary>
    /// Each nested enum marks a range by its BEGIN and END values, for example login 1 to 9 and
    /// room 20 to 39. The enums are not declared in numeric order, since SVRMGR at 10 to 19 comes
    /// before LOGIN.
    /// </summary>
    public static class PROTO_CMD_TYPE
    {
        public enum CMD_TYPE_GATE:int
        {
            CMD_TYPE_GATE_BEGIN = 0,
            CMD_TYPE_GATE_END = 1,
        }

        public enum CMD_TYPE_SVRMGR:int
        {
            CMD_TYPE_SVRMGR_BEGIN = 10,
            CMD_TYPE_SVRMGR_END = 19
        }

        public enum CMD_TYPE_LOGIN:int
        {
            CMD_TYPE_LOGIN_BEGIN = 1,
            CMD_TYPE_LOGIN_END = 9
        }

        public enum CMD_TYPE_ROOM:int
        {
            CMD_TYPE_ROOM_BEGIN = 20,
            CMD_TYPE_ROOM_END = 39
        }

        public enum CMD_TYPE_FRIEND:int
        {
            CMD_TYPE_FRIEND_BEGIN = 40,
            CMD_TYPE_FRIEND_END = 49
        }

        public enum CMD_TYPE_ARENA:int
        {
            CMD_TYPE_ARENA_BEGIN = 50,
            CMD_TYPE_ARENA_END = 99
        }
    }


    public static class PROTO_GATEWAY
    {
        /// <summary>
        /// This byte has the same value, 0, as CMD_TYPE_GATE_BEGIN above.
        /// </summary>
        public const byte CMD_TYPE_GATE = 0;

        public enum SM_GATE:int
        {
            SM_GATE_INIT_CRYPTO = 0,
            SM_GATE_KEEPACTIVE = 1,
            SM_GATE_KEEPACTIVE_RESULT = 2,
        }

        public enum CM_GATE:int
        {
            CM_GATE_INIT_CRYPTO_RESULT = 0,
            CM_GATE_KEEPACTIVE = 1,
            CM_GATE_KEEPACTIVE_RESULT = 2,
        }

        /// <summary>
        /// The init-crypto pair carries the same two uint fields in each direction. The client
        /// result adds unClientVersion.
        /// </summary>
        public struct TSM_GATE_INIT_CRYPTO
        {
            public uint unDecode;
            public uint unEncode;
        }

        public struct TCM_GATE_INIT_CRYPTO_RESULT
        {
            public uint unDecode;
            public uint unEncode;
            public uint unClientVersion;
        }

        /// <summary>
        /// The keep-active structs each hold one time value: the gate time on one message and the
        /// client time on the other.
        /// </summary>
        public struct TSM_GATE_KEEPACTIVE
        {
            public uint unGateTime;
        }

        public struct TCM_GATE_KEEPACTIVE
        {
            public uint unClientTime;
        }

        public struct TSM_GATE_KEEPACTIVE_RESULT
        {
            public uint unClientTime;
        }

        public struct TCM_GATE_KEEPACTIVE_RESULT
        {
            public uint unGateTime;
        }
    }
}
