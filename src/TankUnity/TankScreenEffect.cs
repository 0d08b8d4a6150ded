using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 受击屏幕效果: the red screen drawn while this is enabled; Open shows it, and it closes
    /// itself FADE_TIME seconds later unless opened again.
    /// </summary>
    public class TankScreenEffect : MonoBehaviour
    {
        public const float FADE_TIME = 0.5f;
        private float mLeftTime = 0.0f;

        public void Open()
        {
            enabled = true;
            mLeftTime = FADE_TIME;
        }

        public void Close()
        {
            mLeftTime = 0.0f;
            enabled = false;
        }

        void Update()
        {
            mLeftTime -= Time.deltaTime;
            if (mLeftTime <= 0.0f)
            {
                Close();
            }
        }
    }
}
