/*
 * On click, passes its gift to the activity screen for the details view.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 渠道礼包一行的内容（ActivityUCAwardItem 填 gift）：点击打开礼包的详情。
    /// </summary>
    public class OnClickActiveUcTips : MonoBehaviour
    {
        public PROTO_CHANNEL_GIFT.CHANNEL_GIFT_INSTANCE gift;

        void OnClick()
        {
            // Does nothing while no gift is set or the activity screen is absent.
            if (gift != null && OnActivityUIRefresh.mIns)
            {
                OnActivityUIRefresh.mIns.UpdateActivityRefreshGift(gift);
            }
        }
    }
}
