/*
 * Controller enumerations for sticks, face and shoulder buttons, layout type and triggers. In
 * Axis, each alias shares the value of LEFT or RIGHT, so aliases compare equal and ToString may
 * return any of them.
 */
namespace JoyStick
{
    public enum Axis
    {
        LEFT = 0,
        RIGHT = 1,
        DPAD = 2,
        //左摇杆的其他写法
        HORIZONTAL = LEFT,
        Left = LEFT,
        LEFT_STICK = LEFT,
        S1 = LEFT,
        SLIDER = LEFT,
        RIGHT_STICK = RIGHT,
    }

    public enum Button
    {
        A = 0,
        B = 1,
        X = 2,
        Y = 3,
        LB = 4,
        RB = 5,
    }

    public enum TYPE
    {
        HORIZONTAL = 0,
        VERTICAL = 1,
        DEFAULT = 2,
    }

    public enum Trigger
    {
        LEFT = 0,
        RIGHT = 1,
    }
}
