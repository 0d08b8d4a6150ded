using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Hands the move joystick's position to the own tank every frame (x right, y forward), so
    /// the tank moves while the pad is pushed and slows down when it is let go.
    /// </summary>
    public class ArenaInputController : MonoBehaviour
    {
        public ArenaPlayerController mController;

        void Update()
        {
            if (mController == null)
            {
                return;
            }
            Vector2 lPad = GameJoystick.GetPosition();
            mController.OnMove(new Vector3(lPad.x, lPad.y, 0.0f));
        }
    }
}
