/*
 * Drives a slider and a seconds-left label from its own per-frame clock rather than a tweener, so
 * the progress can be paused and re-synced. Begin attaches or reuses the component. Update adds
 * frame time while running. GoOn, Stop and Clear change the shared elapsed and total values, and
 * Show redraws both controls from them.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 占领进度: fills a slider over TimeTotal seconds, starting Elapsed seconds in; Stop pauses
    /// it, GoOn resumes with the server's remaining time, Clear resets it.
    /// </summary>
    public class TweenScroll : MonoBehaviour
    {
        public UISlider mSlider;
        public UILabel mLabel;
        public float mTimeTotal;
        public float mElapsed;
        public bool mRunning = false;

        /// <summary>
        /// Reusing an existing component means a second Begin on the same object restarts that
        /// progress rather than adding another one.
        /// </summary>
        public static TweenScroll Begin(GameObject go, UILabel Label, float TimeTotal, float Elapsed, UISlider Slider)
        {
            TweenScroll comp = go.GetComponent<TweenScroll>();
            if (comp == null)
            {
                comp = go.AddComponent<TweenScroll>();
            }
            comp.mLabel = Label;
            comp.mSlider = Slider;
            comp.mTimeTotal = TimeTotal;
            comp.mElapsed = Elapsed;
            comp.mRunning = true;
            comp.Show();
            return comp;
        }

        /// <summary>
        /// TimeCount is the time still left of TimeTotal.
        /// </summary>
        public void GoOn(float TimeCount, float TimeTotal)
        {
            mTimeTotal = TimeTotal;
            // Example: 10 seconds left of 30 gives 20 elapsed, so the slider shows two thirds.
            mElapsed = TimeTotal - TimeCount;
            mRunning = true;
            Show();
        }

        public void Stop()
        {
            mRunning = false;
        }

        public void Clear()
        {
            mRunning = false;
            mElapsed = 0.0f;
            Show();
        }

        private void Show()
        {
            // A total of zero or less counts as complete, which avoids a division by zero. The
            // label rounds up, so 2.1 seconds left shows 3.
            float lFactor = mTimeTotal > 0.0f ? Mathf.Clamp01(mElapsed / mTimeTotal) : 1.0f;
            if (mSlider != null)
            {
                mSlider.sliderValue = lFactor;
            }
            if (mLabel != null)
            {
                mLabel.text = Mathf.CeilToInt(Mathf.Max(mTimeTotal - mElapsed, 0.0f)).ToString();
            }
        }

        void Update()
        {
            if (!mRunning)
            {
                return;
            }
            // This uses scaled frame time, so the progress slows or stops with Time.timeScale.
            mElapsed += Time.deltaTime;
            if (mElapsed >= mTimeTotal)
            {
                mElapsed = mTimeTotal;
                mRunning = false;
            }
            Show();
        }
    }
}
