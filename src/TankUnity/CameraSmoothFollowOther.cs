/*
 * A second chase camera that moves only between Open and Close. While open, it eases toward a
 * point mDistance behind the target along its yaw and mHeight above, then looks at the target.
 * Close leaves the camera where it stopped.
 */
using UnityEngine;

namespace TankUnity
{
    public class CameraSmoothFollowOther : MonoBehaviour
    {
        public Transform mTarget;

        public float mDistance = 2.0F;
        public float mHeight = 1.25F;
        public float mDistanceDamping = 5.0F;

        private Transform mTransform;

        private bool isOpen;

        void Start()
        {
            mTransform = transform;
        }

        public void Open()
        {
            // Open sets the scale to one so the camera view stays valid.
            transform.localScale = Vector3.one;
            isOpen = true;
        }

        public void Close()
        {
            isOpen = false;
        }

        void LateUpdate()
        {
            if (!isOpen) return;
            if (!mTarget) return;

            Quaternion lTargetRotation = Quaternion.Euler(0, mTarget.eulerAngles.y, 0);
            Vector3 lTargetPosition = mTarget.position - lTargetRotation * Vector3.forward * mDistance;
            lTargetPosition.y += mHeight;
            // With damping 5 and a 0.02 s frame, each frame closes 10% of the gap.
            mTransform.position = Vector3.Lerp(mTransform.position, lTargetPosition,
                mDistanceDamping * GameManager.GetDeltaTime());
            mTransform.LookAt(mTarget);
        }
    }
}
