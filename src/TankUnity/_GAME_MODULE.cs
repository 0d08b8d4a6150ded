namespace TankUnity
{
    /// <summary>
    /// The room server's module families (TankNetProtocolDefine): friends 63.
    /// </summary>
    public enum _GAME_MODULE
    {
        MODULE_FRIENDS = 63,
    }
}
