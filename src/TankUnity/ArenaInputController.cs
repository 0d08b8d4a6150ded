using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Hands the move joystick's position to the own tank every frame (x right, y forward), so
    /// the tank moves while the pad is pushed and slows down when it is let go. The gamepad build
    /// has no touch stick (GameJoystick takes itself away): there the pad's direction drives.
    /// </summary>
    public class ArenaInputController : MonoBehaviour
    {
        public ArenaPlayerController mController;

        void Start()
        {
            // 进入战场：手柄交给战场（回到登录、仓库时清除）
            JoyStick.JSHub.sInArean = true;
        }

        void Update()
        {
            if (mController == null)
            {
                return;
            }
            Vector2 lPad = JoyStick.JSHub.sEnableJs ? JoyStick.JSHub.GetDirection() : GameJoystick.GetPosition();
            mController.OnMove(new Vector3(lPad.x, lPad.y, 0.0f));
        }
    }
}
