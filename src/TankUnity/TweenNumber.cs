/*
 * Begin activates the object and runs the tween for Count seconds; OnUpdate turns its factor into
 * the whole seconds left on the first child label and hides the object when the run ends.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 倒计时数字: shows the object and counts its label down from Count seconds to 0, then
    /// hides it.
    /// </summary>
    public class TweenNumber : UITweener
    {
        public UILabel mLabel;
        public float mCount;

        public static TweenNumber Begin(GameObject go, uint Count)
        {
            go.SetActive(true);
            TweenNumber comp = Begin<TweenNumber>(go, Count);
            comp.mCount = Count;
            comp.mLabel = go.GetComponentInChildren<UILabel>();
            // Writes the starting number at once, before the first frame's update.
            comp.Sample(0.0f, false);
            comp.EndNowIfInstant();
            return comp;
        }

        protected override void OnUpdate(float factor, bool isFinished)
        {
            if (mLabel != null)
            {
                // Rounds up: with Count 10, factor 0.25 shows ceil(7.5) = 8, and factor 1 shows 0.
                mLabel.text = Mathf.CeilToInt((1.0f - factor) * mCount).ToString();
            }
            if (isFinished)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
