namespace TankUnity
{
    /// <summary>
    /// Message family and command of the activity screens' roulette request.
    /// </summary>
    public class MessageDefineManager
    {
        public enum ManagerName
        {
            MANAGER_ACTIVITYUI = 1005,
        }

        public enum RouletteCommand
        {
            MSG_GET_ROULETTE = 1,
        }
    }
}
