namespace TankUnity
{
    /// <summary>
    /// Layers of breakable scenery and what breaks it; Bullet is UnityLayer.Bullet.
    /// </summary>
    public enum GameLayers
    {
        Bullet = UnityLayer.Bullet,
        Terrian_Block = 22,
        Tank_Parachute = 23,
        Bullet_Parachute = 24,
    }
}
