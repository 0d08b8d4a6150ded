using GameServer;

namespace Example
{
    /// <summary>
    /// The host's setting for the game's core: the login link goes to the server stand-in on this
    /// machine instead of the address the game names.
    /// </summary>
    public partial class Start
    {
        private void PointGameAtServer()
        {
            TankUnity.GameManager.SERVER_IP = ServerStandIn.IP;
            TankUnity.GameManager.SERVER_PORT = sServer.Port("login");
        }
    }
}
