/*
 * Two loading indicators that both run on GameManager's delta time. LoadingString adds one dot to
 * "Loading" every 0.3 seconds, up to ten dots. LoadingTime counts a label down from 60 seconds and
 * stops at zero.
 */
using UnityEngine;

namespace TankUnity
{
    public class LoadingString : MonoBehaviour
    {
        const float UPDATE_TIME = 0.3f;
        float mUpdateTime = UPDATE_TIME;
        GUIText mText = null;

        int mDotCount = 0;

        void Start()
        {
            mText = guiText;

            mText.text = "Loading";
        }

        void Update()
        {
            mUpdateTime -= GameManager.GetDeltaTime();
            if (mUpdateTime < 0.0f)
            {
                // A dot is added while mDotCount is 0 to 9, so the text grows to ten dots. The
                // next tick resets it to the bare word.
                if (mDotCount < 10)
                {
                    mText.text = mText.text + ".";

                    ++mDotCount;
                }
                else 
                { 
                    mDotCount = 0;

                    mText.text = "Loading";
                }

                mUpdateTime = UPDATE_TIME;
            }
        }
    }

    public class LoadingTime : MonoBehaviour
    {
        UILabel mLable = null;
        float mTime = 60;
        void Start()
        {
            mLable = GetComponent<UILabel>();
            mLable.text = string.Format(Str.L("等待时间:{0:00}s"), 60);
        }

        void Update()
        {
            mTime -= GameManager.GetDeltaTime();
            // The timer stops at zero, so the label keeps showing zero instead of negative values.
            if (mTime < 0)
            {
                mTime = 0;
            }

            mLable.text = string.Format(Str.L("等待时间:{0:00}s"), mTime);
        }
    }
}
