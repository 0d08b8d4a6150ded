namespace TankUnity
{
    /// <summary>
    /// The local message type the league screens observe (MessageConst.GAME_DATA_UPDATE).
    /// </summary>
    public enum ObserverConst
    {
        UPDATE_UI_OBSERVER = (int)GameMessageType.Game_UI_Message,
    }
}
