/*
 * Runs sub-step 6 of the consumer guide, a three-click walk through the task panel. Each click
 * lands on a guide object whose shader plays a moving light wave. Start finds the ConsumerGuideUI
 * five parents up and the task list under that panel's parent. Each click does the player's action
 * for m_CurStep6Type, then calls EnableCurButton to reveal the marker for the next sub-step. The
 * last click hides every guide button, returns to the main UI, moves ConsumerGuideManager on to
 * step 7 and sends game message 351.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuideStep6_Onclick : MonoBehaviour
    {
        /// <summary>
        /// Update overwrites this every frame with a value in 0..2 for the shader, so the -1 set in
        /// OnEnable lasts only until the next frame.
        /// </summary>
        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;
        public Renderer m_MoveLight;

        public bool EnableButton = true;

        /// <summary>
        /// Selects the branch in OnClick: TaskStep1 opens the task panel, TaskStep2 claims the
        /// award and TaskStep3 finishes the step. Nothing in this class changes it.
        /// </summary>
        public Step6Type m_CurStep6Type;

        private Transform ConsumerGuidePanelObj;
        private ConsumerGuideUI m_ConsumerGuideUI;
        private PanelUI panelNeedOpen;
        private PanelUI me;
        private Transform GetAwardButtonObj;

        private string mContents;

        void OnEnable()
        {
            m_MovePositon = -1;
        }

        void Start()
        {
            // 打开光波效果
            m_MoveLight = this.GetComponent<Renderer>();
            // Reading .material gives this renderer its own material instance, so the shader swap
            // and the _percent value affect only this object.
            m_MoveLight.material.shader = Shader.Find("TankWar/MoveLight");

            // Depends on the hierarchy: the ConsumerGuideUI must sit exactly five levels above
            // this object. Start must run before any click, because every other method uses
            // m_ConsumerGuideUI.
            ConsumerGuidePanelObj = this.transform.parent.parent.parent.parent.parent;
            m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI>();
            GetAwardButtonObj = ConsumerGuidePanelObj.parent.FindChild("TaskPanel/CenterAnchor/Center/Content/TaskItem");
        }

        void Update()
        {

            // PingPong rises from 0 to 2 and falls back. At Time.time 0.5 it gives 0.5, at 2.5 it
            // gives 1.5 and at 3 it gives 1.
            m_MovePositon = Mathf.PingPong(Time.time, 2);
            m_MoveLight.material.SetFloat("_percent", m_MovePositon);

        }

        public void OnClick()
        {
        	// While EnableButton is false, clicks do nothing.
        	if(EnableButton)
            {
		        if(m_CurStep6Type == Step6Type.TaskStep1)
                {
                    panelNeedOpen = PanelUI.TaskUIPanel_25;
                    me = PanelUI.MainUI_6;
                    // A PanelUI value of 0 means no panel, so a zero in either slot skips that
                    // close or open.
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

                    // Reveals the TaskStep2 marker; this object's own m_CurStep6Type stays as it
                    // is.
                    EnableCurButton(Step6Type.TaskStep2);
                }
                else if(m_CurStep6Type == Step6Type.TaskStep2)
                {
                    // Invokes the award handler of task item TaskItem10000 directly, as if the
                    // player had clicked it. If that path is absent, FindChild yields null and
                    // this line throws.
                    GetAwardButtonObj.FindChild("TaskItem10000/Title/GetAwardButton").GetComponent<OnClickTaskGetAward>().OnClick();
                    EnableCurButton(Step6Type.TaskStep3);
                }
                else if(m_CurStep6Type == Step6Type.TaskStep3)
                {
                    
                    // Hides this step's markers and all guide buttons before the panel swap, so
                    // none stays visible after the task panel closes.
                    DisableAllButton();
		            m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    panelNeedOpen = PanelUI.MainUI_6;
                    me = PanelUI.TaskUIPanel_25;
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

                    // Sets the guide to step 7 before message 351 is sent.
                    ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep7;

                    DepotMessage.SendGameMessage(351);
                }

            }
        }

        public void EnableCurButton(Step6Type mCurType)
        {
            // Clears all three markers first, so a matching call leaves exactly one active and any
            // other value leaves none.
            DisableAllButton();
            if (mCurType == Step6Type.TaskStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep6_Task1.gameObject.SetActive(true);

            }
            else if (mCurType == Step6Type.TaskStep2)
            {
                mContents = Str.L("请点击奖励领取来领取任务奖励吧。");
                // Sets the prompt, moves the guide offset, then sets the same prompt again.
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.ConsumerGuideStep6_Task2.gameObject.SetActive(true);
            }
            else if (mCurType == Step6Type.TaskStep3)
            {
                mContents = Str.L("领取完成，返回车库吧。");
                // Here the second call passes false after the offset move, unlike TaskStep2.
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.ConsumerGuideStep6_Task3.gameObject.SetActive(true);
            }

        }

        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep6_Task1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep6_Task2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep6_Task3.gameObject.SetActive(false);

        }
    }
}
