/*
 * Counts frames and elapsed time and, every mUpdateInterval seconds, writes frames per second to a
 * GUIText, adding one in Start if the object has none.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 帧率显示：每半秒统计一次帧数，写到自己的 GUIText 上（GameManager 把它放在屏幕左上角）。
    /// </summary>
    public class FPS : MonoBehaviour
    {
        public float mUpdateInterval = 0.5f;
        public float mFps = 0.0f;

        private float mAccumTime = 0.0f;
        private int mFrames = 0;
        private GUIText mText;

        void Start()
        {
            mText = guiText;
            if (mText == null)
            {
                mText = gameObject.AddComponent<GUIText>();
            }
        }

        void Update()
        {
            mAccumTime += Time.deltaTime;
            ++mFrames;
            if (mAccumTime >= mUpdateInterval)
            {
                // Dividing by the time actually passed, not by the interval, keeps the rate right
                // when the threshold is overshot: 31 frames in 0.51 s gives 60.8.
                mFps = mFrames / mAccumTime;
                mText.text = "FPS " + mFps.ToString("F1");
                mAccumTime = 0.0f;
                mFrames = 0;
            }
        }
    }
}
