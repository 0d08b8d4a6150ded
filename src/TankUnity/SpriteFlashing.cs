/*
 * Makes a UISprite blink by fading its alpha from its starting value toward mColorChange's alpha
 * over the first half of mTime, then back over the second half, then snapping to the start colour
 * and repeating. Only the alpha of mColorChange is used.
 */
using UnityEngine;

namespace TankUnity
{
    public class SpriteFlashing : MonoBehaviour
    {
        private UISprite mSprite;
        public Color mColorChange = Color.white;
        private Color mColor;
        public float mTime = 1.0f;
        private float mSpeed;
        private float mCurTime;
        private Color mColorStart = Color.white;

        // Use this for initialization
        void Start()
        {
            mSprite = this.gameObject.GetComponent<UISprite>();
            mColor = mSprite.color;
            mColorStart = mColor;
            // With a start alpha of 1, a target alpha of 0.2 and mTime of 1, the speed is 0.8 /
            // 0.5 = 1.6 per second. The default white target gives a speed of 0, so nothing
            // blinks.
            mSpeed = (mColor.a - mColorChange.a) / (mTime / 2f);
        }

        // Update is called once per frame
        void Update()
        {
            float fDeltaTime = GameManager.GetDeltaTime();
            mCurTime += fDeltaTime;
            if (mCurTime <= mTime / 2f)
            {
                mColor.a -= mSpeed * fDeltaTime;
                mSprite.color = mColor;
            }else if (mCurTime <= mTime)
            {
                mColor.a += mSpeed * fDeltaTime;
                mSprite.color = mColor;
            }
            else
            {
                // Resetting to the starting color removes any drift built up by adding per-frame steps.
                mColor = mColorStart;
                mSprite.color = mColor;
                mCurTime = 0;
            }
        }
    }
}
