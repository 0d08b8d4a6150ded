namespace TankUnity
{
    public static class GameMessage
    {
        public const int EMESSAGE_DEPOT_LOGIC_ROULETTE_INFO = 66;
        public enum MessageType { TANKINFO_MESSAGE = 1002 }
        public enum MessageCMD { ACTIVE_DRAW = 225, ACTIVITY_OPEN = 220, ACTIVITY_TYPE_5 = 2221, ACTIVITY_TYPE_SELECTED = 221, GIFT_DRAW = 226, TANKINFO_RESULT = 2222, UC_ACTIVITY_GET_SUCCESS = 237, UC_ACTIVITY_OPEN = 235 }
    }
}
