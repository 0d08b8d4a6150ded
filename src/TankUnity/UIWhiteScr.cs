/*
 * Fades a sprite's alpha up and back down in response to UI messages: type 1002 with command 43
 * starts fading in, command 44 starts fading out. Messages only set flags and the starting alpha,
 * while Update steps the alpha by 10 per frame on a 0–255 scale and writes it to the sprite until
 * a bound is crossed.
 */
namespace TankUnity
{
    using UnityEngine;
    using TankUnity;

    public class UIWhiteScr : MonoBehaviour, IUIUpdate
    {
        private UISprite mWhiteScrObject;
        private Color mWhiteScrAlphe;
        private float mAlpheStep = 10;
        private float mAlphe;
        private bool UIWhiteScr_Start = false;
        private bool UIWhiteScr_End = false;

        void Start()
        {
            // Paired with UnRegisterUIUpdateObserver in OnDestroy.
            GameManager.RegisterUIUpdateObserver(this);
            mWhiteScrObject = this.transform.gameObject.GetComponent<UISprite>();
            mWhiteScrAlphe = Color.white;
            mAlphe = 0;
            UIWhiteScr_Start = false;
            UIWhiteScr_End = false;
        }
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }
        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == 1002)
            {
                if (Msg.mCmd == 43)
                {
                    // Restarts from 0 only if not already fading in; this also cancels a fade-out.
                    if (!UIWhiteScr_Start)
                    {
                        mAlphe = 0;
                        UIWhiteScr_Start = true;
                        UIWhiteScr_End = false;
                    }
                }
                else if (Msg.mCmd == 44)
                {
                    // An already transparent sprite stops both fades; otherwise a fade-out starts
                    // from 255 unless one is running.
                    if (mWhiteScrObject.color.a <= 0)
                    {
                        mAlphe = 0;
                        UIWhiteScr_Start = false;
                        UIWhiteScr_End = false;
                    }
                    else if (!UIWhiteScr_End)
                    {
                        mAlphe = 255;
                        UIWhiteScr_Start = false;
                        UIWhiteScr_End = true;
                    }

                }

            }

        }
        void WhiteScrColor(float mAlphe)
        {
            // Alpha is kept on a 0–255 scale and divided by 255 here.
            mWhiteScrAlphe = new Color(255f, 255f, 255f, mAlphe / 255f);

            mWhiteScrObject.color = mWhiteScrAlphe;

        }

        void Update()
        {

            if (!UIWhiteScr_Start && !UIWhiteScr_End)
            {
                return;
            }
            // Bounds are checked before stepping: a fade-in writes 10, 20 … 260, then clamps to
            // 255 on the next frame without writing; a fade-out writes 245 … -5, then clamps to 0.
            if (mAlphe > 255f)
            {
                mAlphe = 255;
                UIWhiteScr_Start = false;
            }
            else if (mAlphe < 0)
            {
                mAlphe = 0;
                UIWhiteScr_End = false;
            }
            else
            {
                if (UIWhiteScr_Start)
                {
                    mAlphe += mAlpheStep;
                    WhiteScrColor(mAlphe);
                }
                if (UIWhiteScr_End)
                {
                    mAlphe -= mAlpheStep;
                    WhiteScrColor(mAlphe);
                }

            }

        }
    }
}
