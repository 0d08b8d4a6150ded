/*
 * Shows recruit prices and free counts. InitMoney stores the server's three prices and discounts
 * and redraws every price. Each RefreshMoney method redraws one price from the current silver or
 * gold, so it can run again whenever a balance changes.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面（OnMemberUpdate）的招募面板：普通、精英、十连三种招募的价格与折扣，普通和精英的
    /// 免费次数与冷却。普通招募花银币，精英与十连花钻石，钱不够的价格标红。
    /// （手柄层的 JoyStick.Function.MemberZhaoMuPanel 挂在同一面板上，只管按键。）
    /// </summary>
    public class MemberZhaoMuPanel : MonoBehaviour
    {
        public GameObject m_Context;                //面板内容：价格与免费次数都到了才显示
        public UILabel m_Money1;                    //普通招募的价格（银币）
        public UILabel m_Money2;                    //精英招募的价格（钻石）
        public UILabel m_Money3;                    //十连招募的价格（钻石）
        public UILabel m_Free1;                     //普通招募的免费次数或冷却
        public UILabel m_Free2;                     //精英招募的免费次数或冷却

        /// <summary>
        /// Index 0 is normal, 1 elite and 2 ten-pull, matching the RefreshMoney methods; the prices
        /// stay 0 and the discounts null until InitMoney runs.
        /// </summary>
        private uint[] mExpense = new uint[3];
        private string[] mDiscount = new string[3];

        /// <summary>
        /// 服务器给的三种价格与折扣（TSM_MEMBER_RECRUIT_EXPENSE）。
        /// </summary>
        public void InitMoney(uint Expense0, uint Expense1, uint Expense2, string Discount0, string Discount1, string Discount2)
        {
            mExpense[0] = Expense0;
            mExpense[1] = Expense1;
            mExpense[2] = Expense2;
            mDiscount[0] = Discount0;
            mDiscount[1] = Discount1;
            mDiscount[2] = Discount2;
            RefreshMoney1();
            RefreshMoney2();
            RefreshMoney3();
        }

        /// <summary>
        /// 一种招募的免费次数（剩余/每日）或冷却（TSM_MEMBER_RECRUIT_FREE）；十连没有免费。
        /// </summary>
        public void InitTime(uint Remain, uint MaxCount, uint RecruitType, uint TimeOut)
        {
            // Any type other than normal or elite, such as ten-pull, has no label and is ignored.
            UILabel label = RecruitType == (uint)Click_ZhaoMu_Type.NORMAL ? m_Free1 : RecruitType == (uint)Click_ZhaoMu_Type.JINGYING ? m_Free2 : null;
            if (label == null)
            {
                return;
            }
            // A running cooldown takes precedence; with TimeOut 0, Remain 2 and MaxCount 5, the
            // label is Str.L of the free text followed by 2/5.
            if (TimeOut > 0)
            {
                label.text = MemberZhaomuItemUI.GetTimeStr((int)TimeOut);
            }
            else
            {
                label.text = Str.L("免费") + Remain + "/" + MaxCount;
            }
        }

        //银币变了：普通招募
        public void RefreshMoney1()
        {
            // With no player, the balance counts as 0, so any price above 0 shows red.
            ShowMoney(m_Money1, 0, TankNetDataHolder.sPlayer != null ? TankNetDataHolder.sPlayer.Silver : 0);
        }

        //钻石变了：精英招募
        public void RefreshMoney2()
        {
            ShowMoney(m_Money2, 1, TankNetDataHolder.sGold);
        }

        //钻石变了：十连招募
        public void RefreshMoney3()
        {
            ShowMoney(m_Money3, 2, TankNetDataHolder.sGold);
        }

        private void ShowMoney(UILabel label, int index, uint money)
        {
            // [ff0000] is an NGUI colour tag: 80 silver against a price of 100 gives [ff0000]100,
            // then a space and the discount if one is set.
            string text = (money < mExpense[index] ? "[ff0000]" : string.Empty) + mExpense[index];
            if (!string.IsNullOrEmpty(mDiscount[index]))
            {
                text = text + " " + mDiscount[index];
            }
            label.text = text;
        }
    }
}
