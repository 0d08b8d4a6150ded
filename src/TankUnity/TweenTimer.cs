/*
 * Shows whole seconds counting down or up on a label by riding a UITweener whose duration equals
 * the count. OnUpdate turns the tweener's factor into seconds and rewrites the label only when the
 * whole number changes. The tweener calls onFinished at the end, and Begin clears that delegate,
 * so callers set it on the returned object. Setup holds the field reset that both entry points
 * share.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 计时: counts TimeCount seconds on a label, down (or up when isAdd), written as
    /// pre + seconds + post; onFinished is called at the end.
    /// </summary>
    public class TweenTimer : UITweener
    {
        public UILabel mLabel;
        public float mTimeCount;
        public string mPre = string.Empty;
        public string mPost = string.Empty;
        public bool mIsAdd = false;
        private int mShown = -1;
        private AudioSource mCountDownAudio = null;

        private static TweenTimer Setup(GameObject go, float TimeCount, string Pre, string Post, UILabel Label, bool IsAdd)
        {
            TweenTimer comp = Begin<TweenTimer>(go, TimeCount);
            comp.mLabel = Label;
            comp.mTimeCount = TimeCount;
            comp.mPre = Pre;
            comp.mPost = Post;
            comp.mIsAdd = IsAdd;
            // -1 matches no non-negative count, so the first sample always writes the label, even
            // when a reused object shows the same number again.
            comp.mShown = -1;
            comp.mCountDownAudio = null;
            // Sampling at once draws the starting value without waiting a frame. A count of zero
            // or less then ends immediately with the final value.
            comp.Sample(0.0f, false);
            comp.EndNowIfInstant();
            return comp;
        }

        public static TweenTimer Begin(GameObject go, float TimeCount, string Pre, string Post, UILabel Label, bool IsAdd)
        {
            return Setup(go, TimeCount, Pre, Post, Label, IsAdd);
        }

        /// <summary>
        /// A countdown of whole seconds only, with the own tank's countdown sound.
        /// </summary>
        public static TweenTimer BeginWithOnlySec(GameObject go, float TimeCount, string Pre, string Post, UILabel Label, ArenaPlayerController Controller)
        {
            TweenTimer comp = Setup(go, TimeCount, Pre, Post, Label, false);
            if (Controller != null)
            {
                comp.mCountDownAudio = Controller.GetCountDownAudio();
                // The sound plays only when MusicSetting.mIsGameMusic is set.
                if (comp.mCountDownAudio != null && MusicSetting.mIsGameMusic)
                {
                    comp.mCountDownAudio.Play();
                }
            }
            return comp;
        }

        protected override void OnUpdate(float factor, bool isFinished)
        {
            float lValue = mIsAdd ? factor * mTimeCount : (1.0f - factor) * mTimeCount;
            // Counting down rounds up and counting up rounds down. With 10 seconds and a factor of
            // 0.05, the down count shows 10 (9.5 rounded up) and the up count shows 0 (0.5 rounded
            // down), so the down count reaches 0 only at the very end.
            int lSeconds = mIsAdd ? Mathf.FloorToInt(lValue) : Mathf.CeilToInt(lValue);
            if (lSeconds == mShown || mLabel == null)
            {
                return;
            }
            mShown = lSeconds;
            mLabel.text = mPre + lSeconds + mPost;
        }
    }
}
