/*
 * Shows a countdown label and hides its own object when the time runs out.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 变异倒计时: the seconds until the mutation, counted down on the label and hidden at 0.
    /// </summary>
    public class MutationTextUI : MonoBehaviour
    {
        public UILabel mTime;
        private float mLeftTime = 0.0f;

        public void Show(int Time)
        {
            if (mTime == null)
            {
                mTime = GetComponentInChildren<UILabel>();
            }
            mLeftTime = Time;
            mTime.text = Time.ToString();
        }

        void Update()
        {
            // Show(0) or a negative time leaves that number shown and the object active, because
            // Update stops here.
            if (mLeftTime <= 0.0f || mTime == null)
            {
                return;
            }
            mLeftTime -= UnityEngine.Time.deltaTime;
            if (mLeftTime <= 0.0f)
            {
                gameObject.SetActive(false);
                return;
            }
            // Rounded up, so 2.3 seconds left reads 3, and the label changes only when a whole
            // second passes.
            mTime.text = Mathf.CeilToInt(mLeftTime).ToString();
        }
    }
}
