namespace TankUnity
{
    /// <summary>
    /// Ids of the fight flags the server sends (TFightFlag); a set flag blocks the ability.
    /// </summary>
    public static class EmFightFlag
    {
        public const int EmFightFlag_can_frie = 0;
        public const int EmFightFlag_speed_limit = 1;
        public const int EmFightFlag_rotate_limit = 2;
        public const int EmFightFlag_use_item_limit = 3;
        public const int EmFightFlag_hide_flag = 4;
        public const int EmFightFlag_white_screen = 5;
        public const int EmFightFlag_warning = 6;
    }
}
