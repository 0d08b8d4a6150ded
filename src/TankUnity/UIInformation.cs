/*
 * Drives the in-battle HUD of a tank arena: at Start it looks up its child objects, then turns
 * server messages into timed notices in stacked label rows, shows capture-progress bars, keeps
 * per-camp scores and per-player battle stats, and ranks players by a product-based MVP value.
 * Messages that reach UpdateUI or OnArenaReportMsg before Start has finished are queued in MsgObjs
 * and ReportMsg1 and replayed once isInit is set. Notice labels are pooled per row group.
 * GetEmptyLabel takes a free row or clones the group's template, and AddTabel records the row in
 * that group's list and in its id hashtable. DelTabel, RemoveLabel or a finished tween puts the
 * row back into the free list, and UpdateLabelLoc restacks the rows still in use 55 units apart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PROTO_ARENA_REPORT;
using PROTO_COMMON;
using UnityEngine;

namespace TankUnity
{
    public class UIInformation : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Index constants into MShowUIs; the shown code uses Location_1 for the Way_1 text row and
        /// Location_2 for the Way_2 text row.
        /// </summary>
        public static int Location_1 = 0;
        public static int Location_2 = 1;
        public static int Location_3 = 2;
        public static int Location_4 = 3;
        public static int Location_5 = 4;

        /// <summary>
        /// The two score labels, the title time label and the "NvN" label in the top Report group;
        /// OnInitReportUI looks them all up and later code assumes they are set.
        /// </summary>
        private UILabel mReportTextUI1 = null;
        private UILabel mReportTextUI2 = null;
        private UILabel mReportTime = null;
        private UILabel mVsLabel = null;

        /// <summary>
        /// Cached full score lines in "prefix:score" form, so an update for one side can rewrite
        /// both labels without rebuilding the other side's text.
        /// </summary>
        private string mRedText;
        private string mBlueText;

        /// <summary>
        /// Default score-line prefixes. Start replaces them with localized text, and
        /// UpdateReportPlayerCamp replaces them with map-mode names, swapped when the local player
        /// is a mutant. They are static, so the values outlive this component.
        /// </summary>
        public static string mRedTextPre = "敌方击败";
        public static string mBlueTextPre = "我方击败";

        /// <summary>
        /// Starts empty so that MShowUIs and OnInitShowUI can tell from its length alone that the
        /// rows have not been built yet.
        /// </summary>
        private Transform[] mShowUIs = new Transform[0];

        /// <summary>
        /// Filled by OnInitBufferUI with the eight buffer rows and then handed to BufferShow as its
        /// list of empty buffer slots.
        /// </summary>
        public List<GameObject> mBufferLists = new List<GameObject>(0);

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null before Awake runs and after this
        /// component is destroyed.
        /// </summary>
        public static UIInformation instance;
        public ParticleSystem m_JiShaSystem;
        private GameObject mRank = null;

        /// <summary>
        /// Map name that the teach-tip notice in DispatcherByID puts before its countdown; this
        /// class reads it but never sets it.
        /// </summary>
        public static string mMapModelName = string.Empty;

        /// <summary>
        /// Battle-stat records keyed by summoner id. OnShowPlayerReportMsg puts a player in
        /// mBlueMembers when their camp equals the local player's camp at that moment, and in
        /// mRedMembers otherwise.
        /// </summary>
        private Hashtable mRedMembers = new Hashtable(0);
        private Hashtable mBlueMembers = new Hashtable(0);

        /// <summary>
        /// False until Start has looked up its UI objects. While it is false, UpdateUI and
        /// OnArenaReportMsg queue their messages instead of handling them.
        /// </summary>
        private bool isInit = false;

        /// <summary>
        /// Loading panel shown during the wait-time countdown, the capture-bar group and its timer
        /// object; all three are looked up in Start.
        /// </summary>
        private GameObject mWaitTimeSps = null;
        private GameObject mCampUI = null;
        private GameObject mCampTimeUI = null;

        private UISprite mCampSliderBg = null;
        private UISprite mCampSliderFore = null;
        private UILabel mCampNameLabel = null;

        private UISlider mSliderUI = null;
        private GameObject mDestroyGm = null;

        /// <summary>
        /// Latest kill score per camp id for each side. Each score label shows the sum of all
        /// entries on its side, so several camps on one side add together.
        /// </summary>
        private Hashtable mRedScores = new Hashtable();
        private Hashtable mBlueScores = new Hashtable();

        /// <summary>
        /// Set at the end of Start; being static, it is not reset by OnDestroy.
        /// </summary>
        public static bool initStart = false;

        private UINotice mUINotice = null;

        /// <summary>
        /// Press handler on the rank button in the top-left group; the rank button opens the rank
        /// panel through OnShowTankRanks(false).
        /// </summary>
        private UIPressed mRankPressed = null;
        private GameObject mSearchEnimyAuto = null;
        public UILabel mRankLabel = null;
        public UILabel mNoticeLabel;

        public MutationJiShaUI mMutationJiShaUI = null;
        public MutationTextUI mMutationTextUI = null;
        public MutationMsgUI mMutationMsgUI = null;

        /// <summary>
        /// Set when OnInitModel finds no main player yet. Update then polls each frame until one
        /// exists and syncs the mode sprite and the auto-aim button.
        /// </summary>
        private bool isUpdate = false;

        /// <summary>
        /// In guide mode the whole HUD is hidden and nothing is initialised, so isInit stays false
        /// and every later message keeps being queued.
        /// </summary>
        private void Start()
        {
            if (GameManager.bGuide)
            {
                gameObject.SetActive(false);
                return;
            }


            transform.localPosition = new Vector3(0f, 0f, -50f);
            transform.localScale = Vector3.one;
            gameObject.SetActive(true);

            Transform F = transform.FindChild("0_Top");
            F.localPosition = new Vector3(0, 300f, -10f);

            F = transform.FindChild("0_Top_Left");
            F.localPosition = new Vector3(-450, 300f, -10f);


            // F is reused here, so this path is looked up under 0_Top_Left and not under the root.
            F = F.FindChild("0_Rank/1_Rank");
            mRankPressed = F.gameObject.AddComponent<UIPressed>();
            mRankPressed.onPress = OnRankPressed;

            // With the joystick enabled, the rank button's sprite draws from the joystick guide
            // atlas instead.
            if (JoyStick.JSHub.sEnableJs)
            {
                F.gameObject.GetComponent<UISprite>().atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof(UIAtlas));
            }


            F = transform.FindChild("1_Center");
            F.localPosition = new Vector3(0, 0, -10f);

            // The prefixes are localized here, before OnInitReportUI writes them into the score
            // labels as "prefix:0".
            mRedTextPre = Str.L("敌方击败");
            mBlueTextPre = Str.L("我方击败");

            OnInitBufferUI();

            OnInitJiShaUI();
            OnInitShowUI();
            // BufferShow receives the list only after OnInitBufferUI has replaced mBufferLists,
            // and its container is cleared so that it starts empty.
            BufferShow.Instance().mEmptyBufferLists = mBufferLists;
            BufferShow.Instance().mBufferContainer.Clear();

            // OnShow shows this loading panel for the wait-time countdown, and DispatcherByID
            // hides it when that countdown is cancelled.
            mWaitTimeSps = transform.FindChild("1_Center/Way_2/0_img").gameObject;
            mWaitTimeSps.SetActive(false);

            OnInitReportUI();
            OnInitCampUI();

            // Kill banner that OnAnalyze fills and shows; it stays hidden until the first
            // friend-kills-enemy or enemy-kills-friend message.
            F = transform.FindChild("1_Center/Way_1/_Sp");

            if (F != null)
            {
                mDestroyGm = F.gameObject;
                mDestroyGm.gameObject.SetActive(false);
            }
            // The notice panel gets a UINotice component if it has none and starts hidden;
            // DispatcherByID feeds it notice ids 12 and 200.
            F = transform.FindChild("1_Center/Notice_UI");
            if (F != null)
            {
                mUINotice = F.GetComponent<UINotice>();
                if (mUINotice == null)
                {
                    mUINotice = F.gameObject.AddComponent<UINotice>();
                }
                F.gameObject.SetActive(false);
            }

            // isInit must be true before the replay loops run, otherwise UpdateUI and
            // OnArenaReportMsg would queue the messages they are given again.
            isInit = true;
            int MsgObjsCount = MsgObjs.Count;
            for (int i = 0; i < MsgObjsCount; i++)
            {
                UpdateUI(MsgObjs[i]);
            }
            MsgObjsCount = ReportMsg1.Count;
            for (int i = 0; i < MsgObjsCount; i++)
            {
                // Every replayed report uses the current mPlayerID, which is the id from the
                // latest call, because OnArenaReportMsg stores the id before queuing.
                OnArenaReportMsg(ReportMsg1[i], mPlayerID);
            }
            // For example, with sTeamPlayerCout equal to 5 the title reads "5v5".
            int teamCout = ArenaPlayerManager.sTeamPlayerCout;
            mVsLabel.text = teamCout + "v" + teamCout;

            // OnInitModel runs after the replay, so its UpdateTouch call sees canTouch already
            // true if a replayed fight-start message set it.
            OnInitModel();
            initStart = true;
            // Stops and hides the kill particle effect and stops the main player's skill audio, so
            // the HUD starts without an effect running.
            EndSucEffect();
        }

        /// <summary>
        /// The instance is set in Awake, so it exists before Start runs.
        /// </summary>
        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            instance = null;
        }

        /// <summary>
        /// The rank button opens the rank panel with isFromDead set to false.
        /// </summary>
        private void OnRankPressed()
        {
            OnShowTankRanks(false);
        }


        /// <summary>
        /// Keeps the first sprite under tank_jisha, hidden, as the digit template in mUISpJISha.
        /// StartSucEffect clones it when a kill count has more digits than there are sprites; if no
        /// sprite is found here, the list stays empty.
        /// </summary>
        private void OnInitJiShaUI()
        {
            Transform tsf = transform.FindChild("1_Center/tank_jisha");
            if (tsf != null)
            {
                UISprite sp = tsf.GetComponentInChildren<UISprite>();
                if (sp != null)
                {
                    sp.gameObject.SetActive(false);
                    mUISpJISha.Add(sp);
                }
            }
            mJiShaLocUI = transform.FindChild("1_Center/tank_fx_jisha/loc");
        }

        //--坦克击杀时出现的特效
        private void StartSucEffect(uint killNums)
        {
            // Without an assigned particle system nothing is shown at all, the digits included.
            // Otherwise it restarts the effect from time 0 together with its children, and plays
            // the main player's skill audio.
            if (m_JiShaSystem == null)
            {
                return;
            }
            m_JiShaSystem.gameObject.SetActive(true);
            m_JiShaSystem.time = 0;
            m_JiShaSystem.Play(true);

            ArenaPlayerController mainPlayer = ArenaPlayerController.GetMainPlayerController();

            if (mainPlayer)
            {
                mainPlayer.PlaySkillAudio();
            }

            // A count of 0 is shown as 1.
            if (killNums < 1)
            {
                killNums = 1;
            }

            if (mJiShaLocUI == null)
            {
                return;
            }
            mJiShaLocUI.gameObject.SetActive(true);

            // For example, killNums 12 gives "12", which has two digits. With one template sprite,
            // one clone is added; sprite 0 shows "1" and sprite 1 shows "2", each at x = pos.x*i +
            // scale.x*i. Any sprites beyond the digit count are hidden.
            string killMsgStr = "" + killNums;
            int killMsgCount = killMsgStr.Length;
            int spCount = mUISpJISha.Count;

            // The loop adds as many clones as there are digits beyond the existing sprites, and
            // none when there are enough already. It needs at least one template in mUISpJISha to
            // copy.
            for (int i = killMsgCount - spCount; i > 0; i--)
            {
                GameObject temp = GameObject.Instantiate(mUISpJISha[0].gameObject) as GameObject;
                UISprite skillAddTime = temp.GetComponent<UISprite>();
                mUISpJISha.Add(skillAddTime);
            }

            // TankEnums gives the digit scale and the spacing offset, both chosen from the kill
            // count.
            Vector3 scale = TankEnums.GetScaleVector3(killNums);
            Vector3 pos = TankEnums.GetPosVector3(killNums);

            spCount = mUISpJISha.Count;
            for (int i = 0; i < spCount; i++)
            {
                if (i >= killMsgCount)
                {
                    mUISpJISha[i].gameObject.SetActive(false);
                }
                else
                {
                    char c = killMsgStr[i];

                    mUISpJISha[i].gameObject.SetActive(true);
                    mUISpJISha[i].spriteName = "" + c;
                    mUISpJISha[i].transform.parent = mJiShaLocUI;
                    mUISpJISha[i].transform.localPosition = new Vector3(pos.x * i + scale.x * i, pos.y, 0);
                    mUISpJISha[i].transform.localScale = scale;
                }
            }
            // After one second OnFinishDelayJiSha hides the whole loc group, all digits included.
            // The particle effect itself is stopped only by EndSucEffect.
            TweenDelay temp1 = TweenDelay.Begin(mJiShaLocUI.gameObject, 1);
            temp1.onFinished = OnFinishDelayJiSha;
        }

        private void OnFinishDelayJiSha(UITweener uiTweener)
        {
            uiTweener.gameObject.SetActive(false);
        }

        /// <summary>
        /// Does work only when m_JiShaSystem is assigned. In kill-and-watch mode it also stops the
        /// skill audio of the player being watched.
        /// </summary>
        void EndSucEffect()
        {
            if (m_JiShaSystem)
            {
                m_JiShaSystem.Stop();
                m_JiShaSystem.gameObject.SetActive(false);

                ArenaPlayerController mainPlayer = ArenaPlayerController.GetMainPlayerController();
                if (mainPlayer)
                {
                    mainPlayer.StopSkillAudio();
                }
                if (TankDeadShow.IsKillAndWatchWarModel() && RemotePlayerControllerEx.GetMainPlayerControllerEx() != null)
                {
                    RemotePlayerControllerEx.GetMainPlayerControllerEx().StopSkillAudio();
                }
            }
        }

        /// <summary>
        /// Lays out children _Buffer_1 to _Buffer_8 of Way_5 in a column 40 units apart, so row i
        /// sits at y = -40*(i-1) and _Buffer_8 ends at -280. Each row gets a UIBuffer and starts
        /// hidden. All eight children must exist, since each lookup is dereferenced directly.
        /// </summary>
        void OnInitBufferUI()
        {
            GameObject DestroyGm = transform.FindChild("1_Center/Way_5").gameObject;
            mBufferLists = new List<GameObject>(9);
            GameObject mTestGm = null;
            for (int i = 1; i < 9; i++)
            {
                mTestGm = DestroyGm.transform.FindChild("_Buffer_" + i).gameObject;
                mTestGm.transform.localPosition = new Vector3(0, -40f * (i - 1), 0);
                mTestGm.transform.localScale = Vector3.one;
                mTestGm.transform.FindChild("_Name").localPosition = new Vector3(5f, -5f, 0f);
                mTestGm.transform.FindChild("_Time").localPosition = new Vector3(169f, -5f, -1f);
                mTestGm.transform.FindChild("_Buffer").localPosition = new Vector3(0f, 0f, 0f);

                if (mTestGm.GetComponent<UIBuffer>() == null)
                {
                    mTestGm.AddComponent<UIBuffer>();
                }
                mTestGm.SetActive(false);
                mBufferLists.Add(mTestGm);
            }
        }

        /// <summary>
        /// Both score labels start at "prefix:0". The time label shows the localized wait text
        /// until a teach-tip countdown overwrites it, and the vs label stays blank until Start
        /// fills it.
        /// </summary>
        private void OnInitReportUI()
        {
            mReportTextUI1 = transform.FindChild("0_Top/Report/_Text1").GetComponent<UILabel>();
            mReportTextUI1.gameObject.SetActive(true);

            mReportTextUI1.text = mBlueTextPre + ":" + 0;

            mReportTextUI2 = transform.FindChild("0_Top/Report/_Text2").GetComponent<UILabel>();
            mReportTextUI2.gameObject.SetActive(true);
            mReportTextUI2.text = mRedTextPre + ":" + 0;

            mReportTime = transform.FindChild("0_Top/Report/Title/_Time").GetComponent<UILabel>();
            mReportTime.text = Str.L("等待时间");
            mReportTime.gameObject.SetActive(true);

            mVsLabel = transform.FindChild("0_Top/Report/Title/_Vs").GetComponent<UILabel>();
            mVsLabel.text = string.Empty;
        }

        /// <summary>
        /// Caches the capture-bar parts and hides the whole Camp_UI group; CountDownStart and
        /// CountDownPause show it again. When Camp_UI is missing, the method returns early and
        /// every capture field stays null.
        /// </summary>
        void OnInitCampUI()
        {
            Transform F = transform.FindChild("0_Top/Camp_UI");

            if (F == null)
            {
                return;
            }
            mCampUI = F.gameObject;

            Transform temp = F.FindChild("1_camp_title/2_camp_label");
            if (temp != null)
            {
                mCampNameLabel = temp.GetComponent<UILabel>();
            }

            temp = F.FindChild("2_camp_slider/Background");
            if (temp != null)
            {
                mCampSliderBg = temp.gameObject.GetComponent<UISprite>();
            }
            temp = F.FindChild("2_camp_slider/Foreground");
            if (F != null)
            {
                mCampSliderFore = temp.gameObject.GetComponent<UISprite>();
            }
            mCampTimeUI = F.FindChild("3_camp_time").gameObject;

            mCampUI.SetActive(false);

            temp = F.FindChild("2_camp_slider");
            if (temp != null)
            {
                mSliderUI = temp.GetComponent<UISlider>();
                // The slider object itself stays active; whether the bar is visible is decided by
                // mCampUI alone.
                mSliderUI.gameObject.SetActive(true);
            }
        }

        //-----坦克模型切换界面--------------------
        private UISprite mModelSprite = null;
        private Transform mModelTrans = null;

        /// <summary>
        /// Binds the drive/turret toggle and the auto-aim button. The toggle sprite mirrors the
        /// main player's FreeMoveMode ("_model_paota" when free-moving, "_model_body" otherwise),
        /// and auto-aim is visible only outside free-move mode. With no main player yet, isUpdate
        /// hands the sync over to Update.
        /// </summary>
        private void OnInitModel()
        {
            Transform F = transform.FindChild("4_left_model/_box");
            UIPressed mMPressed = null;
            if (F != null)
            {
                mModelTrans = F;
                // The mode group is moved to (-450, 0) and the auto-aim group, further down, to
                // (80, 100).
                F.parent.localPosition = new Vector3(-450, 0, -10f);
                mMPressed = F.gameObject.GetComponent<UIPressed>();
                if (mMPressed == null)
                {
                    mMPressed = F.gameObject.AddComponent<UIPressed>();
                }
                mMPressed.onPress = OnChangeModel;

                mModelSprite = F.gameObject.GetComponentInChildren<UISprite>();
                if (JoyStick.JSHub.sEnableJs)
                {
                    mModelSprite.atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof(UIAtlas));
                }

                if (mModelSprite != null)
                {
                    ArenaPlayerController mainPlayer = ArenaPlayerController.GetMainPlayerController();
                    if (mainPlayer != null)
                    {
                        mModelSprite.spriteName = mainPlayer.FreeMoveMode ? "_model_paota" : "_model_body";
                    }
                    else
                    {
                        isUpdate = true;
                    }
                }
            }

            F = transform.FindChild("5_aiming_auto/_box");
            if (F != null)
            {
                F.parent.localPosition = new Vector3(80, 100f, -10f);
                UIPressed mSPressed = F.gameObject.GetComponent<UIPressed>();
                if (mSPressed == null)
                {
                    mSPressed = F.gameObject.AddComponent<UIPressed>();
                }
                mSPressed.onPress = OnAimingAuto;
                mSearchEnimyAuto = F.parent.gameObject;
                ArenaPlayerController mainPlayer = ArenaPlayerController.GetMainPlayerController();
                if (mainPlayer != null)
                {
                    mSearchEnimyAuto.SetActive(!mainPlayer.FreeMoveMode);
                }

                if (JoyStick.JSHub.sEnableJs)
                {
                    UISprite sp = F.gameObject.GetComponentInChildren<UISprite>();
                    sp.atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof(UIAtlas));
                    sp.MakePixelPerfect();
                }
            }
            // Applies the current canTouch to the toggle's collider, so the toggle stays
            // unpressable until the fight may be touched.
            UpdateTouch(canTouch);
        }

        /// <summary>
        /// Assigning onPress replaces the handler, so after this call the mode button runs
        /// OnCommanderSkill instead of OnChangeModel.
        /// </summary>
        private void OnInitCommanderSkill()
        {
            Transform F = transform.FindChild("4_left_model/_box");
            UIPressed mMPressed = null;
            if (F != null)
            {
                mMPressed = F.gameObject.GetComponent<UIPressed>();
                if (mMPressed == null)
                {
                    mMPressed = F.gameObject.AddComponent<UIPressed>();
                }
                mMPressed.onPress = OnCommanderSkill;
            }
        }

        /// <summary>
        /// Each press asks ArenaPlayerController to search for an enemy, with true as the argument.
        /// </summary>
        public void OnAimingAuto()
        {
            ArenaPlayerController.SearchEnimy(true);
        }

        public void OnCommanderSkill()
        {
        }

        /// <summary>
        /// Switches the mode button's BoxCollider on or off; it does nothing until OnInitModel has
        /// found the button.
        /// </summary>
        public void UpdateTouch(bool canTouch)
        {
            if (mModelTrans != null)
            {
                mModelTrans.GetComponent<BoxCollider>().enabled = canTouch;
            }
        }

        /// <summary>
        /// Chooses the direction from the current sprite name. Body mode switches to turret
        /// (free-move) mode and hides auto-aim; turret mode switches back and shows auto-aim. Each
        /// switch posts a 2-second Way_2 notice at size 20 and disables the collider for 2 seconds,
        /// so presses cannot toggle again mid-switch.
        /// </summary>
        private void OnChangeModel()
        {
            ArenaPlayerController mainPlayer = ArenaPlayerController.GetMainPlayerController();
            if (mainPlayer == null)
            {
                GameUtil.LogError("mainPlayer = null");
                return;
            }
            mModelTrans.GetComponent<BoxCollider>().enabled = false;
            TweenDelay temp1 = null;

            if (mModelSprite.spriteName.Equals("_model_body"))
            {
                mModelSprite.spriteName = "_model_paota";
                mainPlayer.FreeMoveMode = true;
                mSearchEnimyAuto.SetActive(!mainPlayer.FreeMoveMode);

                // The negative id keeps this notice out of mHash2 (AddTabel hashes only ids above
                // 0), so DelTabel cannot cancel it; only its tween ending returns the row.
                UILabel mTextLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);
                OnShow(new UIInfoMsg(-2, "{20}" + Str.L("进入炮手视角 滑屏可以旋转炮塔能"),
                        2), mTextLabel);
                AddTabel(-2, mTextLabel, mHash2, mList2);
                temp1 = TweenDelay.Begin(mModelTrans.gameObject, 2);
                temp1.onFinished = OnFinishTouchDelay;
            }
            else if (mModelSprite.spriteName.Equals("_model_paota"))
            {
                mModelSprite.spriteName = "_model_body";
                mainPlayer.FreeMoveMode = false;
                mSearchEnimyAuto.SetActive(!mainPlayer.FreeMoveMode);
                UILabel mTextLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);
                OnShow(new UIInfoMsg(-1, "{20}" + Str.L("进入驾驶模式 开启自动瞄准功能"),
                        2), mTextLabel);
                AddTabel(-1, mTextLabel, mHash2, mList2);
                temp1 = TweenDelay.Begin(mModelTrans.gameObject, 2);
                temp1.onFinished = OnFinishTouchDelay;
            }
        }

        /// <summary>
        /// Turns the collider back on after the 2-second delay that OnChangeModel started.
        /// </summary>
        private void OnFinishTouchDelay(UITweener uiTween)
        {
            mModelTrans.GetComponent<BoxCollider>().enabled = true;
        }

        private void OnChangeAuto()
        {
            ArenaPlayerController.SearchEnimy(true);
        }

        /// <summary>
        /// Builds the text rows on first use, so a caller that runs before Start reaches
        /// OnInitShowUI still gets them. A row whose template field is unassigned stays null in the
        /// array.
        /// </summary>
        private Transform[] MShowUIs
        {
            get
            {
                if (mShowUIs.Length < 1)
                {
                    OnInitShowUI();
                }
                return mShowUIs;
            }
        }

        //---------初始化
        private void OnInitShowUI()
        {
            // Runs its body only once, because afterwards the array is non-empty. Each assigned
            // template row is hidden and becomes the first free row of its pool, so the first
            // GetEmptyLabel on a group reuses the template before any clone is made.
            if (mShowUIs.Length < 1)
            {
                mShowUIs = new Transform[4];

                if (mWay_1_Text)
                {
                    mShowUIs[0] = mWay_1_Text;
                    mShowUIs[0].gameObject.SetActive(false);
                    mEmptyLabel1.Add(mShowUIs[0]);
                }
                if (mWay_2_Text)
                {
                    mShowUIs[1] = mWay_2_Text;
                    mShowUIs[1].gameObject.SetActive(false);
                    mEmptyLabel2.Add(mShowUIs[1]);
                }
                if (mWay_3_Text)
                {
                    mShowUIs[2] = mWay_3_Text;
                    mShowUIs[2].gameObject.SetActive(false);
                    mEmptyLabel3.Add(mShowUIs[2]);
                }
                if (mWay_4_Text)
                {
                    mShowUIs[3] = mWay_4_Text;
                    mShowUIs[3].gameObject.SetActive(false);
                    mEmptyLabel4.Add(mShowUIs[3]);
                }
                // The text background starts hidden. GetEmptyLabel shows it when it clones a row,
                // and OnFinish shows it when a timed notice ends.
                if (mTextBg)
                {
                    mTextBg.gameObject.SetActive(false);
                }
            }
        }

        //-------------消息显示
        private void OnShow(UIInfoMsg mUIMsg, UILabel mTextLabel)
        {
            // An optional "{n}" prefix sets the label scale, default 14; for example "{20}Go"
            // gives scale 20 and the text "Go". If parsing fails (no "}", or text that is not a
            // number), the error is logged, and the scale stays 14 with the text unchanged.
            int mStart = mUIMsg.mText.IndexOf("{");
            int mTextSizeFont = 14;

            if (mStart >= 0)
            {
                try
                {
                    int mEnd = mUIMsg.mText.IndexOf("}");
                    mTextSizeFont = System.Convert.ToInt32(mUIMsg.mText.Substring(mStart + 1, mEnd - mStart - 1));
                    mUIMsg.mText = mUIMsg.mText.Substring(mEnd + 1);
                }
                catch (System.Exception)
                {
                    GameUtil.LogError("Info Msg Error = > " + mUIMsg.mText);
                }
            }
            // Countdown case: with mTimeCount > 0 and a "(TIME)" marker, the label shows the
            // number and a TweenTimer counts down, with the text around the marker as prefix and
            // suffix. Skipping 6 characters drops the marker; for example "Start in (TIME)s"
            // splits into "Start in " and "s".
            if (mUIMsg.mTimeCount > 0)
            {
                int mPIndex = mUIMsg.mText.IndexOf("(TIME)");
                if (mPIndex >= 0)
                {
                    string mStr1 = mUIMsg.mText.Substring(0, mPIndex);
                    string mStr2 = mUIMsg.mText.Substring(mPIndex + 6);

                    mTextLabel.gameObject.SetActive(true);
                    mTextLabel.text = "" + mUIMsg.mTimeCount;
                    mTextLabel.transform.localScale = new Vector3(
                            mTextSizeFont, mTextSizeFont, 1.0f);

                    // The wait-time countdown shows the map-mode loading panel instead, hides the
                    // text background and forces scale 20. It returns early, so it never reaches
                    // the audio switch or the timed-display branch; OnFinish gives the row back
                    // when the timer ends.
                    if (mUIMsg.id == MsgType.Msg_Wait_Time && mWaitTimeSps != null)
                    {
                        mWaitTimeSps.SetActive(true);
                        mWaitTimeSps.GetComponentInChildren<UILabel>().text = TankEnums.MapModelNoticeMsg(ArenaPlayerManager.sMapMode);
                        if (mTextBg)
                        {
                            mTextBg.gameObject.SetActive(false);
                        }

                        // 需要置为20  动画也要走20
                        mTextLabel.transform.localScale = new Vector3(20, 20, 1.0f);

                        TweenTimer temp = TweenTimer.BeginWithOnlySec(mTextLabel.gameObject,
                                mUIMsg.mTimeCount, string.Empty, string.Empty, mTextLabel, ArenaPlayerController.GetMainPlayerController());
                        temp.onFinished = OnFinish;
                        return;
                    }

                    TweenTimer.Begin(mTextLabel.gameObject, mUIMsg.mTimeCount,
                            MsgColor.GetNewText(mStr1), MsgColor.GetNewText(mStr2),
                            mTextLabel, mUIMsg.isAdd);
                }

                // Runs for any countdown, with or without a marker. Ids 6 and 7 switch the
                // background music to the alarm clip, and id 11 starts the countdown music with
                // the count, matching the switch in CountDownStart.
                switch (mUIMsg.id)
                {
                    case 6:
                    case 7:
                        ChangBackGroundAudio mBackGroud2 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                        if (mBackGroud2 == null)
                        {
                            mBackGroud2 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                        }
                        mBackGroud2.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/jingbao"));
                        break;
                    case 11:
                        ChangBackGroundAudio mBackGroud3 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                        if (mBackGroud3 == null)
                        {
                            mBackGroud3 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                        }
                        mBackGroud3.Init(mUIMsg.mTimeCount);
                        break;
                }
            }

            // Fixed-time display: a positive mTime with non-empty text shows the colored text for
            // mTime seconds, after which OnFinish recycles the row. Otherwise the label goes
            // straight to AddEmptyLabelList, which blanks its text and returns its row to the
            // group's free list.
            if (mUIMsg.mTime > 0 && (!string.IsNullOrEmpty(mUIMsg.mText)))
            {
                mTextLabel.gameObject.SetActive(true);
                mTextLabel.text = MsgColor.GetNewText(mUIMsg.mText);
                mTextLabel.transform.localScale = new Vector3(
                        mTextSizeFont, mTextSizeFont, 1.0f);

                TweenDelay temp1 = TweenDelay.Begin(mTextLabel.gameObject,
                                mUIMsg.mTime, mTextLabel);
                temp1.onFinished = OnFinish;
            }
            else
            {
                AddEmptyLabelList(mTextLabel.transform.parent.parent.gameObject.name, mTextLabel);
            }
        }

        /// <summary>
        /// The tweened object is the label itself, so its parent is the row and the grandparent is
        /// the Way group whose name picks the pool. The row is hidden, returned to the pool and the
        /// text background is shown again.
        /// </summary>
        private void OnFinish(UITweener Tweener)
        {
            Tweener.transform.parent.gameObject.SetActive(false);

            string mParentName = Tweener.transform.parent.parent.gameObject.name;

            AddEmptyLabelList(mParentName, Tweener.gameObject.GetComponent<UILabel>());
            if (mTextBg != null)
            {
                mTextBg.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Blanks the label and routes its row by the Way group name. Any name other than Way_1,
        /// Way_2 or Way_4 only blanks the text, and the row is not pooled.
        /// </summary>
        private void AddEmptyLabelList(string parentName, UILabel emptyLabel)
        {
            emptyLabel.text = string.Empty;

            if (parentName.Equals("Way_1"))
            {
                RemoveLabel(mHash1, emptyLabel, mList1, mEmptyLabel1);
            }
            else if (parentName.Equals("Way_2"))
            {
                // Report fields 5, 6, 9 and 10 keep a Way_2 label in the Way_1 tables, so such a
                // label leaves those.
                bool inWay1 = mList1.Contains(emptyLabel.transform.parent);
                // The row goes back to mEmptyLabel2 in either case, because it was taken from that
                // pool.
                RemoveLabel(inWay1 ? mHash1 : mHash2, emptyLabel, inWay1 ? mList1 : mList2, mEmptyLabel2);
            }
            else if (parentName.Equals("Way_4"))
            {
                RemoveLabel(mHash4, emptyLabel, mList4, mEmptyLabel4);
            }
        }

        //------以下为战斗公告消息管理

        /*-----------------------------定义---------------------------------------*/

        private List<Transform> mList1 = new List<Transform>(0);
        /// <summary>
        /// Rows in use for each Way group, in display order; UpdateLabelLoc places the row at index
        /// i at y = 55*i.
        /// </summary>
        private List<Transform> mList2 = new List<Transform>(0);
        private List<Transform> mList3 = new List<Transform>(0);
        private List<Transform> mList4 = new List<Transform>(0);

        /// <summary>
        /// Message id to row transform for each group. Only positive ids are stored, so that
        /// DelTabel can find and cancel a notice by its id.
        /// </summary>
        private Hashtable mHash1 = new Hashtable(0);
        private Hashtable mHash2 = new Hashtable(0);
        private Hashtable mHash3 = new Hashtable(0);
        private Hashtable mHash4 = new Hashtable(0);

        /// <summary>
        /// Free rows for each group. GetEmptyLabel takes from the front, and the return paths
        /// append at the back.
        /// </summary>
        private List<Transform> mEmptyLabel1 = new List<Transform>();
        private List<Transform> mEmptyLabel2 = new List<Transform>();
        private List<Transform> mEmptyLabel3 = new List<Transform>();
        private List<Transform> mEmptyLabel4 = new List<Transform>();

        /// <summary>
        /// Messages that reach UpdateUI before isInit is set; Start replays them in the order they
        /// arrived.
        /// </summary>
        private List<MessageObject> MsgObjs = new List<MessageObject>();

        /// <summary>
        /// Capture-progress tweens keyed by capture message id, at most one per id. A cancel
        /// removes the entry, so the next start builds a fresh tween.
        /// </summary>
        private Hashtable mTweenUIs = new Hashtable(2);


        /// <summary>
        /// Digit sprites for the kill count; index 0 is the template, the rest are clones that
        /// StartSucEffect adds on demand.
        /// </summary>
        private List<UISprite> mUISpJISha = new List<UISprite>();
        private Transform mJiShaLocUI;

        /// <summary>
        /// Dispatches by mCmd: 0 is a common message, 1 a timing update, 2 a countdown start, 3 a
        /// cancel and 5 a pause. Other commands and null payloads are dropped once initialised, but
        /// before init every message is queued as it is.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            if (!isInit)
            {
                MsgObjs.Add(Msg);
                return;
            }

            if (Msg.mObj == null)
            {
                return;
            }

            if (Msg.mCmd == 0)
            {
                CommonMsg((TSM_COMMON_MESSAGE)Msg.mObj);
            }
            else if (Msg.mCmd == 1)
            {
                //更新计时信息
                CountTiming((TSM_COMMON_TIMING)Msg.mObj);
            }
            else if (Msg.mCmd == 2)
            {
                //通知客户端开始计时
                CountDownStart((TSM_COMMON_COUNTDOWN)Msg.mObj);
            }
            else if (Msg.mCmd == 3)
            {
                //取消计时弹出信息
                CountDownCancle((TSM_COMMON_CANCEL)Msg.mObj);
            }
            else if (Msg.mCmd == 5)
            {
                //暂停计时弹出信息
                CountDownPause((TSM_COMMON_TIME_PAUSE)Msg.mObj);
            }
        }

        /// <summary>
        /// Fades the object to alpha 0 over 0.5 s, and OnFinishAlpha then hides it.
        /// </summary>
        private void OnFinishDelay(UITweener uiTween)
        {
            TweenAlpha temp1 = TweenAlpha.Begin(uiTween.gameObject, 0.5f, 0);
            temp1.onFinished = OnFinishAlpha;
        }

        /// <summary>
        /// Alpha is set back to 1 before hiding, so the panel is opaque the next time it is shown.
        /// </summary>
        private void OnFinishAlpha(UITweener uiTween)
        {
            ((TweenAlpha)uiTween).alpha = 1.0F;
            uiTween.gameObject.SetActive(false);
        }

        /// <summary>
        /// Left text is what comes before the first "[level" tag and right text what follows the
        /// last tag's "]". The level comes from the tag, skipping "[level" and one more character.
        /// For example "Tom[level 5] x [level 3]Ann" gives left "Tom" with level 5 and right "Ann"
        /// with level 3, dropping " x ". With a single tag, both sides get its level.
        /// </summary>
        private void OnAnalyze(string msg, GameObject gm, string color1, string color2)
        {
            int mStart = msg.IndexOf("[level");
            if (mStart < 0)
            {
                GameUtil.LogError("msg error ! " + msg);
                return;
            }
            int mEnd = msg.IndexOf("]", mStart);
            if (mEnd < 0)
            {
                GameUtil.LogError("msg error ! " + msg);
                return;
            }
            string lv1 = msg.Substring(mStart + 7, mEnd - mStart - 7);

            string txt1 = color1 + msg.Substring(0, mStart);

            int mStart1 = msg.LastIndexOf("[level");
            if (mStart1 < 0)
            {
                GameUtil.LogError("msg error ! " + msg);
                return;
            }
            int mEnd1 = msg.IndexOf("]", mStart1);
            if (mEnd1 < 0)
            {
                GameUtil.LogError("msg error ! " + msg);
                return;
            }
            string lv2 = msg.Substring(mStart1 + 7, mEnd1 - mStart1 - 7);
            string txt2 = color2 + msg.Substring(mEnd1 + 1);

            gm.gameObject.SetActive(true);

            Transform temp = gm.transform.FindChild("_img_left");

            if (temp != null)
            {
                // TankEnums maps each level string to a sprite name; the image and text parts are
                // each filled only when that child exists.
                temp.GetComponent<UISprite>().spriteName = TankEnums.GetTankLevel(lv1);
            }

            temp = gm.transform.FindChild("_img_right");
            if (temp != null)
            {
                temp.GetComponent<UISprite>().spriteName = TankEnums.GetTankLevel(lv2);
            }

            temp = gm.transform.FindChild("_Text_left");
            if (temp != null)
            {
                temp.GetComponent<UILabel>().text = txt1;
            }
            temp = gm.transform.FindChild("_Text_right");
            if (temp != null)
            {
                temp.GetComponent<UILabel>().text = txt2;
            }

            // The banner stays for 2 seconds and then fades out through OnFinishDelay.
            TweenDelay temp1 = TweenDelay.Begin(gm, 2);
            temp1.onFinished = OnFinishDelay;
        }

        /// <summary>
        /// 坦克死亡，战斗结果消息发布,倒计时
        /// </summary>
        /// <param name="Msg">Message.</param>
        private void CommonMsg(TSM_COMMON_MESSAGE Msg)
        {
            // Kill messages go to the kill banner with mirrored colors: friend-kills-enemy puts
            // green on the left and red on the right, enemy-kills-friend the reverse. All other
            // types go to DispatcherByID with time 2 and no add or remove flag.
            int MsgType = System.Convert.ToInt32(Msg.MsgType);
            string mText = Msg.Msg;

            if (MsgType == TankUnity.MsgType.Msg_Friend_Kill_Enemy)
            {
                OnAnalyze(mText, mDestroyGm, "[00ff00]", "[ff0000]");
            }
            else if (MsgType == TankUnity.MsgType.Msg_Enemy_Kill_Friend)
            {
                OnAnalyze(mText, mDestroyGm, "[ff0000]", "[00ff00]");
            }
            else
            {
                DispatcherByID(Msg.MsgType, Msg.Msg, 2, false, false);
            }
        }

        /// <summary>
        /// 更新Timing倒计时信息
        /// </summary>
        /// <param name="timing">Message object信息</param>
        private void CountTiming(TSM_COMMON_TIMING timing)
        {
            if (timing == null)
            {
                GameUtil.LogError("timing  == >  is Null");
                return;
            }
            // Timing updates are dispatched with isAdd true, which reaches TweenTimer.Begin
            // through the countdown notices.
            int TimeCount = Convert.ToInt32(timing.TimeCount);
            string mText = timing.Msg;
            DispatcherByID(timing.ID, mText, TimeCount, true, false);
        }

        /// <summary>
        /// 取消倒计时
        /// </summary>
        /// <param name="cancle">Message object信息</param>
        private void CountDownCancle(TSM_COMMON_CANCEL cancle)
        {
            if (cancle == null)
            {
                GameUtil.LogError("cancle   == >  is Null");
                return;
            }
            // For the two capture ids, the background music first goes back to the "login" clip
            // when IsFinalTime() is true and to "fight" otherwise. Then the stored progress tween
            // is hidden and cleared, the camp bar is hidden and the entry is dropped. Other ids
            // are cancelled through DispatcherByID.
            int mID = Convert.ToInt32(cancle.ID);

            if (mID == MsgType.Msg_Enemy_Capture_Endline || mID == MsgType.Msg_Friend_Capture_Endline)
            {
                ChangBackGroundAudio mBackGroud1 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                if (mBackGroud1 == null)
                {
                    mBackGroud1 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                }
                if (mBackGroud1.IsFinalTime())
                {
                    mBackGroud1.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/login"));
                }
                else
                {
                    mBackGroud1.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/fight"));
                }
            }

            if (mID == MsgType.Msg_Friend_Capture_Endline || mID == MsgType.Msg_Enemy_Capture_Endline)
            {
                if (!mTweenUIs.ContainsKey(mID))
                {
                    return;
                }
                TweenScroll tween = (TweenScroll)mTweenUIs[mID];
                tween.gameObject.SetActive(false);
                mCampUI.SetActive(false);
                tween.Clear();
                mTweenUIs.Remove(mID);

                return;
            }
            DispatcherByID(cancle.ID, null, -1, false, true);
        }

        /// <summary>
        /// 开始倒计时
        /// </summary>
        /// <param name="countDown">Message object信息</param>
        private void CountDownStart(TSM_COMMON_COUNTDOWN countDown)
        {
            // Reads the text, id, remaining count and total of the countdown.
            string mText = countDown.Msg;
            int mID = Convert.ToInt32(countDown.ID);
            int TimeCount = Convert.ToInt32(countDown.TimeCount);
            int TimeTotal = Convert.ToInt32(countDown.TimeTotal);
            TweenScroll mTween = null;

            // Ids 6 and 7 switch to the alarm music, and id 11 starts the countdown music with
            // TimeCount, before the capture check below.
            switch (mID)
            {
                case 6:
                case 7:
                    ChangBackGroundAudio mBackGroud2 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                    if (mBackGroud2 == null)
                    {
                        mBackGroud2 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                    }
                    mBackGroud2.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/jingbao"));
                    break;
                case 11:
                    ChangBackGroundAudio mBackGroud3 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                    if (mBackGroud3 == null)
                    {
                        mBackGroud3 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                    }
                    //倒计时播放背景音乐
                    mBackGroud3.Init(TimeCount);
                    break;
            }
            // A friendly capture shows the bar with the green sprites and the friendly label, an
            // enemy capture (next branch) with the red ones. Ids other than the two capture ids go
            // to DispatcherByID as an ordinary countdown.
            if (mID == MsgType.Msg_Friend_Capture_Endline)
            {
                mCampUI.SetActive(true);
                mCampNameLabel.text = Str.L("我方占领");
                mCampSliderBg.spriteName = "1_green_bg";
                mCampSliderFore.spriteName = "1_green";
                if (!mTweenUIs.ContainsKey(mID))
                {
                    mCampUI.SetActive(true);

                    // The first capture start creates the progress tween with the elapsed time
                    // (TimeTotal - TimeCount) and shows it (a cancel hid it). A later start for the
                    // same ID resumes the stored tween instead of creating another.
                    mTween = TweenScroll.Begin(mCampTimeUI, null, TimeTotal, TimeTotal - TimeCount, mSliderUI);
                    mTweenUIs.Add(mID, mTween);
                    mTween.gameObject.SetActive(true);
                }
                else
                {
                    // GoOn carries the stored tween on from TimeCount toward TimeTotal, for
                    // example after a pause stopped it.
                    mTween = (TweenScroll)mTweenUIs[mID];
                    mTween.GoOn(TimeCount, TimeTotal);
                    mTween.gameObject.SetActive(true);
                }

            }
            else if (mID == MsgType.Msg_Enemy_Capture_Endline)
            {
                // Same flow as the friendly branch, with the red sprites and the enemy label.
                mCampUI.SetActive(true);
                mCampNameLabel.text = Str.L("敌方占领");
                mCampSliderBg.spriteName = "1_red_bg";
                mCampSliderFore.spriteName = "1_red";
                if (!mTweenUIs.ContainsKey(mID))
                {
                    mCampUI.SetActive(true);

                    mTween = TweenScroll.Begin(mCampTimeUI, null, TimeTotal, TimeTotal - TimeCount, mSliderUI);
                    mTweenUIs.Add(mID, mTween);
                    mTween.gameObject.SetActive(true);
                }
                else
                {
                    mTween = (TweenScroll)mTweenUIs[mID];
                    mTween.GoOn(TimeCount, TimeTotal);
                    mTween.gameObject.SetActive(true);
                }
            }
            else
            {
                DispatcherByID(countDown.ID, mText, TimeCount, false, false);
            }
        }

        /// <summary>
        /// 暂停倒计时
        /// </summary>
        /// <param name="msg">Message object信息</param>
        private void CountDownPause(TSM_COMMON_TIME_PAUSE msg)
        {
            // Capture ids switch the music back as a cancel does. If no progress tween is stored
            // under the id, the error is logged and the method returns. Otherwise the bar is shown
            // in gray and its tween is stopped, so a later CountDownStart for the same id resumes
            // it.
            if (msg == null)
            {
                GameUtil.LogError("TSM_COMMON_TIME_PAUSE == null");
                return;
            }
            int mID = Convert.ToInt32(msg.ID);

            if (mID == MsgType.Msg_Enemy_Capture_Endline || mID == MsgType.Msg_Friend_Capture_Endline)
            {
                ChangBackGroundAudio mBackGroud1 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                if (mBackGroud1 == null)
                {
                    mBackGroud1 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                }
                if (mBackGroud1.IsFinalTime())
                {
                    mBackGroud1.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/login"));
                }
                else
                {
                    mBackGroud1.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/fight"));
                }
            }
            if (!mTweenUIs.ContainsKey(mID))
            {
                GameUtil.LogError("TSM_COMMON_TIME_PAUSE can not find  ID = " + mID);
                return;
            }

            mCampUI.SetActive(true);
            mCampSliderBg.spriteName = "gray_bg";
            mCampSliderFore.spriteName = "gray";
            TweenScroll tween = (TweenScroll)mTweenUIs[mID];
            tween.Stop();
        }

        /// <summary>
        /// With an empty pool, clones the template row under the same parent at the origin, with
        /// its scale rounded up from the template's y scale (1.2 gives 2), and shows the text
        /// background. Clones are never destroyed and join the pool when they are returned, so each
        /// pool grows to the largest number of notices shown at once. Otherwise it activates and
        /// takes the first free row.
        /// </summary>
        private UILabel GetEmptyLabel(Transform mModel, List<Transform> mEmptyModels)
        {
            int count = mEmptyModels.Count;

            if (count < 1)
            {
                mTextBg.gameObject.SetActive(true);
                GameObject mTextObj = GameObject.Instantiate(mModel.gameObject) as GameObject;
                mTextObj.transform.parent = mModel.parent;
                mTextObj.transform.localPosition = Vector3.zero;
                int t = Mathf.CeilToInt(mModel.localScale.y);
                mTextObj.transform.localScale = new Vector3(t, t, 1.0f);
                mTextObj.SetActive(true);
                return mTextObj.GetComponentInChildren<UILabel>();
            }
            else
            {
                mEmptyModels[0].gameObject.SetActive(true);
                UILabel temp = mEmptyModels[0].GetComponentInChildren<UILabel>();
                mEmptyModels.RemoveAt(0);

                return temp;
            }
        }

        /// <summary>
        /// Report messages that reach OnArenaReportMsg before isInit is set; Start replays them.
        /// </summary>
        private List<MessageObject> ReportMsg1 = new List<MessageObject>();

        /// <summary>
        /// Cleared after the first camp update that contains the local player, so
        /// FirstInitReportMsg and the map-view switch run only once.
        /// </summary>
        private bool IsFirstRepot = true;

        /// <summary>
        /// Only a positive id that is not hashed yet goes into the hash, so for duplicates the
        /// first row stays reachable by id. The row is always appended to the list and restacked.
        /// </summary>
        private void AddTabel(int mId, UILabel label, Hashtable mHash, List<Transform> mList)
        {
            if (mId > 0 && !mHash.ContainsKey(mId))
            {
                mHash.Add(mId, label.transform.parent);
            }
            mList.Add(label.transform.parent);

            UpdateLabelLoc(mList);
        }

        /// <summary>
        /// Unknown ids are ignored. Capture ids switch the music back. The row is hidden, dropped
        /// from the hash and the list, appended to the free list, and the remaining rows are
        /// restacked.
        /// </summary>
        private void DelTabel(int mId, Hashtable mHash, List<Transform> mList, List<Transform> mEmptyList)
        {
            if (!mHash.ContainsKey(mId))
            {
                return;
            }

            if (mId == MsgType.Msg_Enemy_Capture_Endline || mId == MsgType.Msg_Friend_Capture_Endline)
            {
                ChangBackGroundAudio mBackGroud1 = this.gameObject.GetComponent<ChangBackGroundAudio>();
                if (mBackGroud1 == null)
                {
                    mBackGroud1 = this.gameObject.AddComponent<ChangBackGroundAudio>();
                }
                if (mBackGroud1.IsFinalTime())
                {
                    mBackGroud1.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/login"));
                }
                else
                {
                    mBackGroud1.ChangeBg(ResourceManager.LoadResource<AudioClip>("Audio/fight"));
                }
            }
            Transform mT = (Transform)mHash[mId];
            // 取消的提示的计时（倒计时、显示时长）停下，不再作用到复用这个标签的下一条提示上
            foreach (UITweener mTween in mT.GetComponentsInChildren<UITweener>())
            {
                mTween.enabled = false;
            }
            mT.gameObject.SetActive(false);
            mHash.Remove(mId);
            mList.Remove(mT);
            mEmptyList.Add(mT);
            UpdateLabelLoc(mList);
        }

        /// <summary>
        /// For example, three rows are placed at y = 0, 55 and 110. Every row in the list is also
        /// activated, so restacking makes all of them visible.
        /// </summary>
        private void UpdateLabelLoc(List<Transform> mList)
        {
            for (int j = mList.Count, i = 0; i < j; i++)
            {
                mList[i].localPosition = new Vector3(0, 55 * i, 0);
                mList[i].gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Removes the first hash entry whose value is this label's row. The break is needed
        /// because removing from a Hashtable while enumerating makes the next MoveNext throw. The
        /// row then leaves the list (nothing happens if it is not there), goes into the free list,
        /// and the list is restacked.
        /// </summary>
        private void RemoveLabel(Hashtable mHash, UILabel mItem, List<Transform> mList, List<Transform> mEmptyList)
        {
            IEnumerator em = mHash.GetEnumerator();
            while (em.MoveNext())
            {
                DictionaryEntry mDe = (DictionaryEntry)em.Current;
                if (mDe.Value == (object)mItem.transform.parent)
                {
                    mHash.Remove(mDe.Key);
                    break;
                }
            }
            mList.Remove(mItem.transform.parent);
            mEmptyList.Add(mItem.transform.parent);
            UpdateLabelLoc(mList);
        }

        /// <summary>
        /// Finishes the deferred mode-sprite sync once a main player exists.
        /// </summary>
        void Update()
        {
            if (isUpdate)
            {
                ArenaPlayerController mainPlayer = ArenaPlayerController.GetMainPlayerController();
                if (mainPlayer != null)
                {
                    mModelSprite.spriteName = mainPlayer.FreeMoveMode ? "_model_paota" : "_model_body";
                    isUpdate = false;
                    if (mSearchEnimyAuto)
                    {
                        mSearchEnimyAuto.SetActive(!mainPlayer.FreeMoveMode);
                    }
                }
            }

            // Unlocks touch once initialised and no longer waiting for the fight; this runs once,
            // since canTouch then stays true.
            if (isInit && !canTouch && !MapSprite.mFightWaiting)
            {
                canTouch = true;
                UpdateTouch(canTouch);
            }
        }

        /// <summary>
        /// False until a fight-start message arrives or Update sees that the fight wait has ended;
        /// it gates the mode button's collider.
        /// </summary>
        private bool canTouch = false;

        // 公告调用的函数	
        private void DispatcherByID(uint id, string msg, int time, bool isAdd, bool isRemove)
        {
            // With isRemove set, the matching notice is cancelled instead of shown. Aim-task and
            // kill notices use the Way_1 row with MsgType.Default_Time.
            int ID = System.Convert.ToInt32(id);

            UILabel mTextLabel = null;

            if (ID == MsgType.Msg_Task_Aim || ID == MsgType.Msg_Friend_Kill_Enemy ||
                    ID == MsgType.Msg_Enemy_Kill_Friend)
            {
                if (isRemove)
                {
                    DelTabel(ID, mHash1, mList1, mEmptyLabel1);
                }
                else
                {
                    mTextLabel = GetEmptyLabel(MShowUIs[Location_1], mEmptyLabel1);
                    OnShow(new UIInfoMsg(ID, msg, MsgType.Default_Time), mTextLabel);
                    AddTabel(ID, mTextLabel, mHash1, mList1);
                }
            }

            else if (ID == MsgType.Msg_Friend_Capture_Endline && ID == MsgType.Msg_Enemy_Capture_Endline)
            {
                if (isRemove)
                {
                    mCampUI.gameObject.SetActive(false);
                }
                else
                {
                    mCampUI.gameObject.SetActive(true);
                }
            }
            else if (ID == MsgType.Msg_Wait_Time || ID == MsgType.Msg_Fight_Start)
            {
                // The wait-time and fight-start notices use the Way_2 row. Cancelling hides the
                // loading panel for wait-time and stops the main player's countdown audio. In
                // kill-and-watch mode without a main player, it stops the watched player's
                // countdown audio and sets isCountDownOver.
                if (isRemove)
                {
                    if (ID == MsgType.Msg_Wait_Time)
                    {
                        // 加载页   需要判断 加载完毕 才消失
                        if (mWaitTimeSps != null)
                        {
                            mWaitTimeSps.SetActive(false);
                        }
                    }
                    if (ArenaPlayerController.GetMainPlayerController() != null)
                    {
                        AudioSource audio = ArenaPlayerController.GetMainPlayerController().GetCountDownAudio();
                        if (audio != null)
                        {
                            audio.Stop();
                        }
                    }
                    else if (TankDeadShow.IsKillAndWatchWarModel())
                    {
                        RemotePlayerControllerEx remotePlayer = RemotePlayerControllerEx.GetMainPlayerControllerEx();
                        if (remotePlayer != null)
                        {
                            AudioSource audio = remotePlayer.GetCountDownAudio();
                            if (audio != null)
                            {
                                audio.Stop();
                                RemotePlayerControllerEx.isCountDownOver = true;
                            }
                        }
                    }
                    DelTabel(ID, mHash2, mList2, mEmptyLabel2);
                }
                else
                {
                    mTextLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);

                    // Fight start is shown for its given time and unlocks touch. Wait-time is
                    // passed as a countdown with mTime -1, so only the timer drives it.
                    if (ID == MsgType.Msg_Fight_Start)
                    {
                        OnShow(new UIInfoMsg(ID, msg, time), mTextLabel);
                        canTouch = true;
                        UpdateTouch(canTouch);
                    }
                    else
                    {
                        if (mTextLabel != null)
                        {
                            OnShow(new UIInfoMsg(ID, msg, -1, time, isAdd), mTextLabel);
                        }
                    }

                    AddTabel(ID, mTextLabel, mHash2, mList2);
                }
            }
            else if (ID == MsgType.Msg_Me_Die_Tip || ID == MsgType.Msg_Revive_Tip ||
                    ID == MsgType.Msg_Take_Bubble || ID == MsgType.Msg_Center)
            { }
            else if (ID == MsgType.Msg_Normal_Tip)
            {
                // 一般提示
                PlayerController.ShowErrorPanel(msg, true);
            }
            else if (ID == MsgType.Msg_Back_Login)
            {
                DepotMessage.ShowErrorMessageAndGoBackToLoginScene(msg, false);
            }
            else if (ID == MsgType.Msg_Back_Last_UI)
            { }
            else if (ID == MsgType.Msg_Back_Depot_Scene)
            { }
            else if (ID == MsgType.Msg_Teach_Tip)
            {
                // 欢迎来到
                OnShow(new UIInfoMsg(ID, "{24}" + mMapModelName + "\n(TIME)", -1, time, isAdd),
                        mReportTime.GetComponent<UILabel>());
            }
            else if (ID == MsgType.Msg_Chat)
            {
                //聊天
            }
            else if (ID == MsgType.MSG_TYPE_ARENA_12 || ID == MsgType.MSG_TYPE_200)
            {
                // Notice ids 12 and 200 go into the notice panel's queue, and nothing happens if
                // that panel was not found.
                if (mUINotice)
                {
                    mUINotice.AddNotice(msg);
                }
            }
            else if (ID == MsgType.MSG_TYPE_ARENA_13)
            {
                if (mMutationTextUI)
                {
                    mMutationTextUI.gameObject.SetActive(true);
                    // Id 13 shows the mutation text panel with the given time.
                    mMutationTextUI.Show(time);
                }
            }
            else if (ID == MsgType.MSG_TYPE_ARENA_14)
            {
                if (mMutationMsgUI)
                {
                    // Ids 14 to 17 differ only in text color, icon sprite and background sprite;
                    // each panel fades out after 3 seconds through OnFinishDelay.
                    mMutationMsgUI.gameObject.SetActive(true);
                    mMutationMsgUI.Show("[ffffff]", msg, "Mutation_2", "Mutation_bg_2");
                    TweenDelay temp = TweenDelay.Begin(mMutationMsgUI.gameObject, 3);
                    temp.onFinished = OnFinishDelay;
                }
            }
            else if (ID == MsgType.MSG_TYPE_ARENA_15)
            {
                if (mMutationMsgUI)
                {
                    mMutationMsgUI.gameObject.SetActive(true);
                    mMutationMsgUI.Show("[ffffff]", msg, "Mutation_3", "Mutation_bg_3");
                    TweenDelay temp = TweenDelay.Begin(mMutationMsgUI.gameObject, 3);
                    temp.onFinished = OnFinishDelay;
                }
            }
            else if (ID == MsgType.MSG_TYPE_ARENA_16)
            {
                if (mMutationMsgUI)
                {
                    mMutationMsgUI.gameObject.SetActive(true);
                    mMutationMsgUI.Show("[93ff44]", msg, "Mutation_1", "Mutation_bg_1");
                    TweenDelay temp = TweenDelay.Begin(mMutationMsgUI.gameObject, 3);
                    temp.onFinished = OnFinishDelay;
                }
            }
            else if (ID == MsgType.MSG_TYPE_ARENA_17)
            {
                if (mMutationMsgUI)
                {
                    mMutationMsgUI.gameObject.SetActive(true);
                    mMutationMsgUI.Show("[7de2ff]", msg, "Mutation_item", "Mutation_bg_3");
                    TweenDelay temp = TweenDelay.Begin(mMutationMsgUI.gameObject, 3);
                    temp.onFinished = OnFinishDelay;
                }
            }
            else if (ID == MsgType.MSG_TYPE_UNLAWFULNESS)
            {
                // 变异者 离开 战场边线 或 禁飞区
                PlayerController.ShowUnLawfulPanel(msg);
            }
        }

        // 战报 

        /// <summary>
        /// 玩家Id(防止收到非本玩家的战报信息)
        /// </summary>
        private string mPlayerID = null;

        /// <summary>
        /// The player id is stored on every call, even while queuing. Commands are 0 init, 1 camp
        /// update, 2 player update, 3 killer and 4 camp assignment; other values are ignored.
        /// </summary>
        public void OnArenaReportMsg(MessageObject Msg, string PlayerID)
        {
            mPlayerID = PlayerID;
            if (!isInit)
            {
                ReportMsg1.Add(Msg);
                return;
            }

            if (Msg.mCmd == 0)
            {
                OnReportInit(Msg);
            }
            else if (Msg.mCmd == 2)
            {
                // 玩家信息更新
                OnReportPlayerUpdate(Msg);
            }
            else if (Msg.mCmd == 1)
            {
                // 阵营信息更新
                OnReportCampUpdate(Msg);
            }
            else if (Msg.mCmd == 3)
            {
                // 击杀者所在的坦克
                if (Msg.mObj == null)
                {
                    return;
                }
                // Tells the death UI who killed the local player and marks the killer's tank on
                // the map by its scene index.
                TSM_REPORT_KILLER mReportKiller = (TSM_REPORT_KILLER)Msg.mObj;
                PlayerController.GetMDeadUI().KillerId = mReportKiller.SummonerID;
                MapController.sMapController.SetKillerTank((int)mReportKiller.SceneIndex);
            }
            else if (Msg.mCmd == 4)
            {
                // 更新玩家阵营 及 变异者（用于 初始化，打野，变身）
                if (Msg.mObj == null)
                {
                    return;
                }
                TSM_REPORT_UPDATE_PLAYER_CAMP mPlayerCamp = (TSM_REPORT_UPDATE_PLAYER_CAMP)Msg.mObj;
                UpdateReportPlayerCamp(mPlayerCamp);
            }
        }

        /// <summary>
        /// 更新阵营，初始化 及其他 所有的赋值
        /// </summary>
        /// <param name="data"></param>
        private void UpdateReportPlayerCamp(TSM_REPORT_UPDATE_PLAYER_CAMP data)
        {
            // Only the first entry whose summoner id matches the local player is handled in step
            // 1, because of the break.
            List<TPlayerCampInfoUnit> mPlayerCamp = data.info;
            int count = mPlayerCamp.Count;
            TPlayerCampInfoUnit mInfo = null;
            bool isFirst = false;
            bool isChangeJiangShi = false;
            int i;

            int index = 0;
            for (i = 0; i < count; i++)
            {
                // ============== step 1
                //     初始化  进人从页面时，各种消息显示  1.是否购买攻击力增幅 -> 战场左上角 各种提示
                //						2.是否购买随机复活 -> 坦克左下角 复活提示
                if (!string.IsNullOrEmpty(mPlayerID) && mPlayerID.Equals(mPlayerCamp[i].SummonerID))
                {
                    // Sets the local camp first, since the steps after this compare every player
                    // against it.
                    ArenaPlayerManager.SetPlayerCamp((int)mPlayerCamp[i].camp);
                    ArenaPlayerManager.RemotePlayer tempPlayer = ArenaManager.sPlayerManager.GetRemotePlayer((int)mPlayerCamp[i].IndexID);
                    tempPlayer.mController.mIsMutation = mPlayerCamp[i].Mutation == 1 ? true : false;

                    int mapModel = ArenaPlayerManager.sMapMode;
                    // A mutant sees the red-side name on its own score label and the blue-side
                    // name on the other.
                    mBlueTextPre = tempPlayer.mController.mIsMutation ? TankEnums.TankWarTopRedName(mapModel) : TankEnums.TankWarTopBlueName(mapModel);
                    mRedTextPre = tempPlayer.mController.mIsMutation ? TankEnums.TankWarTopBlueName(mapModel) : TankEnums.TankWarTopRedName(mapModel);

                    if (IsFirstRepot)
                    {
                        FirstInitReportMsg((int)mPlayerCamp[i].IsBuyedCommodity, tempPlayer.mController.mIsMutation);
                        IsFirstRepot = false;
                        isFirst = true;
                        index = (int)mPlayerCamp[i].IndexID;
                        // More than five entries counts as a combined battle; for example, a
                        // six-entry list triggers ChangeToAllTeam and a five-entry list does not.
                        if (mPlayerCamp.Count > 5)
                        {
                            // 合战
                            MapController.sMapController.ChangeToAllTeam(tempPlayer.mController.mIsMutation);
                        }
                        if (tempPlayer.mController.mIsMutation)
                        {
                            isChangeJiangShi = true;
                            MapController.sMapController.ChangeToJiangShi((int)mPlayerCamp[i].IndexID);
                        }
                        else
                        {
                            MapController.sMapController.ChangeToSelf((int)mPlayerCamp[i].IndexID);
                        }
                    }

                    if (tempPlayer.mController.mIsMutation && WarRightUI.mWarRightUI)
                    {
                        WarRightUI.mWarRightUI.ForbiddenClick();
                    }

                    if (tempPlayer.mController.bReloadDie && ArenaChangeUI.mChangeUI)
                    {
                        ArenaChangeUI.mChangeUI.Hidden();
                    }
                    break;
                }
            }

            // ============== step 2
            //    更新 坦克数值 及 变异者
            int mPlayerCamp1 = ArenaPlayerManager.GetPlayerCamp();
            // Reads the camp that step 1 may just have changed. IsEnemy is recomputed from the
            // camp, so it follows the current camp even when the record sits in the table picked
            // at init. On the first report the local player's own index is skipped here, since
            // step 1 already switched its view.
            for (i = 0; i < count; i++)
            {
                mInfo = mPlayerCamp[i];
                ReportMsg mReport = null;
                if (mRedMembers.ContainsKey(mInfo.SummonerID))
                {
                    mReport = (ReportMsg)mRedMembers[mInfo.SummonerID];
                }
                else if (mBlueMembers.ContainsKey(mInfo.SummonerID))
                {
                    mReport = (ReportMsg)mBlueMembers[mInfo.SummonerID];
                }
                if (mReport != null)
                {
                    mReport.IsEnemy = !(mPlayerCamp1 == mInfo.camp);
                    mReport.Index = (int)mInfo.IndexID;
                    mReport.Camp = (int)mInfo.camp;

                    ArenaPlayerManager.RemotePlayer mRemote = ArenaManager.sPlayerManager.GetRemotePlayer((int)mInfo.IndexID);
                    if (mRemote != null)
                    {
                        mRemote.mController.mCamp = mReport.Camp;
                        mRemote.mController.mIsMutation = mInfo.Mutation == 1 ? true : false;
                        if (isFirst)
                        {
                            if (index != (int)mInfo.IndexID)
                            {
                                MapController.sMapController.ChangeSpriteAndCamp((int)mInfo.IndexID, isChangeJiangShi, mRemote.mController.mIsMutation);
                                mRemote.mController.UpdateUIHeadByCamp(!mReport.IsEnemy);
                            }
                        }
                        else
                        {
                            mRemote.mController.UpdateUIHeadByCamp(!mReport.IsEnemy);
                        }
                    }
                }
                else
                {
                    // A player without a report record is only logged and left unchanged.
                    Debug.LogError("找不到 战报信息：" + mInfo.SummonerID + ", " + mInfo.camp + "," + mInfo.Mutation);
                }
            }

            // ============== step 3
            //    更新 头像显示 和 战报详情显示（ 我方——头像显示蓝色，数据显示绿色 / 地方——头像显示红色，数据显示红色） 
            UpdateHeadOrHeroUIMsg();

            // ============== step 4
            //    更新坦克状态信息
            OnShowTankRanks();
        }


        /// <summary>
        /// 初始化 进人从页面时，各种消息显示  1.是否购买攻击力增幅 -> 战场左上角 各种提示
        ///									2.是否购买随机复活 -> 坦克左下角 复活提示
        /// </summary>
        /// <param name="buyMsg">0:表示未购买</param>
        private void FirstInitReportMsg(int buyMsg, bool isMutation)
        {
            // 0 means not bought: the change UI opens with true for a normal player and false for
            // a mutant. 1 and 2 hide it, and any other value does nothing.
            if (buyMsg == 0)
            {
                if (isMutation)
                {
                    if (ArenaChangeUI.mChangeUI)
                    {
                        ArenaChangeUI.mChangeUI.Show(false);
                    }
                }
                else
                {
                    if (ArenaChangeUI.mChangeUI)
                    {
                        ArenaChangeUI.mChangeUI.Show(true);
                    }
                }
            }
            else if (buyMsg == 1)
            {
                if (ArenaChangeUI.mChangeUI)
                {
                    ArenaChangeUI.mChangeUI.Hidden();
                }
            }
            else if (buyMsg == 2)
            {
                if (ArenaChangeUI.mChangeUI)
                {
                    ArenaChangeUI.mChangeUI.Hidden();
                }
            }
        }

        /// <summary>
        /// 更新坦克数值 及 变异者(更新头像)
        /// </summary>
        private void UpdateHeadOrHeroUIMsg()
        {
            // Recomputes IsEnemy for every record from the current camp and recolors each head;
            // only records in the blue table also refresh their map sprite.
            var mPlayerCampVar = ArenaPlayerManager.GetPlayerCamp();
            foreach (ReportMsg tempMsg in mRedMembers.Values)
            {
                ArenaPlayerManager.RemotePlayer mRemote = ArenaManager.sPlayerManager.GetRemotePlayer(tempMsg.Index);

                if (mRemote != null)
                {
                    tempMsg.IsEnemy = !(mPlayerCampVar == tempMsg.Camp);
                    mRemote.mController.UpdateUIHeadByCamp(!tempMsg.IsEnemy);
                }
            }

            foreach (ReportMsg tempMsg in mBlueMembers.Values)
            {
                ArenaPlayerManager.RemotePlayer mRemote = ArenaManager.sPlayerManager.GetRemotePlayer(tempMsg.Index);

                if (mRemote != null)
                {
                    tempMsg.IsEnemy = !(mPlayerCampVar == tempMsg.Camp);
                    mRemote.mController.UpdateUIHeadByCamp(!tempMsg.IsEnemy);
                    if (mRemote.mController.mMapSprite)
                    {
                        mRemote.mController.mMapSprite.UpdateMapSpriteCampSelf();
                    }
                }
            }
        }

        /// <summary>
        /// 更新阵营信息
        /// </summary>
        /// <param name="Msg"></param>
        public void OnReportCampUpdate(MessageObject Msg)
        {
            // Field 3 sets kills when not in kill-and-watch mode, and field 38 replaces the score
            // text directly when in that mode. Other fields go to MFieldShow without a player, so
            // only effects that need no player record run. For example, red scores 4 and 6 stored
            // under two camp ids show as "prefix:10".
            TSM_REPORT_CAMP_UPDATE mCampU = (TSM_REPORT_CAMP_UPDATE)Msg.mObj;

            try
            {
                int CampID = System.Convert.ToInt32(mCampU.CampID);
                List<TReportField> Fieleds = mCampU.Fields;
                // With no local player index, the update is dropped; any exception in the loop is
                // logged and the remaining fields are skipped.
                if (ArenaPlayerManager.GetPlayerIndex() == -1)
                {
                    GameUtil.LogError("GetMainPlayer().mController  == null");
                    return;
                }
                int camp = ArenaPlayerManager.GetPlayerCamp();
                bool isBlue = camp == CampID ? true : false;
                bool isMe = TankDeadShow.IsKillAndWatchWarModel();
                for (int i = 0; i < Fieleds.Count; i++)
                {
                    int ID = System.Convert.ToInt32(Fieleds[i].ID);
                    if (ID == 3)
                    {
                        if (isMe)
                        {
                            continue;
                        }
                        if (isBlue)
                        {
                            UpdateBlueScore(mCampU.CampID, Fieleds[i].Value);
                            mBlueText = mBlueTextPre + ":" + GetBlueScores();
                        }
                        else
                        {
                            UpdateRedScore(mCampU.CampID, Fieleds[i].Value);
                            mRedText = mRedTextPre + ":" + GetRedScores();
                        }
                        mReportTextUI1.text = mBlueText;
                        mReportTextUI2.text = mRedText;
                    }

                    else if (ID == 38)
                    {
                        if (!isMe)
                        {
                            continue;
                        }
                        if (isBlue)
                        {
                            mBlueText = mBlueTextPre + ":" + Fieleds[i].Value;
                        }
                        else
                        {
                            mRedText = mRedTextPre + ":" + Fieleds[i].Value;
                        }
                        mReportTextUI1.text = mBlueText;
                        mReportTextUI2.text = mRedText;
                    }
                    else
                    {
                        MFieldShow(Fieleds[i], null);
                    }
                }
            }
            catch (System.Exception)
            {
                GameUtil.LogError("OnReportCampUpdate =" + mCampU);
            }
        }

        /// <summary>
        /// 更新玩家信息
        /// </summary>
        /// <param name="Msg">消息信息</param>
        public void OnReportPlayerUpdate(MessageObject Msg)
        {
            // Finds the player's record in either table; an unknown id is logged and the update is
            // dropped. Each field then goes to MFieldShow with that record.
            if (Msg.mObj == null)
            {
                GameUtil.LogError("Null Error Msg.MObj == " + Msg.mObj);
                return;
            }
            TSM_REPORT_PLAYER_UPDATE mPlayerU = (TSM_REPORT_PLAYER_UPDATE)Msg.mObj;

            List<TReportField> Fieleds = mPlayerU.Fields;

            ReportMsg mTempMsg = null;
            if (mRedMembers.ContainsKey(mPlayerU.SummonerID))
            {
                mTempMsg = (ReportMsg)mRedMembers[mPlayerU.SummonerID];
            }
            else if (mBlueMembers.ContainsKey(mPlayerU.SummonerID))
            {
                mTempMsg = (ReportMsg)mBlueMembers[mPlayerU.SummonerID];
            }
            else
            {
                GameUtil.LogError("In Arena can not find id = " + mPlayerU.SummonerID);
                return;
            }
            for (int i = 0; i < Fieleds.Count; i++)
            {
                MFieldShow(Fieleds[i], mTempMsg);
            }
        }

        /// <summary>
        /// Resets both score labels to 0 unless in biochemistry mode. It then registers each camp
        /// in its side's score table with 0 when new, applies the camp reports, then the player
        /// reports (which create the records), and ranks the players.
        /// </summary>
        public void OnReportInit(MessageObject Msg)
        {
            TSM_REPORT_INIT mInit = (TSM_REPORT_INIT)Msg.mObj;
            if (mInit == null)
            {
                return;
            }
            List<TCampReport> mCampR = mInit.CampReport;
            List<TPlayerReport> mPlayerR = mInit.PlayerReport;
            if (!TankDeadShow.IsBiochemistryWarModel())
            {
                mBlueText = mBlueTextPre + ":" + 0;
                mRedText = mRedTextPre + ":" + 0;
                mReportTextUI1.text = mBlueText;
                mReportTextUI2.text = mRedText;
            }

            int i;

            for (i = 0; i < mCampR.Count; i++)
            {
                int mCamp = ArenaPlayerManager.GetPlayerCamp();
                bool isBlue = (mCampR[i].CampID == mCamp) ? true : false;
                if (isBlue)
                {
                    if (!mBlueScores.ContainsKey(mCampR[i].CampID))
                    {
                        mBlueScores.Add(mCampR[i].CampID, 0);
                    }
                }
                else
                {
                    if (!mRedScores.ContainsKey(mCampR[i].CampID))
                    {
                        mRedScores.Add(mCampR[i].CampID, 0);
                    }
                }

                OnShowReportMsg(mCampR[i]);
            }

            for (i = 0; i < mPlayerR.Count; i++)
            {
                OnShowPlayerReportMsg(mPlayerR[i]);
            }
            OnShowTankRanks();

            // 观战 如果主角死亡则显示观战按钮

            PlayerController mPlayer = (PlayerController)ArenaManager.sPlayerManager.GetRemotePlayer(ArenaManager.sPlayerIndex).mController;
            // When the local player reloaded dead in kill-and-watch mode, the watch list is
            // cleared and the watch UI opened. For the armor and flamethrower fire types, the fire
            // effect is hidden, and the flamethrower is also stopped.
            if (mPlayer && mPlayer.bReloadDie && TankDeadShow.IsKillAndWatchWarModel())
            {
                if (ArenaManager.sPlayerManager != null)
                {
                    ArenaManager.sPlayerManager.ClearWatchWarList();
                }
                if (WatchWarUI.mWatchWarUI != null)
                {
                    WatchWarUI.mWatchWarUI.Show();
                }
                ArenaPlayerController mArenaPlayer = mPlayer as ArenaPlayerController;
                if (mArenaPlayer.mFireType == FireType.FireType_1_Danjia || mArenaPlayer.mFireType == FireType.FireType_2_Penhuo)
                {
                    mArenaPlayer.SetHiddenFire();
                    if (mArenaPlayer.mFireType == FireType.FireType_2_Penhuo)
                    {
                        mArenaPlayer.StopFire(true);
                    }
                }
            }
        }

        public void OnShowReportMsg(TCampReport Msg)
        {
            int CampID = System.Convert.ToInt32(Msg.CampID);
            List<TReportField> Fields = Msg.Fields;
            TReportField field = null;
            int camp = ArenaPlayerManager.GetPlayerCamp();
            bool isBlue = (CampID == camp) ? true : false;
            bool isMe = ArenaPlayerManager.sMapMode == 3 ? true : false;

            for (int i = 0; i < Fields.Count; i++)
            {
                field = Fields[i];
                int ID = System.Convert.ToInt32(field.ID);

                if (ID == 3)
                {
                    if (isMe)
                    {
                        continue;
                    }
                    if (isBlue)
                    {
                        UpdateBlueScore(Msg.CampID, field.Value);
                        mBlueText = mBlueTextPre + ":" + GetBlueScores();
                    }
                    else
                    {
                        UpdateRedScore(Msg.CampID, field.Value);
                        mRedText = mRedTextPre + ":" + GetRedScores();
                    }

                    mReportTextUI1.text = mBlueText;
                    mReportTextUI2.text = mRedText;
                }
                else if (ID == 38)
                {
                    if (!isMe)
                    {
                        continue;
                    }
                    if (isBlue)
                    {
                        mBlueText = mBlueTextPre + ":" + Fields[i].Value;
                    }
                    else
                    {
                        mRedText = mRedTextPre + ":" + Fields[i].Value;
                    }
                    mReportTextUI1.text = mBlueText;
                    mReportTextUI2.text = mRedText;
                }
                else
                {
                    MFieldShow(field, null);
                }
            }
        }

        /// <summary>
        /// Replaces the camp's stored score rather than adding to it. A uint above int.MaxValue
        /// turns negative in the cast.
        /// </summary>
        private void UpdateBlueScore(uint camp, uint val)
        {
            if (mBlueScores.ContainsKey(camp))
            {
                mBlueScores[camp] = (int)val;
            }
            else
            {
                mBlueScores.Add(camp, (int)val);
            }
        }


        private void UpdateRedScore(uint camp, uint val)
        {
            if (mRedScores.ContainsKey(camp))
            {
                mRedScores[camp] = (int)val;
            }
            else
            {
                mRedScores.Add(camp, (int)val);
            }
        }

        /// <summary>
        /// Sums every camp's score on the blue side; an empty table gives 0.
        /// </summary>
        private int GetBlueScores()
        {
            int p = 0;
            foreach (uint mId in mBlueScores.Keys)
            {
                p += (int)(mBlueScores[mId]);
            }
            return p;
        }

        private int GetRedScores()
        {
            int p = 0;
            foreach (uint mId in mRedScores.Keys)
            {
                p += (int)(mRedScores[mId]);
            }

            return p;
        }

        /// <summary>
        /// The lookup checks only the table chosen by the current camp. A player first seen on one
        /// side who later reports the other camp therefore gets a second record in the other table,
        /// and the old record stays. The name is kept from the first report.
        /// </summary>
        public void OnShowPlayerReportMsg(TPlayerReport Msg)
        {
            int CampID = System.Convert.ToInt32(Msg.CampID);
            string TankName = Msg.SummonerName;
            string PlayerID = Msg.SummonerID;
            List<TReportField> Fields = Msg.Fields;
            int camp = ArenaPlayerManager.GetPlayerCamp();
            bool isBlue = (camp == CampID) ? true : false;

            ReportMsg RMsg;

            if (isBlue)
            {
                if (!mBlueMembers.ContainsKey(PlayerID))
                {
                    RMsg = new ReportMsg();
                    RMsg.Id = PlayerID;
                    RMsg.Name = TankName;
                    mBlueMembers.Add(RMsg.Id, RMsg);
                }
                RMsg = (ReportMsg)mBlueMembers[PlayerID];
                RMsg.IsEnemy = false;
            }
            else
            {
                if (!mRedMembers.ContainsKey(PlayerID))
                {
                    RMsg = new ReportMsg();
                    RMsg.Id = PlayerID;
                    RMsg.Name = TankName;
                    mRedMembers.Add(RMsg.Id, RMsg);
                }
                RMsg = (ReportMsg)mRedMembers[PlayerID];
                RMsg.IsEnemy = true;
            }

            for (int i = 0; i < Fields.Count; i++)
            {
                MFieldShow(Fields[i], RMsg);
            }
        }

        /// <summary>
        /// isShow is true when the record belongs to the local player. Fields 3, 4, 39 and 40
        /// update the MVP value and re-rank, and field 7 re-ranks without changing it. Notices for
        /// fields 5 and 6 appear only for the local player, those for 9 and 10 for anyone.
        /// </summary>
        public void MFieldShow(TReportField Field, ReportMsg reportMsg)
        {
            int ID = System.Convert.ToInt32(Field.ID);

            bool isShow = false;

            if (reportMsg != null)
            {
                isShow = reportMsg.Id.Equals(mPlayerID) ? true : false;
            }

            // A kill update plays the digit effect with the player's kill total only for the local
            // player. In kill-and-watch mode, a kill by a friendly record plays the watched
            // player's skill audio.
            if (ID == 3)
            {
                if (reportMsg != null)
                {
                    reportMsg.Kill = (int)Field.Value;
                    reportMsg.Mvp = CountMvp(reportMsg);
                    OnShowTankRanks();
                }
                if (isShow)
                {
                    StartSucEffect(Field.Value);
                }

                if (TankDeadShow.IsKillAndWatchWarModel() && RemotePlayerControllerEx.GetMainPlayerControllerEx() != null)
                {
                    if (reportMsg != null && !reportMsg.IsEnemy)
                    {
                        RemotePlayerControllerEx.GetMainPlayerControllerEx().PlaySkillAudio();
                    }
                }
            }
            else if (ID == 4)
            {
                if (reportMsg != null)
                {
                    reportMsg.Damage = Convert.ToInt32(Field.Value);
                    reportMsg.Mvp = CountMvp(reportMsg);
                    OnShowTankRanks();
                }
            }
            else if (ID == 5)
            {
                if (reportMsg != null)
                {
                    if (isShow)
                    {
                        UILabel mLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);
                        // Shown for MsgType.Default_Time. AddTabel hashes only the first notice
                        // for each field id, so later ones are reachable only through their list
                        // position.
                        OnShow(new UIInfoMsg(ID,
                                reportMsg.Name + Str.L("获得经验")
                                + " " + Field.Value, MsgType.Default_Time), mLabel);
                        AddTabel(ID, mLabel, mHash1, mList1);
                    }
                }
            }
            else if (ID == 6)
            {
                if (reportMsg != null)
                {
                    if (isShow)
                    {
                        UILabel mLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);
                        OnShow(new UIInfoMsg(ID,
                                reportMsg.Name + Str.L("获得金币")
                                + " " + Field.Value, MsgType.Default_Time), mLabel);
                        AddTabel(ID, mLabel, mHash1, mList1);
                    }
                }
            }
            else if (ID == 7)
            {
                if (reportMsg != null)
                {
                    reportMsg.Dead = Convert.ToInt32(Field.Value);
                    OnShowTankRanks();
                }
            }
            else if (ID == 23)
            {
                if (reportMsg != null)
                {
                    reportMsg.IntensifyStar = Convert.ToInt32(Field.Value);
                }
            }
            else if (ID == 9)
            {
                if (reportMsg != null)
                {
                    reportMsg.Attack = Convert.ToInt32(Field.Value);

                    UILabel mLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);
                    OnShow(new UIInfoMsg(ID,
                            reportMsg.Name + Str.L("发起攻击次数")
                            + " " + Field.Value, MsgType.Default_Time), mLabel);
                    AddTabel(ID, mLabel, mHash1, mList1);

                    OnShowTankRanks();
                }
            }
            else if (ID == 10)
            {
                if (reportMsg != null)
                {
                    UILabel mLabel = GetEmptyLabel(MShowUIs[Location_2], mEmptyLabel2);
                    OnShow(new UIInfoMsg(ID,
                            reportMsg.Name + Str.L("击中目标次数")
                            + " " + Field.Value, MsgType.Default_Time), mLabel);
                    AddTabel(ID, mLabel, mHash1, mList1);
                }
            }
            else if (ID == 0)
            {
                if (reportMsg == null)
                {
                    return;
                }

                // Field 0 carries a tank id, looked up by its decimal string (1001 becomes
                // "1001"). If the lookup yields null, the type is left unchanged.
                DataResearchData mTankDat = (DataResearchData)DataManager.s_TankList["" + Field.Value];

                if (mTankDat == null)
                {
                    return;
                }
                reportMsg.type = mTankDat.m_TankName;
            }
            else if (ID == 39)
            {
                if (reportMsg != null)
                {
                    reportMsg.MutationBeSuc = (int)Field.Value;
                    reportMsg.Mvp = CountMvp(reportMsg);
                    OnShowTankRanks();
                }
            }
            else if (ID == 40)
            {
                if (reportMsg != null)
                {
                    reportMsg.MutationSuc = (int)Field.Value;
                    reportMsg.Mvp = CountMvp(reportMsg);
                    OnShowTankRanks();
                }

                // The local player's mutation-kill panel shows the count for 3 seconds, and
                // FinishDelay then hides it without fading.
                if (isShow)
                {
                    if (mMutationJiShaUI)
                    {
                        mMutationJiShaUI.gameObject.SetActive(true);
                        mMutationJiShaUI.Show((int)Field.Value);
                        TweenDelay temp = UITweener.Begin<TweenDelay>(mMutationJiShaUI.gameObject, 3);
                        temp.onFinished = FinishDelay;
                    }
                }
            }
            else if (ID == 41)
            {
                if (reportMsg == null)
                {
                    return;
                }
                reportMsg.Evolution = (int)Field.Value;
            }

        }

        private void FinishDelay(UITweener tween)
        {
            tween.gameObject.SetActive(false);
        }

        // 计算MVP 需要的数据
        private int CountMvp(ReportMsg msg)
        {
            // Each factor counts as at least 1. For example, 0 kills, 300 damage and no mutation
            // stats give 1*300*1*1 = 300, while 2 kills, 300 damage and 3 mutation-be-success give
            // 2*300*3*1 = 1800. A product that wraps to zero or below after a step returns
            // int.MaxValue - 1, which puts the player at the top of the ranking.
            int mvp = 0;
            mvp = Mathf.Max(msg.Kill, 1) * Mathf.Max(msg.Damage, 1);
            if (mvp <= 0)
            {
                return int.MaxValue - 1;
            }
            mvp *= Mathf.Max(msg.MutationBeSuc, 1);
            if (mvp <= 0)
            {
                return int.MaxValue - 1;
            }
            mvp *= Mathf.Max(msg.MutationSuc, 1);
            if (mvp <= 0)
            {
                return int.MaxValue - 1;
            }
            return mvp;
        }

        /// <summary>
        /// Collects every record from both tables, sorts them by MVP in descending order and shows
        /// the local player's 1-based position; being second gives rank 2. Equal MVP values may
        /// come out in any order, since List.Sort is not stable. The sorted list is then passed to
        /// the death/rank UI.
        /// </summary>
        public void OnShowTankRanks()
        {
            List<ReportMsg> mTempList = new List<ReportMsg>();

            foreach (ReportMsg mMsg in mRedMembers.Values)
            {
                mTempList.Add(mMsg);
            }

            foreach (ReportMsg mMsg in mBlueMembers.Values)
            {
                mTempList.Add(mMsg);
            }
            mTempList.Sort(new System.Comparison<ReportMsg>(Compare));
            for (int i = mTempList.Count, y = 0; y < i; y++)
            {
                if (mTempList[y].Id.Equals(mPlayerID))
                {
                    mRankLabel.text = Str.L("排名") + "：" + (y + 1);
                    break;
                }
            }
            PlayerController.GetMDeadUI().Init(mTempList, mPlayerID);
        }

        /// <summary>
        /// Opens the rank panel, records whether it was opened from death, then refreshes the
        /// ranking.
        /// </summary>
        public void OnShowTankRanks(bool isFromDead)
        {
            PlayerController.GetMDeadUI().gameObject.SetActive(true);
            PlayerController.GetMDeadUI().isOpenFromDead = isFromDead;
            OnShowTankRanks();
        }

        /// <summary>
        /// Descending order by Mvp; if either record is null, the result is -1.
        /// </summary>
        private int Compare(ReportMsg x, ReportMsg y)
        {
            if (x == null || y == null)
            {
                return -1;
            }

            if (x.Mvp > y.Mvp)
            {
                return -1;
            }
            else if (x.Mvp < y.Mvp)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Shows a size-24 Way_1 notice for ShowTime seconds. It is not added through AddTabel, so
        /// only OnFinish returns its row to the pool.
        /// </summary>
        public void ShowMsg(string Msg, int ShowTime)
        {
            UILabel mTextLabel = GetEmptyLabel(MShowUIs[Location_1], mEmptyLabel1);
            OnShow(new UIInfoMsg(-2, "{24}"
                    + Msg, ShowTime), mTextLabel);
        }

        /// <summary>
        /// Shows or hides the whole mode-button group while watching the battle; both do nothing
        /// before OnInitModel has found the button.
        /// </summary>
        public void ShowWhenWatchWar()
        {
            if (mModelTrans)
            {
                mModelTrans.parent.gameObject.SetActive(true);
            }
        }

        public void HidenWhenWatchWar()
        {
            if (mModelTrans)
            {
                mModelTrans.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Assigned in the inspector. The Way texts are the row templates that OnInitShowUI pools,
        /// and mTextBg is the background that is toggled around notices.
        /// </summary>
        public Transform mTextBg;
        public Transform mWay_1_Text;
        public Transform mWay_2_Text;
        public Transform mWay_3_Text;
        public Transform mWay_4_Text;
    }
}
