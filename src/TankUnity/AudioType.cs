namespace TankUnity
{
    /// <summary>
    /// The own tank's sounds ArenaAudioController plays (hurt, death, hit, hitting a target).
    /// </summary>
    public enum AudioType
    {
        eHurt = 0,
        eDead = 1,
        AT_Hit = 2,
        AT_MingZhong = 3,
    }
}
