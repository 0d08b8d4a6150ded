/*
 * Walks the player through crew recruitment and deployment as ten click steps selected by
 * m_CurStep4Type. Start climbs five parents to the guide panel and caches transforms inside the
 * sibling _NewerMemberUI: its main view, the recruitment panel with two offers and a result panel,
 * a left slot item and a centre crew item. Each OnClick calls the matching handler on one of those
 * objects, then EnableCurButton, which hides all ten member buttons and shows the next one with
 * its prompt. Steps three to six repeat a buy-then-confirm pair, first for ZhaoMu1 and then for
 * ZhaoMu2.
 */
using UnityEngine;
using PROTO_TANK;
using TankUnity;
namespace TankUnity
{
    public class GuideStep4_Onclick : MonoBehaviour
    {
        public Renderer m_MoveLight;
        #region 变量
        /// <summary>
        /// Selects which of the ten branches a click runs; values outside MemberStep1 to
        /// MemberStep10 make a click do nothing.
        /// </summary>
        public Step4Type m_CurStep4Type;
        #endregion

        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;

        public bool EnableButton = true;

        #region 变量
        Transform ConsumerGuidePanelObj;
        ConsumerGuideUI m_ConsumerGuideUI;
        Transform NewerMemberUIObj;
        Transform NewerMemberUIMainUIObj;
        Transform ZhaoMupanelObj;
        Transform ZhaoMuContentObj;
        Transform ZhaoMu1Obj;
        Transform ZhaoMu2Obj;
        Transform ResultpanelObj;

        Transform ItemFatherItem_1;
        Transform CenterItem;
        string mContents;
        #endregion

        void OnEnable()
        {
            // Reset each time the button is enabled; Update writes over it on the next frame.
            m_MovePositon = -1;
        }

        void Start()
        {
            m_MoveLight = this.GetComponent<Renderer>();
            m_MoveLight.material.shader = Shader.Find("TankWar/MoveLight");

            #region 变量赋值
            // Requires the button to sit exactly five levels under the guide panel.
            ConsumerGuidePanelObj = this.transform.parent.parent.parent.parent.parent;
            m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI>();
            // The lookups chain. If _NewerMemberUI or _ZhaoMupanel is not found, the next
            // FindChild on the null result throws inside Start, and the fields after it stay
            // unset.
            NewerMemberUIObj = ConsumerGuidePanelObj.parent.FindChild("_NewerMemberUI");
            NewerMemberUIMainUIObj = NewerMemberUIObj.FindChild("_MainUI");

            ZhaoMupanelObj = NewerMemberUIObj.FindChild("_ZhaoMupanel");
            ZhaoMuContentObj = ZhaoMupanelObj.FindChild("Center/Content");
            ZhaoMu1Obj = ZhaoMuContentObj.FindChild("ZhaoMu1");
            ZhaoMu2Obj = ZhaoMuContentObj.FindChild("ZhaoMu2");
            ResultpanelObj = ZhaoMupanelObj.FindChild("_Resultpanel");

            // Resolved once here; OnClick uses these cached transforms directly, so they must
            // exist when Start runs.
            ItemFatherItem_1 = NewerMemberUIMainUIObj.FindChild("_Anchor/_Left/_Item_Father/_Item_1");
            CenterItem = NewerMemberUIObj.FindChild("_MemberChooseToFight/_Anchor/1_Center/1_Items/1_Item");
            #endregion
        }

        void Update()
        {
            m_MovePositon = Mathf.PingPong(Time.time, 2);
            // PingPong over a length of 2 gives 0 to 2 and back; at Time.time = 3 it returns 1.
            m_MoveLight.material.SetFloat("_percent", m_MovePositon);
        }

