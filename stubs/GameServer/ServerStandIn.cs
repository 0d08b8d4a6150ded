// Stand-in for the game's servers: the login server, the room ("depot") server and the battle
// ("arena") server, each a TCP port on 127.0.0.1. It speaks the game's own framing and gateway
// (the project's _TPACK_HEAD, its receiver and splitter, its protobuf model and the (command type,
// command) tables of TankNetProtocolDefine), keeps each link open (the gateway's crypto handshake
// and the keep-alive answers), decodes and keeps what the client sends, and sends exactly the
// messages the run asks for. No game rules: it never answers a request by itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TankUnity.Net;

namespace GameServer
{
    public class ServerStandIn : IDisposable
    {
        public const string IP = "127.0.0.1";
        public static readonly string[] LINKS = { "login", "depot", "arena" };
        public static readonly int[] DEFAULT_PORTS = { 19100, 19101, 19102 };

        private readonly Dictionary<string, ServerLink> mLinks = new Dictionary<string, ServerLink>();
        private readonly List<Received> mReceived = new List<Received>();

        static ServerStandIn()
        {
            // The tables TankNetConnectManager fills for the client; filling them again changes nothing.
            TankNetProtocolDefine.InitializeTankNetProtocolCM();
            TankNetProtocolDefine.InitializeTankNetProtocolSM();
        }

        /// <summary>
        /// Port 0 lets the system choose a free one.
        /// </summary>
        public ServerStandIn(int loginPort, int depotPort, int arenaPort)
        {
            int[] ports = { loginPort, depotPort, arenaPort };
            for (int i = 0; i < LINKS.Length; i++)
            {
                mLinks[LINKS[i]] = new ServerLink(LINKS[i], ports[i], this);
            }
        }

        /// <summary>
        /// The ports from TANK_SERVER_LOGIN_PORT, TANK_SERVER_DEPOT_PORT and TANK_SERVER_ARENA_PORT,
        /// else 19100, 19101 and 19102.
        /// </summary>
        public static ServerStandIn FromEnvironment()
        {
            int[] ports = new int[LINKS.Length];
            for (int i = 0; i < LINKS.Length; i++)
            {
                string value = Environment.GetEnvironmentVariable("TANK_SERVER_" + LINKS[i].ToUpperInvariant() + "_PORT");
                ports[i] = string.IsNullOrEmpty(value) ? DEFAULT_PORTS[i] : int.Parse(value, CultureInfo.InvariantCulture);
            }
            return new ServerStandIn(ports[0], ports[1], ports[2]);
        }

        public void Start()
        {
            foreach (ServerLink link in mLinks.Values)
            {
                link.Start();
            }
        }

        public void Dispose()
        {
            foreach (ServerLink link in mLinks.Values)
            {
                link.Stop();
            }
        }

        public int Port(string link)
        {
            return Link(link).Port;
        }

        /// <summary>
        /// Gateway keep-alives the link's clients have sent.
        /// </summary>
        public int Heartbeats(string link)
        {
            return Link(link).Heartbeats;
        }

        /// <summary>How long Send waits for a client when the link has none yet.</summary>
        public static readonly TimeSpan CLIENT_WAIT = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Sends the server message CLASS (a class name, namespace optional, or TYPE:CMD for a
        /// pack without body) with the fields of JSON to every client on the link, waiting up to
        /// CLIENT_WAIT for one when there is none; returns the number of clients.
        /// </summary>
        public int Send(string link, string className, string json)
        {
            ServerLink target = Link(link);
            int type, cmd;
            Type protocol = MessageText.FindServerMessage(className, out type, out cmd);
            object body = protocol == null ? null : MessageText.FromJson(json, protocol);
            byte[] pack = Packs.Pack(type, cmd, body);
            int sent = target.Send(pack);
            // a client on its way (its connect not accepted yet on a busy machine) is waited for
            DateTime end = DateTime.UtcNow + CLIENT_WAIT;
            while (sent == 0 && DateTime.UtcNow < end)
            {
                Thread.Sleep(10);
                sent = target.Send(pack);
            }
            if (sent == 0)
            {
                throw new InvalidOperationException("no client on " + link);
            }
            return sent;
        }

        /// <summary>
        /// Closes the link's connections, as a server going away does; the port stays open.
        /// </summary>
        public void Close(string link)
        {
            Link(link).CloseClients();
        }

        /// <summary>
        /// What the link (every link when null) got since the last call, in order.
        /// </summary>
        public List<Received> TakeReceived(string link)
        {
            List<Received> taken = new List<Received>();
            lock (mReceived)
            {
                for (int i = 0; i < mReceived.Count; i++)
                {
                    if (link == null || mReceived[i].Link == link)
                    {
                        taken.Add(mReceived[i]);
                        mReceived.RemoveAt(i--);
                    }
                }
            }
            return taken;
        }

        internal void Add(Received received)
        {
            lock (mReceived)
            {
                mReceived.Add(received);
            }
        }

        private ServerLink Link(string name)
        {
            ServerLink link;
            if (name == null || !mLinks.TryGetValue(name, out link))
            {
                throw new ArgumentException("no link " + name + " (login, depot or arena)");
            }
            return link;
        }
    }

    /// <summary>
    /// One thing a link got: a message (Message is null for a pack without body) or an event.
    /// </summary>
    public class Received
    {
        public string Link;
        public int Type = -1;
        public int Cmd = -1;
        public object Message;
        public string Text;

        public override string ToString()
        {
            return "[" + Link + "] " + Text;
        }
    }

    /// <summary>
    /// A listening port and its clients.
    /// </summary>
    internal class ServerLink
    {
        public readonly string Name;
        public int Port;
        public volatile int Heartbeats;

        private readonly ServerStandIn mServer;
        private readonly List<ServerSession> mSessions = new List<ServerSession>();
        private TcpListener mListener;

        public ServerLink(string name, int port, ServerStandIn server)
        {
            Name = name;
            Port = port;
            mServer = server;
        }

        public void Start()
        {
            mListener = new TcpListener(IPAddress.Loopback, Port);
            mListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            mListener.Start();
            Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
            mListener.BeginAcceptTcpClient(OnAccept, null);
        }

        public void Stop()
        {
            if (mListener != null)
            {
                mListener.Stop();
            }
            CloseClients();
        }

        private void OnAccept(IAsyncResult result)
        {
            ServerSession session;
            try
            {
                session = new ServerSession(this, mListener.EndAcceptTcpClient(result));
                mListener.BeginAcceptTcpClient(OnAccept, null);
            }
            catch (Exception)
            {
                // stopped
                return;
            }
            Add(-1, -1, null, "connected");
            // a Send waiting for this client goes after the gateway's first pack
            lock (mSessions)
            {
                mSessions.Add(session);
                session.Start();
            }
        }

        internal void Add(int type, int cmd, object message, string text)
        {
            mServer.Add(new Received { Link = Name, Type = type, Cmd = cmd, Message = message, Text = text });
        }

        internal void Remove(ServerSession session)
        {
            lock (mSessions)
            {
                mSessions.Remove(session);
            }
        }

        public int Send(byte[] pack)
        {
            int sent = 0;
            foreach (ServerSession session in Sessions())
            {
                if (session.Send(pack))
                {
                    sent++;
                }
            }
            return sent;
        }

        public void CloseClients()
        {
            foreach (ServerSession session in Sessions())
            {
                session.Close();
            }
        }

        private ServerSession[] Sessions()
        {
            lock (mSessions)
            {
                return mSessions.ToArray();
            }
        }
    }
}
