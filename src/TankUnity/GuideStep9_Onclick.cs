/*
 * Runs sub-step 9 of the consumer guide, which walks the player through the research screen: open
 * it, pick a tank, develop it, select it in the garage and commit. Start resolves the
 * ConsumerGuideUI five parents up and several research panels under that panel's parent, so it
 * must run before any click. Each click sets a prompt, performs the player's action for
 * m_CurStep9Type through the target's own handler, then reveals the next marker. The third click
 * may end the walk early, depending on two gold values. The fifth may change the current tank
 * index and clears DataManager.m_SetCurTankEnble.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuideStep9_Onclick : MonoBehaviour
    {
        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;
        public Renderer m_MoveLight;

        public bool EnableButton = true;

        public Step9Type m_CurStep9Type;

        private Transform ConsumerGuidePanelObj;
        private ConsumerGuideUI m_ConsumerGuideUI;
        private Transform ResearchUIPanel;
        private int mCurTankTabl;
        private Transform DPanelObj;
        private Transform CommonObj;
        private Transform mDecButton;
        private OnTankInfoDevUIRefresh mOnTankInfoDevUIRefresh;
        private Transform mCangkuBasePanel;
        private Transform mCommitButton;
        private PanelUI panelNeedOpen;
        private PanelUI me;

        private string mContents;

        /// <summary>
        /// Scratch copy of the DPanel clip range, used only in KejiStep1.
        /// </summary>
        private Vector4 m_clipRange;
        /// <summary>
        /// Public holder for the index computed in KejiStep5; it is written only when the current
        /// index is not 1.
        /// </summary>
        public int CurChangeIndex;
        /// <summary>
        /// KejiStep1 reapplies this position and clip x to DPanel each time the guide opens the
        /// research screen.
        /// </summary>
        private Vector3 DPanelInitPosition = new Vector3(118.9f, -90, 0);
        private float DPanelX = 400.0f;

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
            // Every lookup below needs ResearchUINew beside the guide panel; a missing path leaves
            // a null that fails on first use.
            ResearchUIPanel = ConsumerGuidePanelObj.parent.FindChild("ResearchUINew/ResearchUIPanel");
            DPanelObj = ResearchUIPanel.FindChild("CenterAnchor/TopLeft/Content/Common/DPanel");
            CommonObj = DPanelObj.FindChild("Common");
            mDecButton = ConsumerGuidePanelObj.parent.FindChild("ResearchUINew/TankInfoDevUIPanel/CenterAnchor/Bottom/BottomBase/DecButton");
            mOnTankInfoDevUIRefresh = ConsumerGuidePanelObj.parent.FindChild("ResearchUINew/TankInfoDevUIPanel").GetComponent<OnTankInfoDevUIRefresh>();
            mCangkuBasePanel = ConsumerGuidePanelObj.parent.FindChild("ResearchUINew/TankInfoUIPanel/CenterAnchor/Bottom/FightTank/CangkuBase/CangkuBasePanel");
            mCommitButton = ConsumerGuidePanelObj.parent.FindChild("ResearchUINew/TankInfoUIPanel/CenterAnchor/Center/PutPosPanel/Center/CommitButton");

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
                if (m_CurStep9Type == Step9Type.KejiStep1)
                {
                    mContents = Str.L(" 可以研发下一个级别的坦克了，快去研发吧。");
                    m_ConsumerGuideUI.SetGrilAndContents(true, mContents);

                    // The research screen opens on index 0 and the main UI is hidden before the
                    // request is sent.
                    ResearchUI.sResearchUI.Show(0);
                    MainUI.s_MainUI.Hiden();
                    int researchTime = 1;
                    MessageObject messageObj = new MessageObject();

                    // Type 1002 with command 76 carries researchTime 1 over the game channel. The
                    // same 1 is stored in PlayerPrefs under GlobalConfig.Research_LastTime.
                    messageObj.mType = 1002;
                    messageObj.mCmd = 76;
                    messageObj.mObj = researchTime;
                    GameManager.SendMessage(SendType.Send_Game, messageObj);
                    PlayerPrefs.SetInt(GlobalConfig.Research_LastTime, researchTime);
                    DPanelObj.transform.localPosition = DPanelInitPosition;
                    // clipRange is a Vector4 struct, so it is read, changed and assigned back;
                    // assigning x on the property directly would not compile.
                    m_clipRange = DPanelObj.GetComponent<UIPanel>().clipRange;
                    m_clipRange.x = DPanelX;
                    DPanelObj.GetComponent<UIPanel>().clipRange = m_clipRange;

                    EnableCurButton(Step9Type.KejiStep2);

                }
                else if (m_CurStep9Type == Step9Type.KejiStep2)
                {
                    mContents = Str.L("如果达到要求，可研发车辆会显示可研发字样。点击后便可研发。");
                    m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                    // Clicks the Tank5 entry of the Common list as the player would.
                    CommonObj.FindChild("Tank5").GetComponent<OnSearchTankItem>().OnClick();

                    EnableCurButton(Step9Type.KejiStep3);
                }
                else if (m_CurStep9Type == Step9Type.KejiStep3)
                {
                    mContents = Str.L("研发成功，快来试试新的坦克吧。");
                    m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                    // The gold check below runs after the develop handler returns.
                    mDecButton.GetComponent<OnClickDevelop>().OnClick();

                    // Example: mGuideNeedGold 500 with mGuideMaxGold 300 leads to KejiStep4.
                    // Values 200 and 300 instead hide every marker and guide button, ending the
                    // walk here.
                    if (mOnTankInfoDevUIRefresh.mGuideNeedGold >= mOnTankInfoDevUIRefresh.mGuideMaxGold)
                    {
                        EnableCurButton(Step9Type.KejiStep4);
                    }
                    else
                    {
                        DisableAllButton();
                        m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    }
                }
                else if (m_CurStep9Type == Step9Type.KejiStep4)
                {
                    mContents = Str.L("研发车辆后需要替换常用车辆才可以上阵呦。");
                    m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                    // Selects garage item CangKuItem1 for the swap.
                    mCangkuBasePanel.FindChild("CangKuItem1").GetComponent<OnClickCangKuTankItem>().OnClick();

                    EnableCurButton(Step9Type.KejiStep5);
                }
                else if (m_CurStep9Type == Step9Type.KejiStep5)
                {
                    mContents = Str.L("OK！返回车库。");
                    m_ConsumerGuideUI.SetGrilAndContents(true, mContents);

                    // The flag on the research refresh component is raised before the commit
                    // handler runs.
                    ResearchUIPanel.GetComponent<OnResearchUIRefresh>().isEnableGuideStep10 = true;
                    mCommitButton.GetComponent<OnClickCkSelect>().OnClick();

                    // The index is changed only when it is not 1; index 0 gives CurChangeIndex 1.
                    // SetCurTankIndex's result decides whether the log and the DataManager update
                    // run.
                    if (TankNetDataHolder.sCurTankIndex != 1)
                    {
                        CurChangeIndex = 1 - TankNetDataHolder.sCurTankIndex;
                        if (TankNetDataHolder.SetCurTankIndex(CurChangeIndex))
                        {
                            GameUtil.Log("<<<< Cur Tank Index = " + TankNetDataHolder.sCurTankIndex, true);
                            DataManager.SetCurTank(1, false);
                        }
                    }
                    // Cleared whether or not the index changed.
                    DataManager.m_SetCurTankEnble = false;

                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                }

            }
        }

        /// <summary>
        /// Hides all five markers, then shows the one for mCurType. Steps 2 to 4 set the offset to
        /// true, step 5 sets the member offset to false, and step 1 leaves offsets alone.
        /// </summary>
        public void EnableCurButton(Step9Type mCurType)
        {
            DisableAllButton();
            if (mCurType == Step9Type.KejiStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep9_Keji1.gameObject.SetActive(true);

            }
            else if (mCurType == Step9Type.KejiStep2)
            {
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep9_Keji2.gameObject.SetActive(true);
            }
            else if (mCurType == Step9Type.KejiStep3)
            {
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep9_Keji3.gameObject.SetActive(true);
            }
            else if (mCurType == Step9Type.KejiStep4)
            {
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep9_Keji4.gameObject.SetActive(true);
            }
            else if (mCurType == Step9Type.KejiStep5)
            {
                m_ConsumerGuideUI.SetOffsetMemberObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep9_Keji5.gameObject.SetActive(true);
            }

        }
        /// <summary>
        /// Called by EnableCurButton and by the ending branches of KejiStep3 and KejiStep5, so no
        /// Keji marker remains.
        /// </summary>
        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep9_Keji1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep9_Keji2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep9_Keji3.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep9_Keji4.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep9_Keji5.gameObject.SetActive(false);

        }
    }
}
