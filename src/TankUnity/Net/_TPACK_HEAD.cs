/*
 * Describes the fixed pack head: a 16-bit length field followed by a command type byte and a
 * command byte.
 */
namespace TankUnity.Net
{
    public static partial class TankNetPackDefine
    {
        public struct _TPACK_HEAD
        {
            public ushort usLen;
            public byte btCmdType;
            public byte btCommand;

            public _TPACK_HEAD(byte _btCmdType, byte _btCommand)
            {
                btCmdType = _btCmdType;
                btCommand = _btCommand;
                // A new head starts with the length of the head alone, as for a pack without a
                // body.
                usLen = TankNetPackDefine._TPACK_HEAD_Length;
            }
        }
    }
}
