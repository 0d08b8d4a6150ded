namespace TankUnity
{
    /// <summary>
    /// ArenaMessage is the arena logic family (52); ArenaLoadMessage the local game family
    /// DepotMessage.SendGameMessage uses (1002).
    /// </summary>
    public enum MessageTypes
    {
        ArenaMessage = 52,
        ArenaLoadMessage = 1002,
    }
}
