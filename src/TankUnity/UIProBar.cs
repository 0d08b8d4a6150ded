using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 属性条: a base value and a bonus on top of it, both as parts of Max; the bonus bar starts
    /// where the base ends. Values past Max fill the bar.
    /// </summary>
    public class UIProBar : MonoBehaviour
    {
        public UISlider mBaseBar;
        public UISlider mAddBar;
        public float mBase;
        public float mAdd;

        public void Init(float Base, float Add, float Max)
        {
            mBase = Max > 0.0f ? Mathf.Clamp01(Base / Max) : 0.0f;
            mAdd = Max > 0.0f ? Mathf.Clamp01((Base + Add) / Max) : 0.0f;
            if (mBaseBar == null || mAddBar == null)
            {
                UISlider[] lBars = GetComponentsInChildren<UISlider>();
                if (lBars.Length > 0 && mBaseBar == null)
                {
                    mBaseBar = lBars[0];
                }
                if (lBars.Length > 1 && mAddBar == null)
                {
                    mAddBar = lBars[1];
                }
            }
            if (mBaseBar != null)
            {
                mBaseBar.sliderValue = mBase;
            }
            if (mAddBar != null)
            {
                mAddBar.sliderValue = mAdd;
            }
        }
    }
}
