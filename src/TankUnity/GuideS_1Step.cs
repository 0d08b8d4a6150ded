namespace TankUnity
{
    /// <summary>
    /// Small step of the shooting step: 1 is the first shot at the enemy.
    /// </summary>
    public enum GuideS_1Step
    {
        STEP1_1 = 1,
    }
}
