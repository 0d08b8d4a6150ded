/*
 * Drives the push-to-talk button. Pressing starts recording through USpeeker, and Update counts
 * the talk time up to sMaxSpeekTime, forcing a release when it runs out. Releasing either sends
 * the recording or rejects it as too short, then starts a cooldown that darkens the button. The
 * component also shows which player is talking when GameManager delivers the show or hide messages
 * it registered for in Awake.
 */
using UnityEngine;

namespace TankUnity
{
    public class SpeekUI : MonoBehaviour, IUIUpdate
    {
        public UISprite mButton;
        public GameObject mCD;
        public UISprite mCDSprite;
        public UILabel mCDLabel;
        public UILabel mInfoLabel;
        public UILabel mPlayer;

        public static float sSpeedCDTime = 10f;
        public static float sMaxSpeekTime = 5f;
        public static float LABEL_TIME = 2.5f;

        public static bool bEnable = true;

        float mCurTime;
        float mSpeekCurTime;
        float mLabelTime = LABEL_TIME;

        bool bLabelDispear;
        bool bSpeeking;
        bool bCheckCanSpeek = true;

        // Use this for initialization
        void Start()
        {
            mCD.SetActive(false);
            this.transform.localPosition = new Vector3(-55f, 100f, -200f);

            // When joystick input is enabled, the button object is removed entirely, so none of
            // the logic below runs.
            if (JoyStick.JSHub.sEnableJs)
            {
                Destroy(this.gameObject);
            }
        }

        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        // Update is called once per frame
        void Update()
        {
            if (!bEnable)
            {
                gameObject.SetActive(false);
            }

            if (bSpeeking)
            {
                mCurTime += Time.deltaTime;

                // Example: 2 s into a talk, fill is 2/5 = 0.4 and the label reads 3.0s; once past
                // 5 s, the release path runs as if the button had been let go.
                mCDSprite.fillAmount = mCurTime / sMaxSpeekTime;

                mCDLabel.text = string.Format("{0:0.0}s", sMaxSpeekTime - mCurTime);

                if (mCurTime > sMaxSpeekTime)
                {
                    OnPress(false);
                }
            }

            if(bLabelDispear)
            {
                mLabelTime -= Time.deltaTime;
                if (mLabelTime < 0f)
                {
                    mInfoLabel.text = string.Empty;
                }
            }

            if(bCheckCanSpeek)
            {
                // The cooldown only counts down while not talking; release sets mSpeekCurTime to
                // sMaxSpeekTime, so the button stays black for about 5 s and turns white once the
                // value drops below zero.
                mSpeekCurTime -= Time.deltaTime;

                if (mSpeekCurTime < 0f)
                {
                    mButton.color = Color.white;
                }
                else
                {
                    mButton.color = Color.black;
                }
            }
        }

        public void PlayeSpeek(bool Play, string PlayerName)
        {
            mPlayer.text = PlayerName;
            // Shows or hides the parent object of the name label, not just the label itself.
            mPlayer.transform.parent.gameObject.SetActive(Play);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == (int)ObserverCallbackType.COMMON_MESSAGE)
            {
                if (Msg.mCmd == ScriptEventEnum.SOCKETMSG_SHOWPLAYERSPEEK)
                {
                    // mObj is expected to carry the talking player's name as a string.
                    PlayeSpeek(true, (string)Msg.mObj);
                }
                else if (Msg.mCmd == ScriptEventEnum.SOCKETMSG_HIDPLAYERSPEEK)
                {
                    PlayeSpeek(false, string.Empty);
                }
            }
        }

        void OnPress(bool isPressed)
        {
            transform.localPosition = new Vector3(-55f, 100f, -200f);
            USpeeker speeker = USpeeker.Instance();
            if (speeker != null)
            {
                // A release with no talk in progress is ignored, such as a second call after the
                // timer has already forced one.
                if (!isPressed && !bSpeeking)
                {
                    return;
                }

                //重新设定标题文本消失时间
                mLabelTime = 0f;

                if (isPressed)
                {
                    // Pressing during the cooldown does nothing.
                    if (mSpeekCurTime > 0)
                    {
                        return;
                    }

                    bSpeeking = true;
                    bLabelDispear = false;
                    mCurTime = 0f;
                    speeker.StartRecord();
                    mCD.SetActive(true);
                    mInfoLabel.text = Str.L("通信中....");
                    bCheckCanSpeek = false;
                }
                else
                {
                    bSpeeking = false;
                    mLabelTime = LABEL_TIME;
                    bLabelDispear = true;
                    // Talks under 1 s are only flagged on screen; EndRecord is called only for
                    // talks of at least 1 s.
                    if (mCurTime < 1f)
                    {
                        mInfoLabel.text = Str.L("语音太短...");
                    }
                    else
                    {
                        mInfoLabel.text = Str.L("已发送....");
                        speeker.EndRecord();
                    }
                    mCD.SetActive(false);

                    // The cooldown starts on every release, whether or not the talk was long
                    // enough to send.
                    mSpeekCurTime = sMaxSpeekTime;
                    bCheckCanSpeek = true;
                }
            }
        }
    }
}
