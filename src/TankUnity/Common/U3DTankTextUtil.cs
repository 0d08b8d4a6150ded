/*
 * Formats a position message as "(x,y,z)" text, or as "(null)" when there is no position. ToUtf8
 * returns the string it is given unchanged.
 */
using System;
using UnityEngine;

namespace TankUnity.Common
{
    public class U3DTankTextUtil
    {
        public static string ToString(PROTO_ARENA_LOGIC.TClt3DPosition p)
        {
            if (p == null)
            {
                return "(null)";
            }
            return string.Format("({0},{1},{2})", p.pos_X, p.pos_Y, p.pos_Z);
        }

        public static string ToUtf8(String u)
        {
           return u;
        }
    }
}
