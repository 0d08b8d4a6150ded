/*
 * Slides an object vertically over Max_MoveTime seconds, either down by m_MaxOffset or back to its
 * resting height, advancing the motion each frame in Update. StartMove picks the direction,
 * OnEnable records the resting height and registers the static instance, and OnDisable puts the
 * object back and clears that instance.
 */
namespace TankUnity
{
    using UnityEngine;

    public class ShowKeyBoard : MonoBehaviour
    {
        private float m_CurOffset;
        public float m_MaxOffset = 100f;
        private int m_MoveState;
        public GameObject m_MoveObject;
        private float m_srcY;
        public static ShowKeyBoard s_ShowKeyBoard;
        public static float Max_MoveTime = 0.4f;
        private float m_MoveTime;

        /// <summary>
        /// bUps true sets state -1, which moves the object down to srcY - m_MaxOffset, and false
        /// sets state 1, which returns it to srcY. The timer restarts, so the next frame jumps to
        /// that ramp's starting point, e.g. a return begun halfway down starts from the full
        /// m_MaxOffset.
        /// </summary>
        public void StartMove(bool bUps)
        {
            if (m_MoveObject == null)
            {
                return;
            }
            this.m_MoveState = -1;
            if (!bUps)
            {
                this.m_MoveState = 1;
            }
            this.m_MoveTime = 0f;
        }

        private void OnEnable()
        {
            s_ShowKeyBoard = this;
            this.m_MoveState = 0;
            // Records the resting height that both the return slide and OnDisable restore.
            this.m_srcY = this.m_MoveObject.transform.localPosition.y;
        }

        private void OnDisable()
        {
            s_ShowKeyBoard = null;
            this.m_MoveObject.transform.localPosition = new Vector3(this.m_MoveObject.transform.localPosition.x, this.m_srcY, this.m_MoveObject.transform.localPosition.z);
            this.m_MoveState = 0;
        }

        /// <summary>
        /// The offset changes linearly; with 100 and 0.4 s, after 0.1 s a downward move is at 25
        /// and a return at 75. Once the time reaches Max_MoveTime, the exact end position is set
        /// and the state goes back to 0.
        /// </summary>
        private void Update()
        {
            if (m_MoveObject == null)
            {
                return;
            }
            if (this.m_MoveState == 0)
            {
                return;
            }
            this.m_MoveTime += Time.deltaTime;
            if (this.m_MoveTime >= Max_MoveTime)
            {
                if (this.m_MoveState == 1)
                {
                    this.m_MoveObject.transform.localPosition = new Vector3(this.m_MoveObject.transform.localPosition.x, this.m_srcY, this.m_MoveObject.transform.localPosition.z);
                }
                else
                {
                    this.m_MoveObject.transform.localPosition = new Vector3(this.m_MoveObject.transform.localPosition.x, this.m_srcY - this.m_MaxOffset, this.m_MoveObject.transform.localPosition.z);
                }
                this.m_MoveState = 0;
            }
            else
            {
                if (this.m_MoveState == -1)
                {
                    this.m_CurOffset = (this.m_MaxOffset * this.m_MoveTime) / Max_MoveTime;
                }
                else
                {
                    this.m_CurOffset = (this.m_MaxOffset * (Max_MoveTime - this.m_MoveTime)) / Max_MoveTime;
                }
                this.m_MoveObject.transform.localPosition = new Vector3(this.m_MoveObject.transform.localPosition.x, this.m_srcY - this.m_CurOffset, this.m_MoveObject.transform.localPosition.z);
            }
        }
    }
}
