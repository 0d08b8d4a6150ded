/*
 * Times a delay on the tweener clock with no per-frame change, so its only effect is the
 * onFinished the caller sets on the returned tweener after Begin, because Begin clears any earlier
 * one.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 只计时的 Tween：duration 秒后调用 onFinished（用来定时隐藏提示）。
    /// 给了界面控件时，开始计时时把它显示出来（alpha 1）。
    /// </summary>
    public class TweenDelay : UITweener
    {
        //计时由 UITweener 完成，这里没有要变化的属性
        override protected void OnUpdate(float factor, bool isFinished)
        {
        }

        public static TweenDelay Begin(GameObject go, float duration)
        {
            return UITweener.Begin<TweenDelay>(go, duration);
        }

        public static TweenDelay Begin(GameObject go, float duration, UIWidget Widget)
        {
            TweenDelay Tween = UITweener.Begin<TweenDelay>(go, duration);
            // A null widget is allowed and only skips the alpha change.
            if (Widget != null)
            {
                Widget.alpha = 1.0f;
            }
            return Tween;
        }
    }
}
