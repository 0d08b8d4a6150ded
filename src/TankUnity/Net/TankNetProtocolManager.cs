using System.Collections.Generic;
using TankUnity.DebugUtil;

namespace TankUnity.Net
{
    /// <summary>
    /// 服务器消息协议表 (TankNetProtocolDefine.InitializeTankNetProtocolSM): decodes the body of an
    /// incoming pack by its pair into the registered class; a pair without a class has no body.
    /// </summary>
    public class TankNetProtocolManager : TankNetProtocolTable
    {
        private delegate bool Reader(PackRecord body, out object obj);

        private static readonly TankNetProtocolManager sInstance = new TankNetProtocolManager();

        public static TankNetProtocolManager INSTANCE
        {
            get { return sInstance; }
        }

        private static readonly PackRecord sEmptyBody = new PackRecord { pPackData = new char[0], nPackLen = 0 };

        private readonly Dictionary<int, Reader> mReaders = new Dictionary<int, Reader>();

        public void AddProtocol<T>(int type, int cmd) where T : global::ProtoBuf.IExtensible
        {
            Register(type, cmd, typeof(T));
            mReaders[Key(type, cmd)] = delegate(PackRecord body, out object obj)
            {
                bool valid;
                // A message whose fields all hold defaults comes as a head alone.
                obj = SerializeUtil.Deserialize<T>(body.pPackData == null ? sEmptyBody : body, out valid);
                return valid;
            };
        }

        public void AddProtocol(int type, int cmd)
        {
            Register(type, cmd, null);
            mReaders[Key(type, cmd)] = delegate(PackRecord body, out object obj)
            {
                obj = null;
                return true;
            };
        }

        /// <summary>
        /// False when the pair is not registered or the body does not decode.
        /// </summary>
        public bool Deserialize(TankNetPackDefine._TPACK_HEAD head, PackRecord body, out object obj)
        {
            Reader reader;
            if (!mReaders.TryGetValue(Key(head.btCmdType, head.btCommand), out reader))
            {
                DebugLogWindow.Log(string.Format("no protocol {0}:{1}", head.btCmdType, head.btCommand));
                obj = null;
                return false;
            }
            return reader(body, out obj);
        }
    }
}
