namespace TankUnity
{
    /// <summary>
    /// Commands of the PVP point ranking family (StageID): the ranking screen's request without a
    /// body (73/3), answered by the ranking (TSM_RANK_BATTLE_POINT_RESULT) and its reward
    /// brackets (TSM_RANK_BATTLE_POINT_GIFT).
    /// </summary>
    public enum MsgID
    {
        MSG_PVP_LEVEL_RANK_RANGE = 3,
    }
}
