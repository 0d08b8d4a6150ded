/*
 * Runs sub-step 7 of the consumer guide, a three-click walk through the activity panel, on a guide
 * object lit by the moving-light shader. Start resolves the ConsumerGuideUI five parents up and
 * the junxianItem list inside the activity panel. Each click does the action for m_CurStep7Type,
 * then EnableCurButton reveals the next marker. The first click sends the depot request that opens
 * activities, and the second claims the JunXianItem0 reward. The third returns to the main UI,
 * sets the guide to step 8 and sends game message 351.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuideStep7_Onclick : MonoBehaviour
    {
        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;
        public Renderer m_MoveLight;

        public bool EnableButton = true;

        /// <summary>
        /// Selects the branch in OnClick; clicking never changes this value, only which marker is
        /// shown.
        /// </summary>
        public Step7Type m_CurStep7Type;

        private Transform ConsumerGuidePanelObj;
        private ConsumerGuideUI m_ConsumerGuideUI;
        private Transform m_junxianItem;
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

            // The object five parents up must carry ConsumerGuideUI, and its parent must hold
            // ActivityPanel for m_junxianItem to resolve.
            ConsumerGuidePanelObj = this.transform.parent.parent.parent.parent.parent;
            m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI>();
            m_junxianItem = ConsumerGuidePanelObj.parent.FindChild("ActivityPanel/CenterAnchor/Center/Content/active4/junxianItem");
        }

        void Update()
        {

            // Because this is driven by the global Time.time, every guide object shows the same
            // wave phase no matter when it was enabled.
            m_MovePositon = Mathf.PingPong(Time.time, 2);
            m_MoveLight.material.SetFloat("_percent", m_MovePositon);

        }

        public void OnClick()
        {
            if (EnableButton)
            {
                if (m_CurStep7Type == Step7Type.ActivityStep1)
                {
                    // The flag is set before the open request goes out.
                    TankNetDataHolder.sActivityOpen = true;
                    // Request with type 60 and command 2 goes through the depot channel. The step
                    // moves on at once without waiting for a reply.
                    MessageObject messageObj = new MessageObject();
                    messageObj.mType = 60;
                    messageObj.mCmd = 2;
                    GameManager.SendMessage(SendType.Send_Depot, messageObj);

                    EnableCurButton(Step7Type.ActivityStep2);
                }
                else if (m_CurStep7Type == Step7Type.ActivityStep2)
                {
                    // Invokes the Get handler of JunXianItem0 directly, as if the player had
                    // clicked it.
                    m_junxianItem.FindChild("JunXianItem0/Get").GetComponent<OnClickActivityGetJunXianAward>().OnClick();
                    EnableCurButton(Step7Type.ActivityStep3);
                }
                else if (m_CurStep7Type == Step7Type.ActivityStep3)
                {
                    // Markers and guide buttons are hidden before the panel swap; the activity
                    // panel is then closed and the main UI opened.
                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    panelNeedOpen = PanelUI.MainUI_6;
                    me = PanelUI.ActivityUI_4;
                    if (me != 0)
                    {
                        PanelUIController.GetUI().ClosePanelUI(me, true);
                        if (me == PanelUI.RepariUI_5)
                        {
                            OnClickMyRepair.s_IsClickMyRePair = false;
                        }
                    }
                    if (panelNeedOpen != 0)
                    {
                        PanelUIController.GetUI().GoToPanelUI(panelNeedOpen, false);
                    }

                    ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep8;

                    DepotMessage.SendGameMessage(351);
                }

            }
        }

        public void EnableCurButton(Step7Type mCurType)
        {
            // DisableAllButton runs first, so only the marker for mCurType stays active.
            DisableAllButton();
            if (mCurType == Step7Type.ActivityStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep7_Activity1.gameObject.SetActive(true);

            }
            else if (mCurType == Step7Type.ActivityStep2)
            {
                mContents = Str.L("点击领取，来领取奖励吧。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                // The offset is set to false for the claim prompt and true for the closing prompt.
                // ActivityStep1 leaves the prompt and offset untouched.
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep7_Activity2.gameObject.SetActive(true);
            }
            else if (mCurType == Step7Type.ActivityStep3)
            {
                mContents = Str.L("领取完成。好啦，我还有任务在身，不能再陪您了。请尽快返回车库吧。不打扰了。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep7_Activity3.gameObject.SetActive(true);
            }
        }

        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep7_Activity1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep7_Activity2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep7_Activity3.gameObject.SetActive(false);

        }
    }
}
