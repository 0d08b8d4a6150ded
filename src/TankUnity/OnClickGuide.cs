/*
 * Closes the guide screen, resets the beginner guide to step 1, then sends the message that starts
 * it.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 向导界面的"教我玩"按钮：关闭向导，新手指引（ConsumerGuideUI）从第一步重新开始。
    /// </summary>
    public class OnClickGuide : MonoBehaviour
    {
        void OnClick()
        {
            OnClickGuideClose.CloseGuide();
            ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep1;
            DepotMessage.SendGameMessage(MessageCommand_XinShouZhiYin.TANKUNITY_XINSHOUZHIYIN_KONGZHILIUCTEIE);
        }
    }
}
