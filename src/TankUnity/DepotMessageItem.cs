/*
 * Animates one depot notice label on a per-frame timer, in one of two modes chosen by Init. A
 * fixed-position notice shows its text at once, then hides itself and the parent's Middle child
 * after mTime. A scrolling notice waits mLaterTime, shows its text, pauses mWaitTime, then rises
 * at constant speed while fading. When finished, it removes the first entry from
 * DepotMessageController's shared queue, and GetNextWaitTime lets the controller stagger a new
 * notice behind it.
 */
using UnityEngine;

namespace TankUnity
{
    public class DepotMessageItem : MonoBehaviour
    {
        public DepotMSGType sType;
        private float mTime = 3f;//运动时间
        private float mDisTance = 240;

        private float mLaterTime = 0.2f;//延时时间

        private float mWaitTime = 0.25f;//停顿时间
        private bool mMove;
        /// <summary>
        /// Becomes 1 once the label rises past y = 0, which speeds up the fade.
        /// </summary>
        public int mStep = 0;
        UILabel mlabel;
        private float mCurTime;//运动时间计时
        private float mColorSpeed;//控制颜色值得速度
        private float mSpeed;

        private string mMsg;//要显示的文本

        public bool mRuning = false;//是否正在播放

        //----------
        bool m_FixPositionMessage = false;
        /// <summary>
        /// Set once the label has risen past y = -60; GetNextWaitTime then lets the next notice
        /// start at once.
        /// </summary>
        bool mNextGo = false;

        public GameObject mStarObj;//提供星星的物体

        /// <summary>
        /// Delay for a notice queued after this one. Before moving, it is the remaining delay and
        /// pause plus the time to rise 18 units; with speed 34, mLaterTime 0 and mCurTime 0.1 that
        /// is 0.25 - 0.1 + 18 / 34 ≈ 0.68. While moving, it is 0 past y = -60, otherwise mWaitTime.
        /// </summary>
        public float GetNextWaitTime()
        {
            if (!mMove)
            {
                return mWaitTime + mLaterTime - mCurTime + 18f / mSpeed;
            }
            if (mNextGo)
            {
                return 0f;
            }
            if (!mNextGo)
            {
                return mWaitTime;
            }
            return 0f;
        }

        void Start()
        {
            if (mlabel == null)
            {
                mlabel = gameObject.GetComponentInChildren<UILabel>();
            }

            Transform mTemp = mlabel.gameObject.transform.parent;
            mTemp.localScale = Vector3.one;
        }

        public void Init(float dis, float time, string msg, Vector3 startPostion, float LaterTime,bool mFixPositon)
        {
            mRuning = true;
            mLaterTime = LaterTime;
            mDisTance = dis;
            mTime = time;
            // Speed covers mDisTance in mTime, and mColorSpeed takes alpha from 1 to 0 over the
            // same time; a time of 0 would divide by zero.
            mSpeed = 1f * mDisTance / mTime;
            mColorSpeed = 1f / mTime;
            if (mlabel == null)
            {
                mlabel = gameObject.GetComponentInChildren<UILabel>();
            }
            mMsg = msg;
            // Text is cleared so a reused label shows nothing before its delay ends.
            mlabel.text = string.Empty;
            mCurTime = 0f;
            mStep = 0;
            mMove = false;
         
            mlabel.gameObject.transform.localPosition = startPostion;
           
            Color _C = mlabel.color;
            _C.a = 1;
            mlabel.color = _C;

            m_FixPositionMessage = mFixPositon;
            if (m_FixPositionMessage)
            {
                mlabel.lineWidth = Screen.width;
                mlabel.gameObject.SetActive(true);
                mlabel.text = mMsg;
            }
            else
            {
                // Scrolling notices stay hidden until Update reaches mLaterTime.
                mlabel.gameObject.SetActive(false);
            }

            if (mStarObj)
            {
                mStarObj.transform.localPosition = new Vector3(10, startPostion.y + 5, startPostion.z);
                mStarObj.SetActive(mlabel.gameObject.activeSelf);
            }
        }

        void Update()
        {
            if (!mRuning)
                return;
            
            float _Time = GameManager.GetDeltaTime();

            if (m_FixPositionMessage)
            {
                mCurTime += _Time;
                if (mCurTime > mTime)
                {
                    mMove = false;
                    mRuning = false;
                    mNextGo = false;
                    mlabel.gameObject.SetActive(false);
                    if (mStarObj)
                    {
                        mStarObj.SetActive(false);
                    }

                    // The parent must have a child named Middle, or FindChild returns null and
                    // this line throws.
                    GameObject _FixMessageBack = gameObject.transform.parent.FindChild("Middle").gameObject;
                    _FixMessageBack.gameObject.SetActive(false);
                    return;
                }
            }
            else
            {

                if (!mMove)
                {
                    mCurTime += _Time;
                    if (mCurTime >= mLaterTime)
                    {
                        if (!mlabel.gameObject.activeSelf)
                        {
                            mlabel.gameObject.SetActive(true);
                            mlabel.text = mMsg;
                            if (mStarObj)
                            {
                                mStarObj.SetActive(true);
                            }
                        }
                    }
                    // After the pause, the timer restarts at zero to time the movement.
                    if (mCurTime >= mLaterTime + mWaitTime)
                    {
                        mMove = true;
                        mCurTime = 0;
                    }
                }
                else
                {
                    mCurTime += _Time;
                    if (mCurTime > mTime)
                    {
                        mMove = false;
                        mRuning = false;
                        mNextGo = false;
                        mlabel.gameObject.SetActive(false);
                        if (mStarObj)
                        {
                            mStarObj.SetActive(false);
                        }
                        if (DepotMessageController.mMessageItems != null && DepotMessageController.mMessageItems.Count > 0)
                        {
                            // Removes the oldest queued entry, which need not be this item.
                            DepotMessageController.mMessageItems.RemoveAt(0);
                        }
                        return;
                    }
                    Vector3 _v = mlabel.gameObject.transform.localPosition;
                    _v.y += mSpeed * _Time;

                    if (_v.y > -60f)
                        mNextGo = true;
                    if (_v.y > 0)
                    {
                        mStep = 1;
                    }
                    mlabel.gameObject.transform.localPosition = _v;

                    Transform mTemp = mlabel.gameObject.transform.parent;
                    Color _c = mlabel.color;
                    _c.a -= mColorSpeed * _Time;
                    if (mStep == 1)
                    {
                        // Past y = 0, alpha falls 1.23 times as fast.
                        _c.a -= mColorSpeed * _Time * 0.23f;
                    }
                    mlabel.color = _c;
                    if (mStarObj)
                    {
                        mStarObj.transform.localPosition = new Vector3(135, _v.y + 5, _v.z);
                        // The star sprites follow the label's position and alpha.
                        UISprite[] _sps = mStarObj.GetComponentsInChildren<UISprite>();
                        for (int i = 0; i < _sps.Length; i++)
                        {
                            _sps[i].alpha = _c.a;
                        }
                    }
                }
            }
        }
    }
}
