/*
 * Runs the tech-strengthening part of the consumer guide as a chain of six click steps. Start
 * climbs five parents to the guide panel, takes its ConsumerGuideUI and caches transforms inside
 * the sibling StrengthenUI. Each OnClick runs the real UI action for the step in m_CurStep2Type,
 * then calls EnableCurButton, which hides every Step2 button and shows only the next one with its
 * prompt. OnClick never changes m_CurStep2Type; moving on is done only by switching which step
 * object is active.
 */
using UnityEngine;
using PROTO_TANK;
namespace TankUnity
{
    public class GuideStep2_Onclick : MonoBehaviour
    {
        PanelUI me;
        public Renderer m_MoveLight;

        #region 变量
        /// <summary>
        /// Selects the branch OnClick runs; a value outside KejiStep1 to KejiStep6 makes a click do
        /// nothing.
        /// </summary>
        public Step2Type m_CurStep2Type;
        #endregion

        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;

        PanelUI panelNeedOpen = PanelUI.ModelPanelUI_19;

        public bool EnableButton = true;

        #region 变量
        Transform mStrengthKeyUIObj;
        Transform KejiStep3ParentObj;
        Transform StrengthenUIObj;
        Transform ConsumerGuidePanelObj;
        ConsumerGuideUI m_ConsumerGuideUI;
        string mContents;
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
            // Assumes the button sits exactly five levels below the guide panel; a shallower
            // hierarchy leaves a null parent and throws here.
            ConsumerGuidePanelObj = this.transform.parent.parent.parent.parent.parent;
            m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI>();
            // Paths are searched under the guide panel's parent, so StrengthenUI must be its
            // sibling; FindChild yields null when a path is missing.
            mStrengthKeyUIObj = ConsumerGuidePanelObj.parent.FindChild("StrengthenUI/Context/StrengthenUIKey");
            KejiStep3ParentObj = ConsumerGuidePanelObj.parent.FindChild("StrengthenUI/Context/CenterAnchor/Left/Part/Panel/Items");
            StrengthenUIObj = ConsumerGuidePanelObj.parent.FindChild("StrengthenUI");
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
                #region 科技教学

                if (this.m_CurStep2Type == Step2Type.KejiStep1)
                {
                    PanelUIController.GetUI().GoToPanelUI(PanelUI.StrengthenUI_1, true);
                    EnableCurButton(Step2Type.KejiStep2);
                }
                else if (this.m_CurStep2Type == Step2Type.KejiStep2)
                {
                    // The strengthen request is built and sent straight to the depot channel, with
                    // a TCM_TANK_INTENSIFY whose id is 0 as payload.
                    MessageObject mo = new MessageObject();
                    mo.mType = 35;
                    mo.mCmd = 3;
                    TCM_TANK_INTENSIFY TIobj = new TCM_TANK_INTENSIFY();
                    TIobj.id = 0;
                    mo.mObj = TIobj;
                    GameManager.SendMessage(SendType.Send_Depot, mo);

                    EnableCurButton(Step2Type.KejiStep3);
                }
                else if (this.m_CurStep2Type == Step2Type.KejiStep3)
                {
                    // If the Start lookup found nothing, the path is searched again before use; a
                    // second miss makes the FindChild below throw.
                    if (KejiStep3ParentObj == null)
                    {
                        Debug.Log(" KejiStep3ParentObj  ERROR !");
                        KejiStep3ParentObj = ConsumerGuidePanelObj.parent.FindChild("StrengthenUI/Context/CenterAnchor/Left/Part/Panel/Items");
                    }
                    // Runs the click handler of the grid item named "1", so its selection logic
                    // runs as if that item were tapped.
                    KejiStep3ParentObj.FindChild("1").GetComponent<OnSelectGridBtn>().OnClick();
                    EnableCurButton(Step2Type.KejiStep4);
                }
                else if (this.m_CurStep2Type == Step2Type.KejiStep4)
                {
                    if (StrengthenUIObj == null)
                    {
                        StrengthenUIObj = ConsumerGuidePanelObj.parent.FindChild("StrengthenUI");
                    }
                    StrengthenUIObj.GetComponent<UIStrength>().OnOneKeyStrengthAll();

                    EnableCurButton(Step2Type.KejiStep5);
                }
                else if (this.m_CurStep2Type == Step2Type.KejiStep5)
                {
                    // Invokes the submit button's press delegate on UIStrengthKey directly, with
                    // no input event involved.
                    mStrengthKeyUIObj.GetComponent<UIStrengthKey>().mBtnSubmit.onPress.Invoke();
                    EnableCurButton(Step2Type.KejiStep6);
                }
                else if (this.m_CurStep2Type == Step2Type.KejiStep6)
                {
                    // Ends this sequence: no EnableCurButton follows, so no Step2 button stays
                    // visible, and the shared static guide type moves to ConsumerGuideStep2_1
                    // before message 351 goes out.
                    StrengthenUIObj.GetComponent<UIStrength>().OnCloseBtn();
                    DisableAllButton();
                    m_ConsumerGuideUI.DisableAllConsumerGuideButton();
                    ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep2_1;
                    DepotMessage.SendGameMessage(351);
                }

                #endregion
            }
        }

        /// <summary>
        /// Every call first hides all six Step2 buttons, so at most one is visible afterwards.
        /// KejiStep1 only re-shows its button; later steps also set the guide text through Str.L,
        /// and from step 3 on they set the offset position.
        /// </summary>
        public void EnableCurButton(Step2Type mCurType)
        {
            DisableAllButton();
            if (mCurType == Step2Type.KejiStep1)
            {
                m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep1.gameObject.SetActive(true);
            }
            else if (mCurType == Step2Type.KejiStep2)
            {
                mContents = Str.L("来，点击升级科技试试看。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep2.gameObject.SetActive(true);
            }
            else if (mCurType == Step2Type.KejiStep3)
            {
                mContents = Str.L("强化成功，战车的炮塔变得更结实了。接下来我们来强化其它地方，请点击炮管。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep3.gameObject.SetActive(true);
            }
            else if (mCurType == Step2Type.KejiStep4)
            {
                mContents = Str.L("一下一下点太累了，一键强化可以直接将单项科技提到目前您可以达到的最大等级呦。");
                m_ConsumerGuideUI.SetGrilAndContents(true, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep4.gameObject.SetActive(true);
            }
            else if (mCurType == Step2Type.KejiStep5)
            {
                mContents = Str.L("确认您需要付出的价格后请点确定键。");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(false);
                m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep5.gameObject.SetActive(true);
            }
            else if (mCurType == Step2Type.KejiStep6)
            {
                mContents = Str.L("好啦，强化成功。返回车库！");
                m_ConsumerGuideUI.SetGrilAndContents(false, mContents);
                m_ConsumerGuideUI.SetOffsetObjPosition(true);
                m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep6.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Used by EnableCurButton and by the final step; it leaves every Step2 button inactive
        /// whichever one was current.
        /// </summary>
        public void DisableAllButton()
        {
            m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep1.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep2.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep3.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep4.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep5.gameObject.SetActive(false);
            m_ConsumerGuideUI.ConsumerGuideStep2_KejiStep6.gameObject.SetActive(false);
        }

    }
}
