namespace TankUnity
{
    /// <summary>
    /// Items of the guide's item step, by resource id (ArenaGood.sJianSu and sChenMo).
    /// </summary>
    public enum GuideThingsType
    {
        GUIDE_SLOW = ArenaGood.sJianSu,
        GUIDE_DECIVE = ArenaGood.sChenMo,
    }
}
