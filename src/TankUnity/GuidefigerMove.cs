/*
 * Slides a guide finger along x for mTime seconds, snaps it back to the starting position and
 * repeats. When mLaterTime is not zero, each slide is followed by a pause of that length with the
 * finger scaled to zero. mStep 0 is the slide and 1 is the pause, and Init restarts the cycle with
 * a new direction.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuidefigerMove : MonoBehaviour
    {
        public int mType;
        public float mDistance;
        private Vector3 mStartPostion;
        public float mTime;
        public float mLaterTime;
        private float mSpeed;
        private float mCurTime;
        private bool mLater; //是否在时间间隔后重新播放
        private int mStep;
        public bool mLoop = true;
        private Vector3 mStartScale = Vector3.zero;

        // Use this for initialization
        void Start()
        {
            // With mDistance 100 and mTime 0.5, the finger moves 200 units per second.
            mSpeed = mDistance / mTime;
            mStartPostion = gameObject.transform.localPosition;
            mCurTime = 0;
            if (mLaterTime == 0)
            {
                mLater = false;
            }
            else
            {
                mLater = true;
            }
        }

        public void Release()
        {
            
        }

        
          public void Init(int type)
        {
            mType = type;
            mSpeed = mDistance / mTime;
            // The start is captured again only when no slide is under way. Mid-slide, the current
            // position is off the start and would shift it.
            if (mStep != 0 || mCurTime <= 0)
            {
                mStartPostion = gameObject.transform.localPosition;
            }
            mCurTime = 0;
            if (mLaterTime == 0)
            {
                mLater = false;
            }
            else
            {
                mLater = true;
            }
            gameObject.transform.localPosition = mStartPostion;
            // Init may land during a pause, when scale is zero, so the saved scale is put back. It
            // stays a zero vector until the first pause saves it.
            if (mStartScale != Vector3.zero)
            {
                gameObject.transform.localScale = mStartScale;
            }
            mStep = 0;
        }
        

        
        
        

        // Update is called once per frame
        void Update()
        {
            float DeltaTime = GameManager.GetDeltaTime();

            if (mStep == 0)
            {
                mCurTime += DeltaTime;
                Vector3 p = gameObject.transform.localPosition;
                if (mCurTime <= mTime)
                {
                    // mType 1 slides left; any other value slides right.
                    if (mType == 1)
                    {
                        p.x -= mSpeed * DeltaTime;
                    }
                    else
                    {
                        p.x += mSpeed * DeltaTime;
                    }
                    gameObject.transform.localPosition = p;
                }
                else
                {
                    mCurTime = 0;
                    if (mLater)
                    {
                        mStep = 1;
                        // The pause reuses mCurTime as a countdown from mLaterTime.
                        mCurTime = mLaterTime;
                        mStartScale = gameObject.transform.localScale;
                        gameObject.transform.localScale = Vector3.zero;
                    }
                    gameObject.transform.localPosition = mStartPostion;

                }
            }
            else
            {
                mCurTime -= DeltaTime;
                if (mCurTime <= 0)
                {
                    mStep = 0;
                    mCurTime = 0;
                    gameObject.transform.localScale = mStartScale;
                }
            }
        }
    }
}
