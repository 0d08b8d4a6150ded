namespace TankUnity
{
    /// <summary>
    /// COMM_TANK is the tank family (35) with its requests (3 TCM_TANK_INTENSIFY, 9
    /// TCM_TANK_INTENSIFY_COOLDOWN_RESET); TANK_INTENSIFY is the local game family the
    /// strengthen screen reads, with GameMessageEvent positions as commands.
    /// </summary>
    public enum GameCommand
    {
        COMM_TANK = 35,
        CS_TANK_INTENSIFY = 3,
        CS_TANK_COOL_DOWN_RESET = 9,
        TANK_INTENSIFY = 1002,
        EXPLORE_SCMD_SYSMSGBROADCAST = 51,      // UI_Depot_Chat_ShowChatSP
        TANK_STRENGTHEN = 104,                  // UI_Strength_OPen
        CMD_TANK_INTENSIFY_SCMD = 103,          // UI_Strength_Action
        CMD_TANK_CALC_INTENSIFY_SCMD = 144,     // UI_Package_Refresh_StrengthCoolTime
        CMD_TANK_UPDATE_INTENSIFY_SCMD = 145,   // UI_Package_Refresh_StrengthCoolTime_Timer
    }
}
