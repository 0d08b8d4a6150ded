/*
 * Handles the single tank-change step of the consumer guide. Start climbs five parents to the
 * guide panel and finds RightB inside the sibling MainUI. A click while EnableButton is true and
 * the step is ChangeTank1 fires OnClickCurTank's press and then its click handler. It then clears
 * the guide buttons, records ConsumerGuideStep5_1 and sends message 351.
 */
using UnityEngine;
using TankUnity;
namespace TankUnity
{
    public class GuideStep5_Onclick : MonoBehaviour
    {
        public Renderer m_MoveLight;

        public Step5Type m_CurStep5Type;

        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;

        public bool EnableButton = true;

        #region 变量
        Transform ConsumerGuidePanelObj;
        ConsumerGuideUI m_ConsumerGuideUI;
        Transform RightBObj;
        #endregion

        void OnEnable()
        {
            m_MovePositon = -1;
        }

        void Start()
        {
            m_MoveLight = this.GetComponent<Renderer>();
            m_MoveLight.material.shader = Shader.Find("TankWar/MoveLight");
            #region 变量赋值
            ConsumerGuidePanelObj = this.transform.parent.parent.parent.parent.parent;
            m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI>();
            RightBObj = ConsumerGuidePanelObj.parent.FindChild("MainUI/MainUIPanel/CenterAnchor/Center/RightB");
            #endregion
        }

        void Update()
        {
            // PingPong over length 2 cycles the shader's _percent between 0 and 2 every 4 seconds.
            m_MovePositon = Mathf.PingPong(Time.time, 2);
            m_MoveLight.material.SetFloat("_percent", m_MovePositon);
        }

        public void OnClick()
        {
            if (EnableButton)
            {
                #region 坦克换装教学
                if (this.m_CurStep5Type == Step5Type.ChangeTank1)
                {
                    // Press is sent before the click, both on the component found on the cached
                    // RightB, in the order a tap delivers them.
                    RightBObj.GetComponent<OnClickCurTank>().OnPress(true);
                    RightBObj.GetComponent<OnClickCurTank>().OnClick();
                     
                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep5_1;
                    DepotMessage.SendGameMessage(351);
                }

                #endregion
            }
        }

        /// <summary>
        /// Hides the button first; only ChangeTank1 shows it again, so any other value leaves it
        /// hidden.
        /// </summary>
        public void EnableCurButton(Step5Type mCurType)
        {
            DisableAllButton();
            if (mCurType == Step5Type.ChangeTank1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep5_ChangeTank1.gameObject.SetActive(true);
            }
        }
        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep5_ChangeTank1.gameObject.SetActive(false);
        }
    }
}
