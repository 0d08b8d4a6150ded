/*
 * Static lookups over room-server lists: GetRooms flattens groups into one list in group order,
 * and GetServerIpPort picks one gateway of the room at a given list position at random.
 */
using System;
using System.Collections.Generic;
using PROTO_SHARE;
using UnityEngine;

namespace TankUnity
{
    class Helper
    {
        public static bool GetServerIpPort(int ServerID, List<TRoomSvrInfo> data, out string ip, out int port, out int ID)
        {
            ip = string.Empty;
            port = 0;
            ID = 0;

            // ServerID is used as a list index, not matched against a room id; an index past the
            // end, or a room with no gateways, returns false with empty ip, port 0 and ID 0.
            if (ServerID < data.Count)
            {
                TRoomSvrInfo i = data[ServerID];
                if (i.gateways.Count > 0)
                {
                    // The int overload excludes the upper bound, so with 3 gateways index is 0, 1
                    // or 2.
                    int index = UnityEngine.Random.Range(0, i.gateways.Count);

                    ip = (string)i.gateways[index].ip;
                    port = (int)i.gateways[index].port;
                    ID = i.id;
                    return true;
                }
            }
            return false;
        }
        public static List<TRoomSvrInfo> GetRooms(List<TRoomSvrGroup> data)
        {
            List<TRoomSvrInfo> SvrInfo = new List<TRoomSvrInfo>();
            // A null group list gives an empty list rather than null.
            if (data == null)
                return SvrInfo;
            foreach (TRoomSvrGroup i in data)
            {
                foreach (TRoomSvrInfo j in i.roomsvrs)
                {
                    SvrInfo.Add(j);
                }
            }
            return SvrInfo;
        }
    }
}
