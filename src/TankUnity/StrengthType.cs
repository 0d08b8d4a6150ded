namespace TankUnity
{
    /// <summary>
    /// The strengthened parts in TankEnums.StrengthIConNames order; MAX is their count.
    /// </summary>
    public enum StrengthType
    {
        STRENGTH_TYPE_BATTERY,
        STRENGTH_TYPE_GUN,
        STRENGTH_TYPE_FRONT,
        STRENGTH_TYPE_SIDE,
        STRENGTH_TYPE_BACK,
        STRENGTH_TYPE_WHEEL,
        STRENGTH_TYPE_MAX,
    }
}
