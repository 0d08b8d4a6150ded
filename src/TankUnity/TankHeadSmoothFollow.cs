using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Turns the real turret after the aim proxy (mTarget) at the tank's turret speed, in degrees
    /// per second times 180. bIsStop says the turret is on target, bIsNearlyStop within
    /// NEARLY_STOP_ANGLE degrees.
    /// </summary>
    public class TankHeadSmoothFollow : MonoBehaviour
    {
        public const float NEARLY_STOP_ANGLE = 5.0f;
        public GameObject mTarget;
        public ArenaPlayerController mController;
        public TankDataInfo mInfo;
        public bool bIsStop = true;
        public bool bIsNearlyStop = true;

        void LateUpdate()
        {
            if (mTarget == null || mInfo == null)
            {
                return;
            }
            Quaternion lTarget = mTarget.transform.rotation;
            float lAngle = Quaternion.Angle(transform.rotation, lTarget);
            bIsStop = lAngle <= 0.01f;
            bIsNearlyStop = lAngle <= NEARLY_STOP_ANGLE;
            if (!bIsStop)
            {
                transform.rotation = Quaternion.RotateTowards(transform.rotation, lTarget, mInfo.HeadFollowRotateSpeed * 180.0f * Time.deltaTime);
            }
        }
    }
}
