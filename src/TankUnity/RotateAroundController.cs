/*
 * Each frame, turns the camera around the pivot's vertical axis and then points it back at the
 * pivot. One touch that has not ended drags; no touch, several touches or m_AutoRotateOnly gives
 * auto rotation.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 车库中的摄像机绕坦克（m_RotateAroundPoint）转动：一个手指左右拖动时转动，
    /// 没有拖动时慢慢自动转；m_AutoRotateOnly 为 true（主界面被其他界面盖住）时只自动转。
    /// </summary>
    public class RotateAroundController : MonoBehaviour
    {
        public Transform m_RotateAroundPoint;
        public bool m_AutoRotateOnly = false;
        public float m_AutoSpeed = 10.0f;       //度/秒
        public float m_DragSpeed = 0.3f;        //度/像素

        private bool mDragging = false;
        /// <summary>
        /// Screen position of the touch in the previous frame. It is only read once mDragging is
        /// true, so a stale value from an earlier drag is never used.
        /// </summary>
        private Vector2 mLastPosition;

        void Update()
        {
            if (m_RotateAroundPoint == null)
            {
                return;
            }
            // Auto angle per frame, for example 10 degrees per second times 0.02 seconds gives 0.2
            // degrees. The first frame of a drag still uses this value, because no previous
            // position exists yet.
            float Angle = m_AutoSpeed * Time.deltaTime;
            if (!m_AutoRotateOnly && Input.touchCount == 1 && Input.GetTouch(0).phase != TouchPhase.Ended)
            {
                Vector2 Position = Input.GetTouch(0).position;
                if (mDragging)
                {
                    // A horizontal move of 50 pixels at 0.3 gives 15 degrees. Moving left gives a
                    // negative angle, so the turn goes the other way.
                    Angle = (Position.x - mLastPosition.x) * m_DragSpeed;
                }
                mDragging = true;
                mLastPosition = Position;
            }
            else
            {
                mDragging = false;
            }
            transform.RotateAround(m_RotateAroundPoint.position, Vector3.up, Angle);
            // RotateAround moves the camera around the pivot, and LookAt re-aims it so the tank
            // stays centred.
            transform.LookAt(m_RotateAroundPoint);
        }
    }
}
