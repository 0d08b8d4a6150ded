// Stand-in for the game's servers (see ServerStandIn.cs): packs as the servers write them, a
// _TPACK_HEAD and the body, with the game's own head, byte layout and protobuf model.
using System;
using System.IO;
using TankUnity.Common;
using TankUnity.Net;

namespace GameServer
{
    public static class Packs
    {
        /// <summary>
        /// body serialized with the game's model; null gives a pack without body.
        /// </summary>
        public static byte[] Pack(int type, int cmd, object body)
        {
            byte[] data = new byte[0];
            if (body != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    SerializeUtil.GetArenaRoomObject().Serialize(ms, body);
                    data = ms.ToArray();
                }
            }
            return Pack(type, cmd, data);
        }

        /// <summary>
        /// A gateway pack: command type 0 and a fixed-layout struct as body.
        /// </summary>
        public static byte[] GatePack(int cmd, object body, int length)
        {
            return Pack(0, cmd, ByteUtil.StructToBytes(body, length));
        }

        public static byte[] Pack(int type, int cmd, byte[] data)
        {
            int len = TankNetPackDefine._TPACK_HEAD_Length + data.Length;
            if (len >= 65520)
            {
                throw new ArgumentException("body of " + data.Length + " bytes is too long for a pack");
            }
            TankNetPackDefine._TPACK_HEAD head = new TankNetPackDefine._TPACK_HEAD((byte)type, (byte)cmd);
            head.usLen = (ushort)len;
            byte[] pack = new byte[len];
            Array.Copy(ByteUtil.StructToBytes(head, TankNetPackDefine._TPACK_HEAD_Length), pack, TankNetPackDefine._TPACK_HEAD_Length);
            Array.Copy(data, 0, pack, TankNetPackDefine._TPACK_HEAD_Length, data.Length);
            return pack;
        }
    }
}
