namespace TankUnity
{
    /// <summary>
    /// Change_Buy_Commodity is the arena server's buy command (52, 70, TCM_ARENA_BUYCOMMODITY);
    /// the loading ones are the GameMessageEvent positions ArenaPlayerManager sends
    /// (177 UI_LOADING_UpdateState, 178 UI_LOADING_UpdateProgress).
    /// </summary>
    public enum ArenaMessageCmds
    {
        Change_Buy_Commodity = 70,
        Change_Load_Progress_Finish = 177,
        Change_Load_Progress = 178,
    }
}
