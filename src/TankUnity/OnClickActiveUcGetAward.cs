/*
 * Sends a claim request for one channel gift type when its button is clicked.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 渠道礼包的领取按钮（ActivityUCAwardItem 填 mType）：向服务器领取这一种礼包
    /// （TCM_CHANNEL_GIFT_COMMOND_GET，70/2），带上渠道，与打开礼包页签时一样。
    /// </summary>
    public class OnClickActiveUcGetAward : MonoBehaviour
    {
        /// <summary>
        /// Sent as is; no check stops a zero type from going out.
        /// </summary>
        public uint mType;

        void OnClick()
        {
            PROTO_CHANNEL_GIFT.TCM_CHANNEL_GIFT_COMMOND_GET msgGet = new PROTO_CHANNEL_GIFT.TCM_CHANNEL_GIFT_COMMOND_GET();
            msgGet.channel = TankNetDataHolder.sUCActivyChannel;
            msgGet.type = mType;
            DepotMessage.SendRoomMessage(2, (int)ProtocolCmd.CHANNEL_GIFT_COMMOND_INFO, msgGet);
        }
    }
}
