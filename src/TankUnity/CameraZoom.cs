/*
 * Keeps the camera at mDistance from the target, along the current target-to-camera direction,
 * with its world height forced to mHeight, and aims it at the target plus a look offset. In follow
 * mode LateUpdate aims first and then eases the position through MoveCamera. After SetCamera turns
 * follow mode off, LateUpdate snaps to that spot every frame.
 */
using UnityEngine;

namespace TankUnity
{
    public class CameraZoom : MonoBehaviour
    {
        public float mLookOffsetX = 0f;      //相机视角聚焦偏移
        public float mLookOffsetZ = 0f;
        public Transform mTarget;   //跟随目标
        public float mDistance = 11;//水平距离
        public float mHeight = -1;  //高度
        public float mLookOffsetY = 1;//垂直方向视角偏差
        public float m_Speed = 10;    //移动速度
        private bool mMove = true;  //是否要镜头跟随移动

        public void ZoomCamera(float Factor)
        {
        }

        public void SetTarget(Transform target)
        {
            mTarget = target;
        }

        public void MoveCamera(float Factor)
        {
            // The distance is applied along the full 3D direction before y is replaced. With the
            // target at the origin and the camera at (0,5,-11), the result is about (0,-1,-10.02).
            Vector3 lDirection = (transform.position - mTarget.position).normalized;
            {
                Vector3 lTargetPos = mTarget.position + lDirection * mDistance;
                lTargetPos.y = mHeight;
                transform.position = Vector3.Lerp(transform.position, lTargetPos, m_Speed*GameManager.GetDeltaTime());
            }
        }

        //镜头初始定位
        public void SetCamera(float height, float distance, float x = 0, float y = 0, float z = 0)
        {
            // Nothing sets mMove back to true, so every later LateUpdate takes the snapping
            // branch. mTarget must already be set.
            mMove = false;
            mHeight = height;
            mDistance = distance;

            Vector3 lDirection = (transform.position - mTarget.position).normalized;
            Vector3 lTargetPos = mTarget.position + lDirection * mDistance;
            lTargetPos.y = mHeight;            transform.position = lTargetPos;
            Vector3 lLook = mTarget.position;
            mLookOffsetY = y;
            mLookOffsetX = x;
            mLookOffsetZ = z;           lLook.y += mLookOffsetY;
            lLook.x += mLookOffsetX;
            lLook.z += mLookOffsetZ;
            transform.LookAt(lLook);
        }

        private void LateUpdate()
        {
            if (mTarget != null && mMove)
            {
                Vector3 lLook = mTarget.position;
                lLook.y += mLookOffsetY;
                lLook.x += mLookOffsetX;
                lLook.z += mLookOffsetZ;
                transform.LookAt(lLook);
                // The aim uses the camera position before this frame's move.
                MoveCamera(0f);
            }
            else if (mTarget != null)
            {
                // Same placement as MoveCamera but without easing, so the camera sits exactly at
                // distance and height every frame.
                Vector3 lDirection = (transform.position - mTarget.position).normalized;
                {
                    Vector3 lTargetPos = mTarget.position + lDirection * mDistance;
                    lTargetPos.y = mHeight;
                    transform.position = lTargetPos;
                }
                // 镜头方向(自定义)           
                Vector3 lLook = mTarget.position;
                lLook.y += mLookOffsetY;
                lLook.x += mLookOffsetX;
                lLook.z += mLookOffsetZ;
                transform.LookAt(lLook);
            }
        }
    }
}
