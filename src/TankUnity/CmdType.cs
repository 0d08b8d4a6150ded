namespace TankUnity
{
    /// <summary>
    /// The command of a ClientToServerMsg request in its family: M2M 2 (TCM_RANK_ASK_OTHER 47/2,
    /// TCM_INVITE_FRIEND 64/2), M2R 3 (TCM_CHALLENGE_ROOM_INVITE 71/3).
    /// </summary>
    public enum CmdType
    {
        CMD_C_M2M = 2,
        CMD_C_M2R = 3,
    }
}
