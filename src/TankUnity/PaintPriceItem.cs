/*
 * One row in the drop-down price list. Awake finds its labels by name, and Init shows the option's
 * duration and either its game-money or gold price, coloured by whether the player can afford it.
 * A click copies the row's price, duration and currency type to the selected paint item and closes
 * the list.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 塗装物品的價格項
    /// </summary>
    public class PaintPriceItem : MonoBehaviour
    {
        private UILabel mMoney;
        private UILabel mTime;
        private UISprite mIcon;
        /// <summary>
        /// Price shown in this row, taken from whichever currency Init chose.
        /// </summary>
        private int money;
        private string time;
        /// <summary>
        /// Currency of the row: 0 game money, 1 gold.
        /// </summary>
        private int type;

        void Awake()
        {
            Transform[] children = this.GetComponentsInChildren<Transform>();
            foreach (Transform child in children)
            {
                if (child.name.Equals("MoneyLabel"))
                {
                    mMoney = child.GetComponent<UILabel>();
                }
                else
                    if (child.name.Equals("TimeLable"))
                    {
                        mTime = child.GetComponent<UILabel>();
                    }
                    else
                        if (child.name.Equals("MoneyType"))
                        {
                            mIcon = child.GetComponent<UISprite>();
                        }
            }
        }

        /// <summary>
        /// time is a number of seconds as a string; "0" shows as permanent, and a non-numeric
        /// string makes int.Parse throw.
        /// </summary>
        public void Init(int money, int rmb, string time)
        {
            this.time = time;
            if (mTime != null)
            {
                if (int.Parse(time) == 0)
                {
                    mTime.text = Str.L("永久");
                }
                else
                {
                    mTime.text = GameUtil.GetSecondsToString(int.Parse(time));
                }
            }
            // A zero rmb selects the game-money price; otherwise the rmb price is used. The amount
            // is red when the balance is below it; for example, price 500 with 300 silver shows a
            // red 500.
            if (rmb == 0)
            {
                type = 0;
                mIcon.spriteName = "Money";
                mIcon.MakePixelPerfect();
                if (TankNetDataHolder.sPlayer.Silver >= money)
                {
                    mMoney.color = Color.white;
                }
                else
                {
                    mMoney.color = Color.red;
                }
                mMoney.text = money + string.Empty;
                this.money = money;
            }
            else
            {
                type = 1;
                mIcon.spriteName = "Gold";
                mIcon.MakePixelPerfect();
                Debug.Log(TankNetDataHolder.sGold);
                if (TankNetDataHolder.sGold >= rmb)
                {
                    mMoney.color = Color.white;
                }
                else
                {
                    mMoney.color = Color.red;
                }
                mMoney.text = rmb + string.Empty;
                this.money = rmb;
            }
        }

        private void OnClick()
        {
            // Relies on sSelectItem being set, which PriceItem's click does through SetItemSelect
            // before opening the list.
            OnPaintUpdateDate.sSelectItem.ChangePriceShow(money, time, type);
            PaintPricePanel.sPaintPricePanel.Close();

        }

    }
}
