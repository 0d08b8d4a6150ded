/*
 * Keeps one protobuf model, created lazily and shared by NetPackSender and Deserialize.
 * Deserialize turns a pack body into bytes, reads a T from them through that model, and reports
 * the outcome through validDeserialized.
 */
using ProtoBuf.Meta;
using System;
using System.IO;
using TankUnity.Common;
using UnityEngine;

namespace TankUnity.Net
{
    public static class SerializeUtil
    {
        /// <summary>
        /// Created on the first GetArenaRoomObject call and reused afterwards.
        /// </summary>
        internal static ArenaRoom20130903 sRoom = null;
        public static ArenaRoom20130903 GetArenaRoomObject()
        {
            if(sRoom == null)
            {
                sRoom = new ArenaRoom20130903();
            }
            return sRoom;
        }
        /// <summary>
        /// A null body, a type the model does not define, or any exception gives default(T) with
        /// the flag false. The flag turns true only after the model returns. Because null is passed
        /// as the existing value, a new instance is produced.
        /// </summary>
        public static T Deserialize<T>(PackRecord pack, out bool validDeserialized)
            where T : global::ProtoBuf.IExtensible
        {
            validDeserialized = false;
            object result = null;
            if (pack.pPackData == null)
            {
                return default(T);
            }
            try
            {
                MemoryStream ms = new MemoryStream(ByteUtil.ToBytes(pack.pPackData));
                Type t = typeof(T);
                ArenaRoom20130903 model = GetArenaRoomObject();
                if (model.IsDefined(t))
                {
                    result = model.Deserialize(ms, result, t);
                }
                else
                {
                    DebugUtil.DebugLogWindow.Log("not IsDefined Deserialize: " + t.AssemblyQualifiedName);
                    return default(T);
                }
            }
            catch
            {
                validDeserialized = false;
                DebugUtil.DebugLogWindow.Log("ex result = SerializeUtil.Deserialize<T>(data);");
                return default(T);
            }
            validDeserialized = true;
            return (T)result;
        }
    }
}
