using System;
using System.Collections.Generic;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    /// <summary>
    /// 客户端发送协议表 (TankNetProtocolDefine.InitializeTankNetProtocolCM): builds the pack of a
    /// request from its pair and body. A pair with a class sends the body serialized as that
    /// class (the head alone when it serializes to nothing); a pair without one sends the head alone.
    /// </summary>
    public class TankNetProtocolSender : TankNetProtocolTable
    {
        private static readonly TankNetProtocolSender sInstance = new TankNetProtocolSender();

        public static TankNetProtocolSender INSTANCE
        {
            get { return sInstance; }
        }

        private readonly Dictionary<int, Func<object, byte[]>> mPackers = new Dictionary<int, Func<object, byte[]>>();

        public void AddSenderProtocol<T>(int type, int cmd) where T : class, global::ProtoBuf.IExtensible
        {
            Register(type, cmd, typeof(T));
            mPackers[Key(type, cmd)] = delegate(object obj)
            {
                byte[] pack = NetPackSender.GetProtoPack<T>((byte)type, (byte)cmd, obj as T);
                //字段全是默认值的消息序列化后没有字节：只发包头
                return pack == null && obj is T ? NetPackSender.GetProtoPackHead((byte)type, (byte)cmd) : pack;
            };
        }

        public void AddSenderProtocol(int type, int cmd)
        {
            Register(type, cmd, null);
            mPackers[Key(type, cmd)] = delegate(object obj)
            {
                return NetPackSender.GetProtoPackHead((byte)type, (byte)cmd);
            };
        }

        /// <summary>
        /// Null when the pair is not registered, or when the body is not of the pair's class; a
        /// body that serializes to nothing goes as the head alone.
        /// </summary>
        public byte[] GetSendPack(int type, int cmd, object obj)
        {
            Func<object, byte[]> packer;
            if (!mPackers.TryGetValue(Key(type, cmd), out packer))
            {
                DebugLogWindow.Log(string.Format("no sender protocol {0}:{1}", type, cmd));
                return null;
            }
            return packer(obj);
        }
    }
}