        public void OnClick()
        {
            if (EnableButton)
            {

                #region 车长教学
                if (this.m_CurStep4Type == Step4Type.MemberStep1)
                {
                    // Unity's bool test on these static instances is false for null or destroyed
                    // objects, so a missing crew view or main UI is simply skipped.
                    if (MembersMainUI.mMainUI)
                    {
                        MembersMainUI.mMainUI.Show();
                    }
                    if (MainUI.s_MainUI)
                    {
                        MainUI.s_MainUI.Hiden();
                    }
                    EnableCurButton(Step4Type.MemberStep2);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep2)
                {
                    NewerMemberUIMainUIObj.GetComponent<MembersMainUI>().OnPressAdd();

                    EnableCurButton(Step4Type.MemberStep3);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep3)
                {
                    // Steps three and five buy through different offers, ZhaoMu1 then ZhaoMu2;
                    // each is followed by a step that leaves the result panel via OnBackPanel.
                    ZhaoMu1Obj.GetComponent<MemberZhaomuItemUI>().OnBuyBtnPressFunc();

                    EnableCurButton(Step4Type.MemberStep4);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep4)
                {
                    // Same call as step six; both return from the shared result panel before the
                    // next prompt appears.
                    ResultpanelObj.GetComponent<MemberZhaoMuResult>().OnBackPanel();

                    EnableCurButton(Step4Type.MemberStep5);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep5)
                {
                    ZhaoMu2Obj.GetComponent<MemberZhaomuItemUI>().OnBuyBtnPressFunc();

                    EnableCurButton(Step4Type.MemberStep6);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep6)
                {
                    ResultpanelObj.GetComponent<MemberZhaoMuResult>().OnBackPanel();

                    EnableCurButton(Step4Type.MemberStep7);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep7)
                {
                    // Hides the recruitment panel; steps eight and nine then act on the main view
                    // and the choose-to-fight list.
                    ZhaoMupanelObj.GetComponent<MemberZhaoMuMainUI>().Hide();

                    EnableCurButton(Step4Type.MemberStep8);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep8)
                {
                    // Taps the _Item_1 slot on the left of the main view through its background
                    // handler.
                    ItemFatherItem_1.GetComponent<MemberSelectGrid>().OnClickBg();

                    EnableCurButton(Step4Type.MemberStep9);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep9)
                {
                    // Clicks the 1_Item entry under _MemberChooseToFight through its own handler.
                    CenterItem.GetComponent<MemberItemUI>().OnClick();

                    EnableCurButton(Step4Type.MemberStep10);
                }
                else if (this.m_CurStep4Type == Step4Type.MemberStep10)
                {
                    // Final step: after closing, no step button stays visible, and the static
                    // guide type moves to ConsumerGuideStep5 before message 351 is sent.
                    NewerMemberUIMainUIObj.GetComponent<MembersMainUI>().CloseBtn();
                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep5;
                    DepotMessage.SendGameMessage(351);
                }

                #endregion
            }
        }

        /// <summary>
        /// Hides all ten buttons first. MemberStep1 only shows its button. Steps three to six place
        /// the prompt with SetOffsetMemberObjPosition (false for the first recruit pair, true for
        /// the second), while steps seven to ten use SetOffsetObjPosition.
        /// </summary>
        public void EnableCurButton(Step4Type mCurType)
        {
            DisableAllButton();
            if (mCurType == Step4Type.MemberStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep4_Member1.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep2)
            {
                mContents = Str.L("请点击获得补给。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member2.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep3)
            {
                mContents = Str.L("每次补给都会有一名乘员自愿跟随您，他们会对您的坦克有辅助加强的效果。请点击左侧按钮来进行补给吧。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetMemberObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member3.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep4)
            {
                mContents = Str.L("获得新乘员了。请点击确认按钮。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetMemberObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member4.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep5)
            {
                mContents = Str.L("高级补给的补给品会比初级补给的包裹更大呦。请点击中间的按钮来进行高级补给。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetMemberObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member5.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep6)
            {
                mContents = Str.L("又获得了一个不错的乘员呢。请点击确认按钮。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetMemberObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member6.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep7)
            {
                mContents = Str.L("快点返回，让乘员去他们该去的位置吧。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member7.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep8)
            {
                mContents = Str.L("点击车长位置来部署车长吧。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member8.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep9)
            {
                mContents = Str.L("点击乘员来部署乘员。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member9.gameObject.SetActive(true);
            }
            else if (mCurType == Step4Type.MemberStep10)
            {
                mContents = Str.L("战车有了乘员就更强力了，回车库吧。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep4_Member10.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Called by EnableCurButton and by the final step, so every path leaves all member buttons
        /// inactive before at most one is re-shown.
        /// </summary>
        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep4_Member1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member3.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member4.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member5.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member6.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member7.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member8.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member9.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep4_Member10.gameObject.SetActive(false);
        }
    }
}
