/*
 * Drives one recruit entry in a member-recruit panel. It shows the diamond cost and an optional
 * discount, and switches between a free-use view and a paid view based on used count, maximum and
 * cooldown. It sends a recruit request when the buy button is pressed. Start must run first, since
 * it hooks the press handler and looks up the FreeTime1 label. The three-argument Show, called
 * directly or through UpdateCD, writes the free-count text that the press handler later reads, and
 * GetTimeStr formats the cooldown seconds shown beside the button.
 */
using UnityEngine;
using System;

namespace TankUnity
{
    public class MemberZhaomuItemUI : MonoBehaviour
    {
        /// <summary>
        /// Sent as the request's RecruitType; the daily-limit checks in OnBuyBtnPressFunc treat
        /// values 1 and 2 specially.
        /// </summary>
        public int mIndex;                         //编号
        public UILabel mHalfOff;
        public UILabel mRedCount;
        public UILabel mFreeCount;                 //免费次数
        public UILabel mRmbCount;                  //钻石
        public UILabel mCoolTime;                  //CD
        public UIPressed mBuyBtn;
        /// <summary>
        /// Public, but Start overwrites it with the FreeTime1 child of the free-count label's
        /// parent whenever mFreeCount is set.
        /// </summary>
        public Transform mFreeText;

        private void Start()
        {
            // Without a buy button nothing is wired; otherwise OnBuyBtnPressFunc runs on each
            // press.
            if (mBuyBtn)
            {
                mBuyBtn.onPress = OnBuyBtnPressFunc;
            }
            if (mFreeCount)
            {
                // FindChild returns null when no FreeTime1 child exists under that parent, and the
                // next line then throws.
                mFreeText = mFreeCount.transform.parent.FindChild("FreeTime1");
                mFreeText.gameObject.SetActive(false);
            }
        }

        public void OnBuyBtnPressFunc()
        {
            PROTO_MEMBER.TCM_MEMBER_RECRUIT tMsg = new PROTO_MEMBER.TCM_MEMBER_RECRUIT();
            MessageObject msg = new MessageObject();
            msg.mCmd = 2;
            msg.mType = 40;
            msg.mObj = tMsg;
            tMsg.RecruitType = (uint)mIndex;
            // The free flag comes only from whether the free-count label has text. Show clears
            // that text when no free uses are left or the free one cools down, so that call must
            // run before the button can send a free request.
            tMsg.Free = !string.IsNullOrEmpty(mFreeCount.text);
            // Types 1 and 2 are stopped with an error panel, and nothing is sent, when their
            // GlobalConfig allowance is zero or less; other types skip both checks.
            if (tMsg.RecruitType == 1 && GlobalConfig.bujiOne <= 0)
            {
                PlayerController.ShowErrorPanel("每日最多10次", true);
                return;
            }
            if (tMsg.RecruitType == 2 && GlobalConfig.bujiTen <= 0)
            {
                PlayerController.ShowErrorPanel("每日最多2次", true);
                return;
            }
            // Reached only after both limit checks pass.
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }

