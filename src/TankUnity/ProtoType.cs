namespace TankUnity
{
    /// <summary>
    /// Game is the local family the UI observers read (1002, like DepotMessage.SendGameMessage);
    /// the commands are GameMessageEvent positions (268 UI_Chat_Add, 275 UI_Panel_Open, ...).
    /// </summary>
    public enum ProtoType
    {
        Game = 1002,
    }
}
