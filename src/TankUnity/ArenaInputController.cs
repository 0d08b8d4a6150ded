using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Hands the move joystick's position to the own tank every frame (x right, y forward), so
    /// the tank moves while the pad is pushed and slows down when it is let go. The gamepad build
    /// has no touch stick (GameJoystick takes itself away): there the pad's direction drives.
    /// A finger sliding on the screen outside the stick's zone and the interface turns the turret
    /// (用手滑动屏幕的两侧,可以旋转坦克的炮塔) by the pixels it moved since the last frame.
    /// </summary>
    public class ArenaInputController : MonoBehaviour
    {
        public ArenaPlayerController mController;
        private Vector2 mLastTouchPosition = Vector2.zero;
        private int mLastTouchID = -1;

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
            UpdateTurretRotate();
        }

        private void UpdateTurretRotate()
        {
            foreach (Touch T in Input.touches)
            {
                // the stick's finger and a finger on the interface never turn the turret
                if (T.phase == TouchPhase.Began && mLastTouchID == -1 && !UICamera.sPressUI && T.fingerId != GameJoystick.GetTouchID()
                    && GameJoystick.CheakTouchInArea(new Vector2(T.position.x, Screen.height - T.position.y)))
                {
                    mLastTouchID = T.fingerId;
                    mLastTouchPosition = T.position;
                }
                else if (mLastTouchID == T.fingerId && T.phase == TouchPhase.Moved)
                {
                    mController.OnFireRotate(T.position - mLastTouchPosition);
                    mLastTouchPosition = T.position;
                }
                else if (mLastTouchID == T.fingerId && (T.phase == TouchPhase.Ended || T.phase == TouchPhase.Canceled))
                {
                    mLastTouchID = -1;
                }
            }
        }
    }
}
