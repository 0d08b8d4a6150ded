namespace TankUnity
{
    /// <summary>
    /// GuideController's major steps: 2 aims and fires at the enemy, 3 practises the items.
    /// </summary>
    public enum GuideStep
    {
        STEP_SHOOT = 2,
        STEP_PACK = 3,
    }
}
