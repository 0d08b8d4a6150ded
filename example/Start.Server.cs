using GameServer;

namespace Example
{
    /// <summary>
    /// The servers' part of the host: the server stand-in on 127.0.0.1, booted with the engine,
    /// and the commands that make it send and show what it got.
    /// </summary>
    public partial class Start
    {
        /// <summary>One stand-in a process: a new boot replaces the last one, freeing its ports.</summary>
        private static ServerStandIn sServer;

        public ServerStandIn Server
        {
            get { return sServer; }
        }

        private void AddServerCommands()
        {
            mCommands["server"] = ServerCommand;
            mCommands["received"] = Received;
        }

        private void BootServer()
        {
            if (sServer != null)
            {
                sServer.Dispose();
            }
            sServer = ServerStandIn.FromEnvironment();
            sServer.Start();
            mOut.WriteLine(string.Format("server stand-in: login {0}:{1}, depot {0}:{2}, arena {0}:{3}", ServerStandIn.IP,
                sServer.Port("login"), sServer.Port("depot"), sServer.Port("arena")));
        }

        /// <summary>server LINK CLASS JSON: the stand-in sends CLASS with these fields on the link; server LINK close closes it.</summary>
        private void ServerCommand(string[] a)
        {
            if (a.Length == 3 && a[2] == "close")
            {
                sServer.Close(a[1]);
                mOut.WriteLine("closed " + a[1]);
                return;
            }
            sServer.Send(a[1], a[2], Rest(a, 3));
            mOut.WriteLine("sent " + a[2] + " on " + a[1]);
        }

        /// <summary>received [LINK]: what the stand-in got since the last time, in order, and the keep-alives counted.</summary>
        private void Received(string[] a)
        {
            string link = a.Length > 1 ? a[1] : null;
            foreach (Received r in sServer.TakeReceived(link))
            {
                mOut.WriteLine(r.ToString());
            }
            foreach (string name in ServerStandIn.LINKS)
            {
                if ((link == null || link == name) && sServer.Heartbeats(name) > 0)
                {
                    mOut.WriteLine(string.Format("[{0}] {1} heartbeats", name, sServer.Heartbeats(name)));
                }
            }
        }
    }
}
