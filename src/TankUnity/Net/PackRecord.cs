/*
 * Holds one packet as a char array, with its length kept in a separate unsigned field.
 */
using System.Security.Cryptography;
using TankUnity.DebugUtil;
using UnityEngine;

namespace TankUnity.Net
{
    public struct PackRecord
    {
        public char[] pPackData;
        public ulong nPackLen;
    }
}
