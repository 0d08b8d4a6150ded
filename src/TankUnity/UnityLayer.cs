namespace TankUnity
{
    /// <summary>
    /// The scenes' physics layers: the own tank is on 8, other tanks on 9 and 10 (LayerDefine);
    /// Floor is the enemies' 9, whose tanks a shot reports hit.
    /// </summary>
    public enum UnityLayer
    {
        BattleCamera = 8,
        Bullet = 11,
        Floor = 9,
        Ground = 17,
        HeightMap = 18,
        WLQ = 21,
    }
}