        public void Show(uint sCost, string sDiscount)
        {
            // Concatenating with string.Empty turns the cost into its decimal text, so 200 becomes
            // "200".
            mRmbCount.text = string.Empty + sCost;
            // The whole discount badge (the label's parent) is hidden for a null or empty
            // discount, and shown with that text otherwise.
            if (string.IsNullOrEmpty(sDiscount))
            {
                mHalfOff.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                mHalfOff.transform.parent.gameObject.SetActive(true);
                mHalfOff.text = sDiscount;
            }
        }
        public void Show(uint sUseCount, uint sMaxCount, uint sTimeOut)
        {
            // The time text is written even for a zero cooldown (GetTimeStr(0) gives "00" plus the
            // suffix), but its parent is then hidden.
            mCoolTime.text = string.Empty + GetTimeStr((int)sTimeOut);
            if (sTimeOut > 0)
            {
                mCoolTime.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                mCoolTime.transform.parent.gameObject.SetActive(false);
            }
            //剩余
            if (sMaxCount - sUseCount > 0)
            {
                // Reached when max minus used is nonzero; the subtraction is unsigned, so only
                // used equal to max takes the exhausted branch below. Without a buy button nothing
                // in this branch changes.
                if (mBuyBtn)
                {
                    // A zero cooldown means a free recruit is ready: for used 1 of max 3 the free
                    // label reads "2/3", the red badge "2", and the diamond cost is hidden.
                    if (sTimeOut < 1)
                    {
                        //钻石按钮
                        if (mRmbCount.transform.parent.gameObject.activeSelf)
                        {
                            mRmbCount.transform.parent.gameObject.SetActive(false);
                        }
                        mFreeCount.text = string.Empty + (sMaxCount - sUseCount) + "/" + sMaxCount;
                        if (!mFreeCount.transform.parent.gameObject.activeSelf)
                        {
                            mFreeCount.transform.parent.gameObject.SetActive(true);
                        }
                        mRedCount.text = string.Empty + (sMaxCount - sUseCount);
                        if (!mRedCount.transform.parent.gameObject.activeSelf)
                        {
                            mRedCount.transform.parent.gameObject.SetActive(true);
                        }
                        //FreeText
                        if (mFreeText && !mFreeText.gameObject.activeSelf)
                        {
                            mFreeText.gameObject.SetActive(true);
                        }
                        //换背景
                        string spriteName = mBuyBtn.gameObject.GetComponentInChildren<UISprite>().spriteName;
                        // This return ends Show, which works here because the sprite swap is the
                        // last step.
                        if (spriteName.Equals("Normal"))
                        {
                            return;
                        }
                        // Both the visible child sprite and the UIImageButton's state sprites are
                        // switched, so hover and press keep the same look.
                        mBuyBtn.gameObject.GetComponentInChildren<UISprite>().spriteName = "Normal";
                        UIImageButton mButton = mBuyBtn.gameObject.GetComponent<UIImageButton>();
                        mButton.normalSprite = "Normal";
                        mButton.hoverSprite = "Normal_Down";
                        mButton.pressedSprite = "Normal_Down";
                        mButton.disabledSprite = "Normal";
                    }
                    else
                    {
                        //FreeText
                        if (mFreeText && mFreeText.gameObject.activeSelf)
                        {
                            mFreeText.gameObject.SetActive(false);
                        }
                        // Clearing the free text makes the next press send Free as false.
                        mFreeCount.text = string.Empty;
                        if (mFreeCount.transform.parent.gameObject.activeSelf)
                        {
                            mFreeCount.transform.parent.gameObject.SetActive(false);
                        }
                        if (!mRmbCount.transform.parent.gameObject.activeSelf)
                        {
                            mRmbCount.transform.parent.gameObject.SetActive(true);
                        }
                        if (mRedCount.transform.parent.gameObject)
                        {
                            mRedCount.transform.parent.gameObject.SetActive(false);
                        }
                        //换背景
                        string spriteName = mBuyBtn.gameObject.GetComponentInChildren<UISprite>().spriteName;
                        // The early return is keyed on the sprite name "JingYin"; any other name
                        // is replaced with the BuJI set below.
                        if (spriteName.Equals("JingYin"))
                        {
                            return;
                        }
                        mBuyBtn.gameObject.GetComponentInChildren<UISprite>().spriteName = "BuJI";
                        UIImageButton mButton = mBuyBtn.gameObject.GetComponent<UIImageButton>();
                        mButton.normalSprite = "BuJI";
                        mButton.hoverSprite = "BuJI_Down";
                        mButton.pressedSprite = "BuJI_Down";
                        mButton.disabledSprite = "BuJI";
                    }
                }
            }
            else
            {
                // With no uses left the paid view is shown as in the cooldown case, except that
                // the FreeTime1 label is left as it was.
                mFreeCount.text = string.Empty;
                mFreeCount.transform.parent.gameObject.SetActive(false);
                mRmbCount.transform.parent.gameObject.SetActive(true);
                mRedCount.transform.parent.gameObject.SetActive(false);
                //换背景
                if (mBuyBtn)
                {
                    string spriteName = mBuyBtn.gameObject.GetComponentInChildren<UISprite>().spriteName;
                    if (spriteName.Equals("JingYin"))
                    {
                        return;
                    }
                    mBuyBtn.gameObject.GetComponentInChildren<UISprite>().spriteName = "BuJI";
                    UIImageButton mButton = mBuyBtn.gameObject.GetComponent<UIImageButton>();
                    mButton.normalSprite = "BuJI";
                    mButton.hoverSprite = "BuJI_Down";
                    mButton.pressedSprite = "BuJI_Down";
                    mButton.disabledSprite = "BuJI";
                }
            }
        }

        public void UpdateCD(PROTO_MEMBER.TSM_MEMBER_RECRUIT_FREE sFree)
        {
            // Passes the server's used count, maximum and cooldown to the three-argument Show.
            Show(sFree.UsedCount, sFree.MaxCount, sFree.TimeOut);
        }

        public static string GetTimeStr(int mCoolTime)
        {
            // Splits the seconds into days, hours, minutes and seconds by repeated subtraction;
            // 3725 gives 0 days, 1 hour, 2 minutes and 5 seconds.
            int day = mCoolTime / 24 / 3600;
            int hour = (mCoolTime - day * 24 * 3600) / 3600;
            int min = (mCoolTime - day * 24 * 3600 - hour * 3600) / 60;
            int sec = mCoolTime - day * 24 * 3600 - hour * 3600 - min * 60;
            // Each field is padded to two digits. Days are dropped when zero, and hours or minutes
            // are dropped when they and the next larger field are zero, so 3725 gives "01:02:05",
            // 65 gives "01:05" and 5 gives "05".
            string sDay = day > 9 ? string.Empty + day + ":" : day > 0 ? "0" + day + ":" : string.Empty;
            string sHour = hour > 9 ? string.Empty + hour + ":" : hour > 0 ? "0" + hour + ":" : day > 0 ? "00:" : string.Empty;
            string sMin = min > 9 ? string.Empty + min + ":" : min > 0 ? "0" + min + ":" : hour > 0 ? "00:" : string.Empty;
            string sSec = sec > 9 ? string.Empty + sec : "0" + sec;
            // Str.L's result for a fixed text is appended directly after the seconds.
            return sDay + sHour + sMin + sSec + Str.L("后免费招募");
        }
    }
}
