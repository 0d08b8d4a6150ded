/*
 * Lists three hit zones of a tank: left, middle and right, numbered 0 to 2.
 */
namespace TankUnity
{
    public enum TankHitArea
    {
        Left,
        Middle,
        Right,
    }
}
