using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 车库中的摄像机绕坦克（m_RotateAroundPoint）转动：手指或鼠标左右拖动时转动，
    /// 没有拖动时慢慢自动转；m_AutoRotateOnly 为 true（主界面被其他界面盖住）时只自动转。
    /// </summary>
    public class RotateAroundController : MonoBehaviour
    {
        public Transform m_RotateAroundPoint;
        public bool m_AutoRotateOnly = false;
        public float m_AutoSpeed = 10.0f;       //度/秒
        public float m_DragSpeed = 0.3f;        //度/像素

        private bool mDragging = false;
        private Vector3 mLastPosition;

        void Update()
        {
            if (m_RotateAroundPoint == null)
            {
                return;
            }
            float Angle = m_AutoSpeed * Time.deltaTime;
            if (!m_AutoRotateOnly && Input.GetMouseButton(0))
            {
                if (mDragging)
                {
                    Angle = (Input.mousePosition.x - mLastPosition.x) * m_DragSpeed;
                }
                mDragging = true;
                mLastPosition = Input.mousePosition;
            }
            else
            {
                mDragging = false;
            }
            transform.RotateAround(m_RotateAroundPoint.position, Vector3.up, Angle);
            transform.LookAt(m_RotateAroundPoint);
        }
    }
}
