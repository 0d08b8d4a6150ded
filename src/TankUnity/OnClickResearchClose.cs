/*
 * Closes the research screen. If the OnResearchUIRefresh found exactly three parents up has guide
 * step 10 enabled, it first moves the consumer guide to step 10 and sends a guide message.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickResearchClose:MonoBehaviour
    {
        void OnClick()
        {
           
            if (transform.parent.parent.parent.GetComponent<OnResearchUIRefresh>().isEnableGuideStep10)
            {
                ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep10;
                //添加新手引导数据交互
                DepotMessage.SendGameMessage(351);
            }   
            ResearchUI.sResearchUI.Hiden(0);     
        }
    }
}
