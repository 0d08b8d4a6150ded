namespace TankUnity
{
    /// <summary>
    /// Small step of the shooting step: 3 is the shot at the enemy's side or back.
    /// </summary>
    public enum GuideS_2Step
    {
        STEP2_4 = 3,
    }
}
