/*
 * Runs sub-step 8 of the consumer guide, which points the player at the lottery entry on the main
 * UI using a guide object lit by the moving-light shader. Start caches the ConsumerGuideUI five
 * parents up, plus the lucky-draw entry and two lottery buttons found under that panel's parent. A
 * click acts only in ShootingStep1: it opens the lottery, then hides every guide marker.
 * EnableCurButton can show any of three markers and moves the guide offset for the later two.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuideStep8_Onclick : MonoBehaviour
    {
        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;
        public Renderer m_MoveLight;

        public bool EnableButton = true;

        /// <summary>
        /// Only ShootingStep1 has click behaviour here; any other value makes OnClick a no-op.
        /// </summary>
        public Step8Type m_CurStep8Type;

        private Transform ConsumerGuidePanelObj;
        private ConsumerGuideUI m_ConsumerGuideUI;
        private Transform m_LuckObject;
        private OnClickLotteryButton m_OnClickLotteryButton;
        private Transform m_FireButton;
        private LotteryOnClickButtons m_LotteryOnClickButtons;
        private Transform m_CloseButton;
        private LotteryOnClose m_LotteryOnClose;
        private PanelUI panelNeedOpen;
        private PanelUI me;

        private string mContents;

        void OnEnable()
        {
            m_MovePositon = -1;
        }

        void Start()
        {
            // 打开光波效果
            m_MoveLight = this.GetComponent<Renderer>();
            m_MoveLight.material.shader = Shader.Find("TankWar/MoveLight");

            ConsumerGuidePanelObj = this.transform.parent.parent.parent.parent.parent;
            m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI>();
            // These FindChild paths are fixed, so a changed main UI or lottery layout leaves them
            // null and the click throws.
            m_LuckObject = ConsumerGuidePanelObj.parent.FindChild("MainUI/MainUIPanel/TopRightAnchor/RightOffset/Func/Anchor/4_LuckObject");
            m_FireButton = ConsumerGuidePanelObj.parent.FindChild("LotteryPanel/CenterAnchor/Buttons/FireButton");
            m_CloseButton = ConsumerGuidePanelObj.parent.FindChild("LotteryPanel/CenterAnchor/Buttons/CloseButton");


        }

        void Update()
        {

            m_MovePositon = Mathf.PingPong(Time.time, 2);
            m_MoveLight.material.SetFloat("_percent", m_MovePositon);

        }

        public void OnClick()
        {
            if (EnableButton)
            {
                if (m_CurStep8Type == Step8Type.ShootingStep1)
                {
                    // Opens the lottery through the entry's own handler, then clears this step's
                    // markers and all guide buttons. No next marker is enabled here.
                    m_LuckObject.GetComponent<OnClickLotteryButton>().Show();
                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                }
            }
        }
        public void EnableCurButton(Step8Type mCurType)
        {
            // Hides the three markers first so only the requested one remains. ShootingStep2 and
            // ShootingStep3 also set the offset to true and to false.
            DisableAllButton();
            if (mCurType == Step8Type.ShootingStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep8_Shooting1.gameObject.SetActive(true);

            }
            else if (mCurType == Step8Type.ShootingStep2)
            {
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep8_Shooting2.gameObject.SetActive(true);
            }
            else if (mCurType == Step8Type.ShootingStep3)
            {
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep8_Shooting3.gameObject.SetActive(true);
            }
        }

        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep8_Shooting1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep8_Shooting2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep8_Shooting3.gameObject.SetActive(false);

        }
    }
}
