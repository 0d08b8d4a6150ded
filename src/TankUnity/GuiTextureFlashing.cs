/*
 * Pulses a GUITexture's alpha. Init sets it to half opacity. Update then fades it towards 0.1 over
 * the first half of mTime and back up over the second half, then restores the start colour and
 * starts again.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuiTextureFlashing : MonoBehaviour
    {
        private GUITexture mSprite;
        private Color mColor;
        public Color mColorChange = Color.white;
        public float mTime = 1;
        private Color mColorStart = Color.white;
        private float mSpeed;
        private float mCurTime;

        // Use this for initialization
        void Start()
        {
        }

        public void Init(GUITexture t, Color color, float time = 1)
        {
            mSprite = t;
            mSprite.color = new Color(1, 1, 1, 0.5f);
            mColorStart = mSprite.color;
            mColorChange = new Color(1, 1, 1, 0.1f);
            mColor = mSprite.color;
            // The speed comes from the mTime field. With its default of 1 it is (0.5 - 0.1) / 0.5
            // = 0.8 alpha per second.
            mSpeed = (mColor.a - mColorChange.a) / (mTime / 2);
        }

        // Update is called once per frame
        void Update()
        {
            // Update reads mSprite, so Init has to run first.
            float DeltaTime = GameManager.GetDeltaTime();
            mCurTime += DeltaTime;

            if (mCurTime <= mTime / 2)
            {
                mColor.a -= mSpeed * DeltaTime;
                mSprite.color = mColor;
            }
            else if (mCurTime <= mTime)
            {
                mColor.a += mSpeed * DeltaTime;
                mSprite.color = mColor;
            }
            else
            {
                mColor = mColorStart;
                mSprite.color = mColorStart;
                mCurTime = 0;
            }
        }
    }

}
