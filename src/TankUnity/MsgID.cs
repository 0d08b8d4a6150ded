namespace TankUnity
{
    /// <summary>
    /// Commands of the PVP point ranking family (StageID): the ranking with the reward brackets
    /// (TCM_RANK_BATTLE_POINT_COMMOND_BATTLE, answered by TSM_RANK_BATTLE_POINT_RESULT).
    /// </summary>
    public enum MsgID
    {
        MSG_PVP_LEVEL_RANK_RANGE = 0,
    }
}
