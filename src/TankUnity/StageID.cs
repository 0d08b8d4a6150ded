namespace TankUnity
{
    /// <summary>
    /// The room server's family of the online PVP point ranking (PROTO_RANK_BATTLE_POINT).
    /// </summary>
    public enum StageID
    {
        STAGE_ONLINE_MAIN = 73,
    }
}
