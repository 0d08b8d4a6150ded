// Stand-in for the game's servers (see ServerStandIn.cs): one client connection. Splits what the
// client sends with the game's own receiver, answers the gateway and keeps the rest, decoded.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using TankUnity.Common;
using TankUnity.Net;
using TankUnity.ProtoBuf;

namespace GameServer
{
    internal class ServerSession
    {
        private readonly ServerLink mLink;
        private readonly TcpClient mClient;
        private readonly NetworkStream mStream;
        private readonly Receiver mReceiver = new Receiver();
        private readonly PROTO_GATEWAY.TSM_GATE_INIT_CRYPTO mCrypto;
        private volatile bool mClosed;

        /// <summary>
        /// The game's receiver, fed from a blocking read.
        /// </summary>
        private class Receiver : TankNetSocketReceiver
        {
            public void Push(byte[] buffer, int len)
            {
                OnRecv(ByteUtil.ToChars(buffer, len), (ulong)len);
            }
        }

        public ServerSession(ServerLink link, TcpClient client)
        {
            mLink = link;
            mClient = client;
            mClient.NoDelay = true;
            mStream = client.GetStream();
            mReceiver.RecvCommand = OnPack;
            Random random = new Random();
            mCrypto = new PROTO_GATEWAY.TSM_GATE_INIT_CRYPTO { unDecode = (uint)random.Next(), unEncode = (uint)random.Next() };
        }

        public void Start()
        {
            Send(Packs.GatePack((int)PROTO_GATEWAY.SM_GATE.SM_GATE_INIT_CRYPTO, mCrypto, TankNetPackDefine.TSM_GATE_INIT_CRYPTO_Length));
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public bool Send(byte[] pack)
        {
            try
            {
                lock (mStream)
                {
                    mStream.Write(pack, 0, pack.Length);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }

        public void Close()
        {
            mClosed = true;
            mClient.Close();
        }

        private void Run()
        {
            byte[] buffer = new byte[CNetpackSplit.SavePackMaxLength];
            string end = "closed by the client";
            try
            {
                int len;
                while ((len = mStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    mReceiver.Push(buffer, len);
                    while (mReceiver.ReadPack())
                    {
                    }
                }
            }
            catch (Exception e)
            {
                end = "lost: " + e.Message;
            }
            mLink.Remove(this);
            mClient.Close();
            mLink.Add(-1, -1, null, mClosed ? "closed by the server" : end);
        }

        private bool OnPack(TankNetPackDefine._TPACK_HEAD head, PackRecord body)
        {
            if (head.btCmdType == PROTO_GATEWAY.CMD_TYPE_GATE)
            {
                return OnGatePack(head, body);
            }
            int type = head.btCmdType;
            int cmd = head.btCommand;
            string pair = type + ":" + cmd;
            if (!TankNetProtocolSender.INSTANCE.IsDefined(type, cmd))
            {
                mLink.Add(type, cmd, null, pair + " unknown, " + body.nPackLen + " bytes");
                return false;
            }
            Type protocol = TankNetProtocolSender.INSTANCE.GetProtocolType(type, cmd);
            if (protocol == null)
            {
                mLink.Add(type, cmd, null, pair);
                return true;
            }
            try
            {
                byte[] data = body.pPackData == null ? new byte[0] : ByteUtil.ToBytes(body.pPackData);
                object message = SerializeUtil.GetArenaRoomObject().Deserialize(new MemoryStream(data), null, protocol);
                mLink.Add(type, cmd, message, pair + " " + MessageText.Name(protocol) + " " + MessageText.ToJson(message));
                return true;
            }
            catch (Exception e)
            {
                mLink.Add(type, cmd, null, pair + " " + MessageText.Name(protocol) + " not decoded: " + e.Message);
                return false;
            }
        }

        private bool OnGatePack(TankNetPackDefine._TPACK_HEAD head, PackRecord body)
        {
            byte[] data = ByteUtil.ToBytes(body.pPackData);
            switch ((PROTO_GATEWAY.CM_GATE)head.btCommand)
            {
                case PROTO_GATEWAY.CM_GATE.CM_GATE_INIT_CRYPTO_RESULT:
                    {
                        PROTO_GATEWAY.TCM_GATE_INIT_CRYPTO_RESULT result = (PROTO_GATEWAY.TCM_GATE_INIT_CRYPTO_RESULT)ByteUtil.BytesToStuct(data,
                            typeof(PROTO_GATEWAY.TCM_GATE_INIT_CRYPTO_RESULT), TankNetPackDefine.CRYPTO_Length);
                        bool match = result.unDecode == mCrypto.unDecode && result.unEncode == mCrypto.unEncode;
                        mLink.Add(head.btCmdType, head.btCommand, null, match ? "gateway handshake done" : "gateway handshake with wrong keys");
                        return match;
                    }
                case PROTO_GATEWAY.CM_GATE.CM_GATE_KEEPACTIVE:
                    {
                        PROTO_GATEWAY.TCM_GATE_KEEPACTIVE keep = (PROTO_GATEWAY.TCM_GATE_KEEPACTIVE)ByteUtil.BytesToStuct(data,
                            typeof(PROTO_GATEWAY.TCM_GATE_KEEPACTIVE), TankNetPackDefine.TCM_GATE_KEEPACTIVE_Length);
                        mLink.Heartbeats++;
                        PROTO_GATEWAY.TSM_GATE_KEEPACTIVE_RESULT answer = new PROTO_GATEWAY.TSM_GATE_KEEPACTIVE_RESULT { unClientTime = keep.unClientTime };
                        Send(Packs.GatePack((int)PROTO_GATEWAY.SM_GATE.SM_GATE_KEEPACTIVE_RESULT, answer, TankNetPackDefine.TSM_GATE_KEEPACTIVE_RESULT_Length));
                        return true;
                    }
            }
            mLink.Add(head.btCmdType, head.btCommand, null, "gateway command " + head.btCommand);
            return false;
        }
    }
}
