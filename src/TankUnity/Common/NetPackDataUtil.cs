/*
 * Maps wire orientations and 2D positions to Unity vectors and back. An orientation is the yaw
 * (the Y Euler angle), and wire X/Y become Unity x/z with the height pinned to z_base.
 */
using UnityEngine;

using TankUnity.ProtoBuf;
using PROTO_ARENA_LOGIC;

namespace TankUnity.Common
{
    public static class NetPackDataUtil
    {
        public const float z_base = 0.0f;
        public static Vector3 ToOrient(float orient)
        {
            Vector3 v = new Vector3(0, (orient), 0);
             return v;
            
        }
        public static float ToOrient(Vector3 eulerAngles)
        {
            return eulerAngles.y;
        }
 
        /// <summary>
        /// A null position yields Vector3.zero and the wire pos_Z is ignored, so (3, 7, 5) becomes
        /// (3, 0, 7).
        /// </summary>
        public static Vector3 ToVec3(TClt3DPosition pos)
        {
            if (pos == null)
            {
                return Vector3.zero;
            }
            return new Vector3(pos.pos_X, z_base ,pos.pos_Y);
        }

        public static TClt3DPosition ToVec3(Vector3 p)
        {
            TClt3DPosition pos = new TClt3DPosition()
            {
                pos_X = p.x,
                pos_Y = p.z,
                pos_Z = z_base,
            };
            return pos;
        }

    }
}
