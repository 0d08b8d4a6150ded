/*
 * Runs the mail part of the consumer guide in four click steps chosen by m_CurStep3Type. Start
 * climbs five parents to the guide panel and finds the content panel of the sibling MessageUINew.
 * Step one closes the main panel and opens the message panel, step two opens MsgItem0, step three
 * sends game message 190, and step four returns to the main UI and moves the guide to
 * ConsumerGuideStep4. Between steps, EnableCurButton hides all four mail buttons and shows the
 * next one with its text.
 */
using UnityEngine;
using PROTO_TANK;
using TankUnity;
namespace TankUnity
{
    public class GuideStep3_Onclick : MonoBehaviour
    {
        public Renderer m_MoveLight;

        #region 变量
        public Step3Type m_CurStep3Type;
        #endregion

        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;

        /// <summary>
        /// Opened by the first step right after me is closed.
        /// </summary>
        PanelUI panelNeedOpen = PanelUI.MessageUI_23;
        
        public bool EnableButton = true;

        #region 变量
        Transform ConsumerGuidePanelObj;
        ConsumerGuideUI m_ConsumerGuideUI;
        string mContents;
        /// <summary>
        /// Public, but Start overwrites it with the path lookup, so any value set in the inspector
        /// is replaced.
        /// </summary>
        public Transform ContentBasePanelObj;
        #endregion

        /// <summary>
        /// Fixed to MainUI_6, so the first step closes the main UI before opening MessageUI_23.
        /// </summary>
        PanelUI me = PanelUI.MainUI_6;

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
            ContentBasePanelObj = ConsumerGuidePanelObj.parent.FindChild("MessageUINew/CenterAnchor/Center/Content/ContentBasePanel");
            #endregion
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
                if (this.m_CurStep3Type == Step3Type.MailStep1)
                {
                    if (me != PanelUI.NULL_PANEL)
                    {
                        PanelUIController.GetUI().ClosePanelUI(me);
                        if(me == PanelUI.RepariUI_5)
                        {
                            OnClickMyRepair.s_IsClickMyRePair = false;
                        }
                    }

                    if (panelNeedOpen != PanelUI.NULL_PANEL)
                    {
                        PanelUIController.GetUI().GoToPanelUI(panelNeedOpen);
                    }
                    EnableCurButton(Step3Type.MailStep2);
                }
                else if (this.m_CurStep3Type == Step3Type.MailStep2)
                {
                    // Calls the handler on the child named MsgItem0 directly; if the list has no
                    // such child, FindChild returns null and this line throws.
                    ContentBasePanelObj.FindChild("MsgItem0").GetComponent<NewMessageItem>().OnClick();
                    EnableCurButton(Step3Type.MailStep3);
                }
                else if (this.m_CurStep3Type == Step3Type.MailStep3)
                {
                    // Sends game message 190 through DepotMessage, then moves the prompt on to the
                    // last mail step.
                    DepotMessage.SendGameMessage(190);
                    EnableCurButton(Step3Type.MailStep4);
                }
                else if (this.m_CurStep3Type == Step3Type.MailStep4)
                {
                    // Shows the main UI and hides the message UI through their static instances.
                    // It then clears all mail buttons, records ConsumerGuideStep4 and sends
                    // message 351, as the other guide sequences do when they finish.
                    MainUI.s_MainUI.Show();
                    NewMessage.sNewMessageUI.Hiden();
                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep4;
                    DepotMessage.SendGameMessage(351);
                }
            }
        }

        /// <summary>
        /// Hides all four mail buttons before showing one. MailStep1 only shows its button;
        /// MailStep3 sets the offset before the text, while MailStep4 sets it after.
        /// </summary>
        public void EnableCurButton(Step3Type mCurType)
        {
            DisableAllButton();
            if (mCurType == Step3Type.MailStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep3_Mail1.gameObject.SetActive(true);
            }
            else if (mCurType == Step3Type.MailStep2)
            {
                mContents = Str.L("原来是新兵奖励，快看看有些什么吧，请点击邮件。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.ConsumerGuideStep3_Mail2.gameObject.SetActive(true);
            }
            else if (mCurType == Step3Type.MailStep3)
            {
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                mContents = Str.L("奖励很丰富呢，快去收去吧。请点击全部收取。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.ConsumerGuideStep3_Mail3.gameObject.SetActive(true);
            }
            else if (mCurType == Step3Type.MailStep4)
            {
                mContents = Str.L("收取成功，返回车库吧。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep3_Mail4.gameObject.SetActive(true);
            }
        }

        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep3_Mail1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep3_Mail2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep3_Mail3.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep3_Mail4.gameObject.SetActive(false);
        }
    }
}
