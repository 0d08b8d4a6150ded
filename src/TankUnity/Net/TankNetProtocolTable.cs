using System;
using System.Collections.Generic;

namespace TankUnity.Net
{
    /// <summary>
    /// 协议表：(命令类型, 命令) -> 协议类。A pair registered without a class carries no body. A
    /// later registration of a pair replaces the earlier one.
    /// </summary>
    public class TankNetProtocolTable
    {
        protected readonly Dictionary<int, Type> mProtocols = new Dictionary<int, Type>();

        protected static int Key(int type, int cmd)
        {
            return (type << 8) | cmd;
        }

        protected void Register(int type, int cmd, Type protocol)
        {
            mProtocols[Key(type, cmd)] = protocol;
        }

        public bool IsDefined(int type, int cmd)
        {
            return mProtocols.ContainsKey(Key(type, cmd));
        }

        /// <summary>
        /// The class registered for the pair; null for a pair without a class or not registered.
        /// </summary>
        public Type GetProtocolType(int type, int cmd)
        {
            Type protocol;
            mProtocols.TryGetValue(Key(type, cmd), out protocol);
            return protocol;
        }

        /// <summary>
        /// The pair the class is registered under (the last one registered, when several).
        /// </summary>
        public bool GetProtocolCommand(Type protocol, out int type, out int cmd)
        {
            type = -1;
            cmd = -1;
            foreach (KeyValuePair<int, Type> pair in mProtocols)
            {
                if (pair.Value == protocol)
                {
                    type = pair.Key >> 8;
                    cmd = pair.Key & 0xff;
                }
            }
            return type >= 0;
        }
    }
}
