namespace TankUnity
{
    /// <summary>
    /// Family and command of the roulette request to the room server (TCM_ROULETTE, 66/1).
    /// </summary>
    public class MessageDefineManager
    {
        public enum ManagerName
        {
            MANAGER_ACTIVITYUI = 66,
        }

        public enum RouletteCommand
        {
            MSG_GET_ROULETTE = 1,
        }
    }
}
