namespace TankUnity
{
    /// <summary>
    /// COMMON_MESSAGE is the local game family the UI observers read (1002).
    /// </summary>
    public enum ObserverCallbackType
    {
        COMMON_MESSAGE = 1002,
    }
}
