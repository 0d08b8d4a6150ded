/*
 * Sends the first-recharge button either to a reward claim or to the shop.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 首充回馈的按钮：可领取时（OnActivityUIRefresh 填了 id 和 type）领取奖励（TCM_ACTIVE_DRAW，60/4），
    /// 否则（还没有充值，或已领过）打开充值（商城）。
    /// </summary>
    public class OnClickActivityRecharge : MonoBehaviour
    {
        public uint id;
        public uint type;

        public void OnClick()
        {
            // Only id decides the branch; type is passed along unchecked.
            if (id != 0)
            {
                DepotMessage.SendActivityDraw(id, type);
            }
            else
            {
                BuyPanelTotalController.sBuyPanelTotalController.OpenBuyPanel();
            }
        }
    }
}
