namespace TankUnity
{
    /// <summary>
    /// Sound ids ArenaAudioController plays that are not hits: 100 on is the arena's own.
    /// </summary>
    public static class ArenaAudioType
    {
        public const int ARENA_METAL = 100;
    }
}
