/*
 * Starts a fuel purchase. With no shop info it does nothing; with no purchases left it shows an
 * error; otherwise it asks for confirmation.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class OnClickOilBuy : MonoBehaviour
    {
        void OnClick()
        {
            if (TankNetDataHolder.sOilShopInfo == null)
                return;

            if (TankNetDataHolder.sOilShopInfo != null && TankNetDataHolder.sOilShopInfo.remain <= 0)
            {
                DepotMessage.ShowErrorMessage(Str.L("今日购买次数已用尽"));
                return;
            }

            string mText = Str.L("你确定花X钻石购买燃油?");
            // The X placeholder becomes the price, so a price of 50 puts 50 in its place.
            mText = mText.Replace("X", TankNetDataHolder.sOilShopInfo.price.ToString());
            DepotMessage.ShowSecondConfirm(mText, 0, (int)BUY_TYPE.BUY_FUEL, null);
        }
    }
}
