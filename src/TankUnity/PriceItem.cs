/*
 * Price selector inside a paint entry. It keeps parallel arrays of game-money price, gold price
 * and duration, one slot per purchase option, and shows one option at a time. Init loads the
 * arrays and shows the first option. A click opens the shared PaintPricePanel with every option,
 * placed above or below the entry, and a second click closes it. A pick in the panel returns
 * through PaintItem.ChangePriceShow to ChangeItemShow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity
{
    /// <summary>
    /// 塗装的選項存儲價格表
    /// </summary>
    public class PriceItem : MonoBehaviour
    {

        /// <summary>
        /// -1 until set; 0 means game money checked against Silver, 1 means gold checked against
        /// sGold.
        /// </summary>
        private int mMoneyType;
        private int[] mMoney;
        private int[] mRmb;
        private string[] mTime;
        private bool mPanelOpen = false;

        /// <summary>
        /// 按键
        /// </summary>
        private UISprite mDownButton;
        /// <summary>
        /// 背景
        /// </summary>
        private UISprite mBackGround;
        /// <summary>
        /// 货币类型
        /// </summary>
        private UISprite mMoneyIcon;
        /// <summary>
        /// 金额
        /// </summary>
        private UILabel mMoneyValue;
        /// <summary>
        /// 时间
        /// </summary>
        private UILabel mTimeValue;

        private Transform mPanelShowPoint;

        private Transform mPanelShowPoint2;

        /// <summary>
        /// 初始化 获取子物体等等
        /// </summary>
        void Awake()
        {
            Transform[] childTrans = this.GetComponentsInChildren<Transform>();
            // Marks the currency as unset until Init or ChangeItemShow chooses one.
            mMoneyType = -1;
            foreach (Transform child in childTrans)
            {
                if (child.name.Equals("Button"))
                {
                    mDownButton = child.GetComponent<UISprite>();
                }
                else
                    if (child.name.Equals("GoldType"))
                    {
                        mMoneyIcon = child.GetComponent<UISprite>();
                    }
                    else
                        if (child.name.Equals("Price"))
                        {
                            mMoneyValue = child.GetComponent<UILabel>();
                        }
                        else
                            if (child.name.Equals("Time"))
                            {
                                mTimeValue = child.GetComponent<UILabel>();
                            }
                            else
                                if (child.name.Equals("Background"))
                                {
                                    mBackGround = child.GetComponent<UISprite>();
                                }
                                else
                                    if (child.name.Equals("PanelShowPoint"))
                                    {
                                        mPanelShowPoint = child;
                                    }
                                    else
                                        if (child.name.Equals("PanelShowPoint2"))
                                        {
                                            mPanelShowPoint2 = child;
                                        }
            }
        }

        /// <summary>
        /// 初始化所有項
        /// </summary>
        public void Init(List<PaintPriceDataItem> list)
        {
            //初始化表結構
            mMoney = new int[list.Count];
            // Index i of each array describes the same purchase option.
            mRmb = new int[list.Count];
            mTime = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                mMoney[i] = list[i].gamemoney;
                mRmb[i] = list[i].rmb;
                mTime[i] = list[i].time;
            }
            // The list must not be empty, since slot 0 is read. A zero game-money price means the
            // first option is shown in gold; for example, gamemoney 0 and rmb 60 show 60 with the
            // gold icon.
            if (mMoney[0] == 0)
            {
                SetMoneyType(1);
                SetPrice(mRmb[0]);
            }
            else
            {
                SetMoneyType(0);
                SetPrice(mMoney[0]);
            }
            SetTime(this.mTime[0]);
        }

        public void ChangeItemShow(int money, string time, int type)
        {
            // The type is set before SetPrice, because SetPrice picks which balance to compare by
            // mMoneyType.
            SetMoneyType(type);
            SetTime(time);
            SetPrice(money);
        }

        /// <summary>
        /// 獲得現在選中價格
        /// </summary>
        public string GetCurPrice()
        {
            // Reads the label text, so it reflects the option shown last.
            return string.Format("{0}{1}", mMoneyValue.text, mMoneyType == 0 ? Str.L("金币") : Str.L("钻石"));
        }

        /// <summary>
        /// 獲得現在選中的時間
        /// </summary>
        public string GetCurTime()
        {
            return mTimeValue.text;
        }

        /// <summary>
        /// 小箭頭的顏色和朝向
        /// </summary>
        public void SetArrow()
        {
            // The arrow sprite depends on mPanelOpen.
            if (mDownButton != null)
            {
                if (mPanelOpen)
                {
                    mDownButton.spriteName = "button";
                }
                else
                {
                    mDownButton.spriteName = "button_press";
                }
            }
        }

        /// <summary>
        /// 設置時間
        /// </summary>
        public void SetTime(string time)
        {
            // "0" shows as permanent; any other value is formatted as seconds, and a non-numeric
            // string makes int.Parse throw.
            if (mTimeValue != null)
            {
                if (int.Parse(time) == 0)
                {
                    mTimeValue.text = Str.L("永久");
                }
                else
                {
                    mTimeValue.text = GameUtil.GetSecondsToString(int.Parse(time));
                }
            }
        }

        /// <summary>
        /// 設置價格
        /// </summary>
        public void SetPrice(int price)
        {
            if (mMoneyValue != null)
            {
                // The price turns red when the matching balance is below it. For example, type 0,
                // price 800 and 500 silver give red.
                if (mMoneyType == 0)
                {
                    if (TankNetDataHolder.sPlayer.Silver >= price)
                    {
                        mMoneyValue.color = Color.white;
                    }
                    else
                    {
                        mMoneyValue.color = Color.red;
                    }
                }
                else
                {
                    if (TankNetDataHolder.sGold >= price)
                    {
                        mMoneyValue.color = Color.white;
                    }
                    else
                    {
                        mMoneyValue.color = Color.red;
                    }
                }
                mMoneyValue.text = price + string.Empty;
            }
        }

        /// <summary>
        /// 设置货币的类型
        /// </summary>
        public void SetMoneyType(int type)
        {
            mMoneyType = type;
            if (mMoneyIcon != null)
            {
                if (type == 0)
                {
                    mMoneyIcon.spriteName = "Money";
                }
                else
                {
                    mMoneyIcon.spriteName = "Gold";
                }
                // The two currency icons may differ in size, so the sprite is resized to its
                // native pixels.
                mMoneyIcon.MakePixelPerfect();
            }
        }

        /// <summary>
        /// Entry point for the TV/gamepad input path, which runs the same logic as a click.
        /// </summary>
        public void OnClickFromTV()
        {
            OnClick();
        }

        /// <summary>
        /// 点击响应
        /// </summary>
        private void OnClick()
        {
            // The click toggles the list on the shared open flag.
            if (PaintPricePanel.sOpen == false)
            {
                // The selector's direct parent must hold the PaintItem.
                PaintItem parent = this.gameObject.transform.parent.gameObject.GetComponent<PaintItem>();

                // Selecting first makes the parent the shared selection that PaintPriceItem and
                // CheckItemIsCanSeeLast read; its Close call does nothing here because the panel
                // is shut.
                parent.SetItemSelect();
                parent.ChangPaint(false);

                // Rows are built before SetPostion, so a type 1 shift uses the real row count.
                PaintPricePanel.sPaintPricePanel.InitAllPriceItem(mMoney, mRmb, mTime);
                if (JoyStick.JSHub.sEnableJs)
                {
                    //手柄模式
                    int index = int.Parse(parent.name) - 10000;
                    // Gamepad entries are named with numbers offset by 10000. For example, "10003"
                    // gives index 3, so entries from index 2 onward open the list upward.
                    if (index >= 2)
                    {
                        //手柄模式并且是后面的块进行动态列表生成的时候
                        PaintPricePanel.sPaintPricePanel.SetPostion(mPanelShowPoint.gameObject, 1);
                    }
                    else
                    {
                        PaintPricePanel.sPaintPricePanel.SetPostion(mPanelShowPoint.gameObject, 0);
                    }
                }
                else
                {
                    // With touch, the last entry, or an entry whose lower edge is past the visible
                    // height, opens the list upward.
                    if (OnPaintUpdateDate.GetCurPaintItemIndex() == OnPaintUpdateDate.sPaintItemList.Count - 1 || CheckItemIsCanSeeLast())
                    {
                        //动态列表生成的时候
                        PaintPricePanel.sPaintPricePanel.SetPostion(mPanelShowPoint.gameObject, 1);
                    }
                    else
                    {
                        PaintPricePanel.sPaintPricePanel.SetPostion(mPanelShowPoint.gameObject, 0);
                    }
                }
                // Activated after positioning; this reruns the panel's OnEnable.
                PaintPricePanel.sPaintPricePanel.gameObject.SetActive(true);
            }
            else
            {
                PaintPricePanel.sPaintPricePanel.Close();
            }
        }

        private bool CheckItemIsCanSeeLast()
        {
            // Estimates how far down the selected entry's lower edge reaches: its |y|, plus the
            // scroll offset scaled to screen, plus half an entry. For example, y -300, scroll 50,
            // factor 1 and sItemH 80 give 390, which exceeds a total height of 380.
            float height = Mathf.Abs(OnPaintUpdateDate.sSelectItem.gameObject.transform.localPosition.y) + OnPaintUpdateDate.sScroll.localPosition.y * OnPaintUpdateDate.sScrollToScreen + (PaintItem.sItemH / 2);
            if (height > OnPaintUpdateDate.sScrollTotalH)
                return true;
            return false;
        }


    }
}
