namespace TankUnity
{
    /// <summary>
    /// Layers of the other tanks in an arena.
    /// </summary>
    public enum LayerDefine
    {
        Arena = 9,
        Arena2 = 10,
    }
}
