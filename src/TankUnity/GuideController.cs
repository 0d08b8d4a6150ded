/*
 * Runs a scripted tank tutorial as a two-level state machine. mGuideStep picks the stage: -1
 * intro, 0 turret rotation, 1 movement, 2 aiming, firing, flanking and mode switching, 3 items, 4
 * exit. mStep picks the sub-step within that stage. ChangeStep applies each state's dialog,
 * markers and player permissions, and recurses into the next stage when a stage runs out of
 * sub-steps. Progress comes from calls to Next, from Update (the wait countdown and the aiming
 * results of Collimation), from layer-19 trigger hits and from the mode button. Awake caches named
 * UI pieces, StartGuide must then build the panels Update uses, and one shared mTime drives both
 * the opening countdown and the overall time limit that forces the exit.
 */
using System;
using UnityEngine;
using System.Collections.Generic; 
namespace TankUnity
{
	public class GuideController : MonoBehaviour {
        /// <summary>
        /// Assigned in Awake, so if several instances wake, only the last one is reachable through
        /// this field.
        /// </summary>
        public static GuideController sGuideController;
        public int mGoodsID = -1;

        /// <summary>
        /// Markers shown one at a time by ChangeStep. Indices 0 to 2 are the turret aims, 3 the
        /// drive target, 4 the flank spot, 5 the drive-mode run and 6 the item stage, so the list
        /// needs at least seven entries. Start hides them all.
        /// </summary>
        public List<Transform> mList;

        public Transform mMove;
        public Transform mMoveUI;
        public GameObject mFireButton;

        /// <summary>
        /// mEnemy1 appears when stage 1 ends; mEnemy2 appears at stage 3 sub-step 0, and its
        /// GudieAiController is checked at sub-step 3.
        /// </summary>
        public GameObject mEnemy1;
        public GameObject mEnemy2;
        public GameObject mGuidePanel;

        public GameObject mInfoUI;
        public GameObject mUIPanel;
        public GameObject mNotUseUI;
        public GameObject mOverPanel;

        public GameObject mYuYin;
        /// <summary>
        /// Shown during the flanking and praise parts of stage 2 (sub-steps 3 and 6) and hidden at
        /// its intro and at sub-step 5.
        /// </summary>
        public GameObject mJiaQian;

        /// <summary>
        /// Both title labels are found and hidden in Awake, shown at stage -1 sub-step 0 and hidden
        /// again when stage 3 finishes.
        /// </summary>
        private UILabel mTitle1;
        private UILabel mTitle2;

        private UISprite mLeft;
        private UISprite mFiger;
        private UISprite mRight;
        private UISprite mIcon;
        private UISprite mBg;
        /// <summary>
        /// mNotUse and the three numbered overlays are switched by stages 2 and 3; in stage 3 they
        /// are peeled off one per sub-step as each item is highlighted.
        /// </summary>
        private UISprite mNotUse;

        private UISprite mNotUse1;
        private UISprite mNotUse2;
        private UISprite mNotUse3;
        /// <summary>
        /// Found lazily in Update during stage 0, because it is looked up under this GameObject's
        /// children only when needed.
        /// </summary>
        private Collimation mCollimation;

        private ArenaPlayerController mController;

        /// <summary>
        /// Sub-step inside the current stage. When a stage is entered it is set to -1, or -5 for
        /// stage 3, so that stage's dialog lines run before its first task at sub-step 0.
        /// </summary>
        private int mStep;
        /// <summary>
        /// Stage number from -1 to 4; ChangeStep switches on it and entering 4 runs the exit
        /// branch.
        /// </summary>
        private int mGuideStep;
        private AudioSource mSound;
        /// <summary>
        /// Highlight objects sorted out of the Effect node in Awake: the fire highlight, the
        /// numbered item highlights, and the arrows named jiantou plus the item name.
        /// </summary>
        private Transform mFireButtonEffect;
        private Transform[] mButtonEffects;

        private Transform[] mButtonJiantouEffects;
        private Transform mButtonEffect;


        /// <summary>
        /// Gate for Update, set by StartGuide and cleared by the exit branch so nothing runs before
        /// or after the tutorial.
        /// </summary>
        private bool mGuideStart;
        /// <summary>
        /// Set only by ForceToOver; the exit branch reads it to report the tutorial as not
        /// completed.
        /// </summary>
        private bool mForceOver;
        /// <summary>
        /// mDestory and mShowTime keep the JiHui panel visible for two seconds; Update hides it
        /// once mShowTime reaches zero.
        /// </summary>
        private bool mDestory;
        private float mShowTime;
        /// <summary>
        /// mModelShow and mShowModelTime do the same for the ChangeModel panel, but for five
        /// seconds.
        /// </summary>
        private float mShowModelTime;
        private bool mModelShow;

        private UILabel mTimeLabel;

        private GameObject mKillPanel;
        private GameObject mWaitPanel;
        private GameObject mTitlePanel;
        private GameObject mJiHuiPanel;
        private GameObject mChangeModelPanel;

        private GameObject mModel;

        private GameObject mParticles;
        /// <summary>
        /// Three celebration effects found at stage -1 sub-step 0; PlayParitcle picks one at
        /// random, so the size must stay 3 to match its Random.Range bound.
        /// </summary>
        private ParticleSystem[] mParticle = new ParticleSystem[3];
        private ParticleSystem mParticleOver;

        /// <summary>
        /// Seconds left, used twice. It first holds the five-second wait counted down in Update.
        /// When stage -1 ends it is reset to 600 and counted down by UpdateTitleTime as the overall
        /// limit.
        /// </summary>
        private float mTime;

        private GameObject mButtonTry;
        private GameObject mButtonOk;
        private UnityEngine.GUITexture mUIKuang;

        private UISprite mModelSprite;
        private UISprite mAutoSprite;

        private Transform mAutoTrans;
        private Transform mModelTrans; 
        private bool     canTouch;

        /// <summary>
        /// Ends the tutorial at once by entering step 4. mForceOver marks the result as not
        /// completed, and the timer calls this when it runs out before step 4 is reached.
        /// </summary>
        public void ForceToOver()
        {
            mForceOver = true;

            mGuideStep = 4;
            mStep = 0;
            ChangeStep(mGuideStep, mStep);
        } 

        public int GetCurGuideStep()
        {
            return mGuideStep;
        }

	    public int GetCurSmallStep()
	    {
	        return mStep;
	    }

		/// <summary>
		/// Looks up UI pieces by name under mUIPanel, its TopLeftPanel child and mNotUseUI, keeps
		/// references and hides most of them so each stage shows only what it needs.
		/// GetComponentsInChildren without arguments returns only active objects, so these pieces
		/// must be active in the scene when Awake runs, or their fields stay null and later steps
		/// throw.
		/// </summary>
		void Awake () {

			sGuideController = this;
			Transform[] uis = mUIPanel.GetComponentsInChildren<Transform>();
			int count = uis.Length;
			for(int i=0; i<count; i++)
			{
				if(uis[i].name.Equals("rightjiantou"))
				{
					mRight = uis[i].GetComponent<UISprite>();
					mRight.gameObject.SetActive(false);
				}else if(uis[i].name.Equals("leftjiantou"))
				{
					mLeft = uis[i].GetComponent<UISprite>();
					mLeft.gameObject.SetActive(false);
				}
			}

			// Find returns null when TopLeftPanel is absent, and the next line would then throw,
			// so the panel is required.
			Transform temp = mUIPanel.gameObject.transform.Find("TopLeftPanel");
			uis = temp.GetComponentsInChildren<Transform>();
			count = uis.Length;
			for(int i=0; i<count; i++)
			{
				if(uis[i].name.Equals("GudieTitle"))
				{
					mTitle1 = uis[i].GetComponent<UILabel>();
					mTitle1.gameObject.SetActive(false);
				}else if(uis[i].name.Equals("Dec"))
				{
					mTitle2 = uis[i].GetComponent<UILabel>();
					mTitle2.gameObject.SetActive(false);
				}
				else if(uis[i].name.Equals("Icon"))
				{
					// The icon keeps its scene state here; ChangeStep decides when it shows.
					mIcon = uis[i].GetComponent<UISprite>();
				}else if(uis[i].name.Equals("figer"))
				{
					mFiger = uis[i].GetComponent<UISprite>();
					mFiger.gameObject.SetActive(false);
				}
				else if(uis[i].name.Equals("IconBg"))
				{
					mBg = uis[i].GetComponent<UISprite>();
					mBg.gameObject.SetActive(false);
				}
				else if(uis[i].name.Equals("Model"))
				{
					mModel = uis[i].gameObject;
					mModel.SetActive(false);
				}
			}

			// The item-lock overlays and the button highlight node both live under mNotUseUI.
			uis = mNotUseUI.GetComponentsInChildren<Transform>();
			count = uis.Length;
			for(int i=0; i<count; i++)
			{
				if(uis[i].name.Equals("NotUse"))
				{
					mNotUse = uis[i].GetComponent<UISprite>();
					mNotUse.gameObject.SetActive(false);
				}else if(uis[i].name.Equals("NotUse1"))
				{
					mNotUse1 = uis[i].GetComponent<UISprite>();
					mNotUse1.gameObject.SetActive(false);
				}else if(uis[i].name.Equals("NotUse2"))
				{
					mNotUse2 = uis[i].GetComponent<UISprite>();
					mNotUse2.gameObject.SetActive(false);
				}else if(uis[i].name.Equals("NotUse3"))
				{
					mNotUse3 = uis[i].GetComponent<UISprite>();
					mNotUse3.gameObject.SetActive(false);
				}
                else if (uis[i].name.Equals("Effect"))
                {
                    // Children of Effect are sorted by name. Any name containing jiantou goes to
                    // the arrow array, Fire goes to mFireButtonEffect, and every other name goes
                    // to mButtonEffects. Both arrays have three slots, so a fourth child of either
                    // kind throws IndexOutOfRangeException.
                    mButtonEffect = uis[i];
                    Transform[] temps = mButtonEffect.GetComponentsInChildren<Transform>();
                    mButtonEffects = new Transform[3];
                    mButtonJiantouEffects = new Transform[3]; //箭头
                    int leng=temps.Length;
                    int index = 0;
                    int jianindex = 0;
                    
                    for (int j = 0; j < leng; j++)
                    {
                        // The returned list includes Effect itself, so it is skipped to keep it
                        // out of the arrays and leave it active.
                        if (temps[j].name.Equals("Effect"))
                        {
                            continue;
                        }

                        if (temps[j].name.Contains("jiantou"))
                        {
                            // With a gamepad enabled, each arrow sprite is switched to the
                            // joystick guide atlas before it is stored.
                            if (JoyStick.JSHub.sEnableJs)
                            {
                                temps[j].gameObject.GetComponent<UISprite>().atlas =                                (UIAtlas)
                                    Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof (UIAtlas));
                            }
                            mButtonJiantouEffects[jianindex] = temps[j];                            
                            jianindex++;
                        }else if (!temps[j].name.Equals("Fire"))
                        {
                            mButtonEffects[index] = temps[j];
                            index++;
                        }
                        else if (temps[j].name.Equals("Fire"))
                        {
                            mFireButtonEffect = temps[j];
                        }
                        // Every sorted child starts hidden; PlayButtonEffect turns them on one at
                        // a time.
                        temps[j].gameObject.SetActive(false);
                    }
                }
            }
            // mIcon, mRight and mLeft must have been found above, or this gamepad branch throws
            // when it reassigns their atlas.
            if (JoyStick.JSHub.sEnableJs)
            {
                UIAtlas guide = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof(UIAtlas));
          
                mIcon.atlas = guide;
                mIcon.MakePixelPerfect();
                mRight.atlas = guide;
                mRight.MakePixelPerfect();
                mLeft.atlas = guide;
                mLeft.MakePixelPerfect();
            }
		}

        /// <summary>
        /// Hides the highlight called name and its arrow named jiantou plus name; Fire has no arrow
        /// and returns early. The loops read .name on each slot until they find a match, so all
        /// three slots filled in Awake must be non-null. Unlike PlayButtonEffect, it leaves the
        /// Effect parent active.
        /// </summary>
        private void StopButtonEffect(string name)
        {
            if (name.Equals("Fire"))
            {
                mFireButtonEffect.gameObject.SetActive(false);
                return;
            }
            
            int count = mButtonEffects.Length;
            for (int i = 0; i < count; i++)
            {
                if (mButtonEffects[i].name.Equals(name))
                {
                    mButtonEffects[i].gameObject.SetActive(false);
                    break;
                }
            }

            count = mButtonJiantouEffects.Length;
            for (int i = 0; i < count; i++)
            {
                if (mButtonJiantouEffects[i].name.Equals("jiantou" +name))
                {
                    mButtonJiantouEffects[i].gameObject.SetActive(false);
                    break;
                }
            }
           
        }
        /// <summary>
        /// Shows one highlight and its arrow, such as child 2 and jiantou2 for
        /// PlayButtonEffect("2"). The Effect parent is activated first because children of an
        /// inactive parent stay invisible. The Fire path returns before the parent is touched.
        /// </summary>
        private void PlayButtonEffect(string name)
        {

            if (name.Equals("Fire"))
            {
                mFireButtonEffect.gameObject.SetActive(true);
                return;
            }
            mButtonEffect.gameObject.SetActive(true);
            int count = mButtonEffects.Length;
            for (int i = 0; i < count; i++)
            {
                if (mButtonEffects[i].name.Equals(name))
                {
                    mButtonEffects[i].gameObject.SetActive(true);
                    break;
                }
            }

            count = mButtonJiantouEffects.Length;
            for (int i = 0; i < count; i++)
            {
                if (mButtonJiantouEffects[i].name.Equals("jiantou"+name))
                {
                    mButtonJiantouEffects[i].gameObject.SetActive(true);
                    break;
                }
            }
        }


		/// <summary>
		/// Hides every marker and both enemies so that ChangeStep alone decides when they appear.
		/// </summary>
		void Start () {
		    if (mList != null && mList.Count > 0)
		    {
		        for (int i = 0; i < mList.Count; i++)
		        {
		            mList[i].gameObject.SetActive(false);
		        }
		    }

		    mEnemy1.SetActive(false);
		    mEnemy2.SetActive(false);

		    // The reward sound source is added at runtime, and PlayParitcle plays it at each stage
		    // completion.
		    mSound = gameObject.AddComponent<AudioSource>();
		    mSound.minDistance = 10;
		    mSound.volume = 1f;
		    mSound.clip = ResourceManager.LoadResource<AudioClip>("Audio/getReward");
		    mSound.Stop();

		    mYuYin.gameObject.SetActive(false);
		}

	    /// <summary>
	    /// Enters stage -1 at sub-step 0, which builds the info panels and sets mTime to 5. Only
	    /// then does it set mGuideStart, so the first Update already finds mTimeLabel and the
	    /// panels in place.
	    /// </summary>
	    public void StartGuide()
	    {
            mStep = 0;
            mGuideStep = -1;
            ChangeStep(mGuideStep, 0);
            mGuideStart = true;
        }

	    /// <summary>
	    /// Does nothing until StartGuide has run. Each frame it counts down the two timed popups,
	    /// ends the opening wait, checks aiming during stage 0 and, from stage 0 on, runs the
	    /// overall clock.
	    /// </summary>
	    void Update()
	    {           
            if(!mGuideStart)
                return;
	        // This frame's elapsed time from GameManager, shared by every countdown below.
	        float state = GameManager.GetDeltaTime();
            if(mDestory)
            {
                mShowTime -= state;
                if(mShowTime <= 0)
                {
                    mJiHuiPanel.SetActive(false);
                    mDestory = false;
                }
            }

            if(mModelShow)
            {
                mShowModelTime -= state;
                if(mShowModelTime <= 0)
                {
                    mChangeModelPanel.SetActive(false);
                    mModelShow = false;
                }
            }


            // Only sub-step 0 counts down; with mTime at 4.7 the label shows 4, and at zero Next
            // moves on to the first dialog. Sub-steps 1 and 2 advance only through a call to Next.
            if(mGuideStep == -1)
            {
                if(mStep == 0)
                {
                    mTime -= state;
                    mTimeLabel.text = (int)mTime + string.Empty;
                    if(mTime <= 0)
                    {
                        
                        Next(); 
                    }
                }
                
            }else if(mGuideStep == 0)
            {
                // The lookup repeats each frame until a Collimation exists, so aiming checks start
                // as soon as it does.
                if (mCollimation == null)
                {				
                    mCollimation = gameObject.GetComponentInChildren<Collimation>();				
                }
                if(mCollimation != null)
                {
                    // GuideCollimationFar yields null or a target index as a string. Only the
                    // index equal to mStep advances, so hitting target 1 while on sub-step 0 does
                    // nothing.
                    string result = mCollimation.GuideCollimationFar();
                    if(result != null)
                    {
                        if(mStep==0 && result.Equals("0"))
                        {
                            Next();
                        }else if(mStep == 1 && result.Equals("1"))
                        {
                            Next();
                        }else if(mStep == 2 && result.Equals("2"))
                        {
                            Next();
                        }
                    }
                }
            }

	       // Stage -1 is left out so its wait countdown is not decremented a second time, and its
	       // label is not overwritten in clock format.
	       if(mGuideStep != -1)
                UpdateTitleTime();
	    }

	    /// <summary>
	    /// Moves to the following sub-step of the current stage. In stages -1 to 2, the final else
	    /// branch of ChangeStep turns a sub-step past the last one into the start of the next
	    /// stage.
	    /// </summary>
	    public void Next()
	    {
            mStep++;
            ChangeStep(mGuideStep, mStep);
        }

		/// <summary>
		/// Entering a trigger on layer 19 advances the sub-step in stages 1 to 3; this ends the
		/// movement, flank and drive-mode marker tasks. In stage 3, sub-steps 0 to 3 are excluded,
		/// so those item steps advance only through Next.
		/// </summary>
		void OnTriggerEnter(Collider other)
		{
			if(mGuideStep == 1 || mGuideStep == 2 || mGuideStep == 3)
            {
                if (other.gameObject.layer == 19)
                {
                    if (mGuideStep == 3)
                    {
                        if (mStep == 0 || mStep == 1 || mStep == 2 || mStep == 3)
                        {
                            return;

                        }
                    }

                    mStep++;
                    ChangeStep(mGuideStep, mStep);
                }
            }
		}

	    /// <summary>
	    /// Needs an ArenaPlayerController on this same GameObject. Movement starts locked, and
	    /// later stages set bCanMove on and off as their tasks require.
	    /// </summary>
	    private void SetPlayer()
        {

            mController = gameObject.GetComponent<ArenaPlayerController>();
            mController.bCanMove = false;
            mController.InitNetInfo(1, OnClickToGuideDitu.sPlayerName, 1, 100, 100, true,new PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR());            
        }

	    /// <summary>
	    /// Counts the overall clock down and formats it as a zero-prefixed minutes field plus
	    /// two-digit seconds; for mTime 125.4 the minutes are 2 and the seconds 5, giving 02:05. At
	    /// zero it finishes normally if stage 3 has already marked the end with mGuideStep 4;
	    /// otherwise ForceToOver ends the tutorial as not completed.
	    /// </summary>
	    private void UpdateTitleTime()
        {
            mTime -= GameManager.GetDeltaTime(); 
            string time = "0";
            
            time += (int)(mTime / 60) + ":";

            int sec = (int)(mTime % 60);
            if (sec < 10)
            {
                time += "0" + sec;
            }
            else
            {
                time += sec + string.Empty;
            }

            mTimeLabel.text = time;
            if (mTime <= 0)
            {
                if (mGuideStep == 4)
                    ChangeStep(mGuideStep, 0);
                else
                    ForceToOver();
            }
        }

	    /// <summary>
	    /// Shows the JiHui panel with the player's name, and Update hides it two seconds later. The
	    /// panel must have been found at stage -1 sub-step 0.
	    /// </summary>
	    private void SetDestoryPanelShow()
        {
			mDestory = true;
            mShowTime = 2f;
            mJiHuiPanel.SetActive(true);
            mJiHuiPanel.transform.Find("PlayerName").GetComponent<UILabel>().text = OnClickToGuideDitu.sPlayerName;
        }

	    /// <summary>
	    /// Shows the ChangeModel panel; Update hides it after five seconds.
	    /// </summary>
	    private void SetChangeModelShow()
        {
            mModelShow = true;
            mShowModelTime = 5f;
            mChangeModelPanel.SetActive(true);
        }

	    /// <summary>
	    /// Makes sure the Particles container is active, plays the reward clip and restarts one of
	    /// the three effects at random. Random.Range with integers excludes its upper bound, so the
	    /// index is 0, 1 or 2. Stop before Play restarts an effect that is still running.
	    /// </summary>
	    private void PlayParitcle()
	    {
	        if (!mParticles.activeSelf)
	        {
	            mParticles.gameObject.SetActive(true);
	        }

	        mSound.Play();
	        mSound.Play();
	        int random = UnityEngine.Random.Range(0, 3);
	        mParticle[random].gameObject.SetActive(true);
	        mParticle[random].Stop();

	        mParticle[random].Play();
        }

	    /// <summary>
	    /// Applies the UI and player state for stage step at sub-step smallstep, and stores step in
	    /// mGuideStep. Each of stages -1 to 2 ends in a branch that sets mStep and mGuideStep for
	    /// the next stage and calls itself, so one call can chain into the next stage's intro in
	    /// the same frame. In stage 3, a sub-step with no branch does nothing.
	    /// </summary>
	    private void ChangeStep(int step, int smallstep)
        {
            mGuideStep = step;
            switch(mGuideStep)
            {
                case -1:
                    if (smallstep == 0)
                    {
                        // Sub-step 0 runs once from StartGuide and finds every info panel,
                        // particle and label that later branches and Update use, so no other state
                        // may be entered before it.
                        SetPlayer();
			// The two dialog buttons alternate. Button1 is shown on dialogs followed by more
			// dialog, and Button on the last dialog before a task.
			mButtonTry=mGuidePanel.gameObject.transform.FindChild("Button").gameObject;
			mButtonOk=mGuidePanel.gameObject.transform.FindChild("Button1").gameObject;
                        Debug.Log(mButtonTry+":"+mButtonOk);
                        mButtonOk.SetActive(false);
                        mGuidePanel.SetActive(false);
                        mTitle1.gameObject.SetActive(true);
                        mTitle2.gameObject.SetActive(true);

                        mTitle1.text = Str.L("欢迎来到3D坦克争霸");
                        mTitle2.text =Str.L("你会在这里学到有关坦克的基本操作！");
                        mIcon.gameObject.SetActive(false);
                        mInfoUI.gameObject.SetActive(true);

                        mKillPanel = mInfoUI.transform.Find("Kill").gameObject;
                        mKillPanel.SetActive(false);
                        mJiHuiPanel = mInfoUI.transform.Find("JiHui").gameObject;
                        mJiHuiPanel.SetActive(false);
                        mWaitPanel = mInfoUI.transform.Find("Wait").gameObject;
                        mWaitPanel.SetActive(true);
                        mTitlePanel = mInfoUI.transform.Find("Title").gameObject;
                        mTitlePanel.SetActive(true);
                        mChangeModelPanel = mInfoUI.transform.Find("ChangeModel").gameObject;
                        mChangeModelPanel.SetActive(false);

                        mParticles = mInfoUI.transform.Find("Particles").gameObject;
                        mParticle[0] = mParticles.transform.Find("piaoliang").gameObject.GetComponent<ParticleSystem>();
                        mParticle[0].Stop();
                        mParticle[0].gameObject.SetActive(false);
                        mParticle[1] = mParticles.transform.Find("renwuwancheng").gameObject.GetComponent<ParticleSystem>();
                        mParticle[1].Stop();
                        mParticle[1].gameObject.SetActive(false);
                        mParticle[2] = mParticles.transform.Find("zuodehao").gameObject.GetComponent<ParticleSystem>();
                        mParticle[2].Stop();
                        mParticle[2].gameObject.SetActive(false);


                        mParticleOver = mParticles.transform.Find("wancheng").gameObject.GetComponent<ParticleSystem>();
                        mParticleOver.gameObject.SetActive(false);
                        mParticleOver.Stop();

                        // The wait label starts at 5, and mTime holds the same five seconds for
                        // Update's countdown.
                        mTimeLabel = mWaitPanel.GetComponentInChildren<UILabel>();
                        mTimeLabel.text = 5 + string.Empty;
                        mTime = 5;
                    }
                    else if (smallstep == 1)
                    {
                        // The wait screen gives way to the dialog panel; sub-step 2 only replaces
                        // the text.
                        mWaitPanel.SetActive(false);
                        mGuidePanel.SetActive(true);
						mButtonTry.SetActive(false);mButtonOk.SetActive(true);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("长官,下面由我为您讲解3D坦克争霸的基本操作方式.");

                    }
                    else if (smallstep == 2)
                    {

                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("首先来试试旋转炮塔.不过只有在炮手模式下才能进行这个操作.");
                    }
                    else
                    {
                        // Once the dialogs end, the title clock takes over mTime with 600 seconds,
                        // shown as 10:00. Stage 0 is entered at its intro through mStep -1.
                        mTimeLabel = mTitlePanel.transform.Find("_Time").GetComponent<UILabel>();
                        mTimeLabel.text = "10:00";
                        mTime = 600;
                        mStep = -1;
                        mGuideStep = 0;
                        ChangeStep(mGuideStep,mStep);
                    }

                    break;
                case 0:
                    // Sub-step -1 is the intro dialog. Sub-steps 0 to 2 show rotation targets
                    // mList[0] to mList[2] in turn, each replacing the last, and Update advances
                    // them when Collimation reports the matching target.
                    if(smallstep == -1)
                    {
                        mGuidePanel.SetActive(true);
						mButtonTry.SetActive(true); mButtonOk.SetActive(false);
                        if (JoyStick.JSHub.sEnableJs)
                        { 
                            mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("使用手柄右摇杆,可以旋转坦克的炮塔");
                        }
                        else
                        {
                            mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("用手滑动屏幕的两侧,可以旋转坦克的炮塔");
                        }
                    }
                    else if(smallstep == 0)
                    {
                        mController.FreeMoveMode = true;
                        mBg.gameObject.SetActive(true);
                        mIcon.gameObject.SetActive(true);
                        // The finger hint appears only when the gamepad is off; later stages
                        // repeat the same check.
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mFiger.gameObject.SetActive(false);
                        }
                        else
                        {
                            mFiger.gameObject.SetActive(true);
                        }
                        mGuidePanel.SetActive(false);
                        mIcon.spriteName = "rotateleft";
                        mList[0].gameObject.SetActive(true);
                        mTitle1.text = Str.L("旋转炮塔");
                        mTitle2.text = Str.L("向左旋转炮塔至目标点！");
                        mLeft.gameObject.SetActive(true);                        
                    } else if (smallstep == 1)
                    {
                        mIcon.spriteName = "rotateright";
                        mLeft.gameObject.SetActive(false);
                        mRight.gameObject.SetActive(true);
                        mList[0].gameObject.SetActive(false);
                        mList[1].gameObject.SetActive(true);
                        
                        mTitle1.text = Str.L("旋转炮塔");
                        mTitle2.text = Str.L("向右旋转炮塔至目标点！");
                        
                    }else if(smallstep == 2)
                    {
                        mIcon.spriteName = "rotateleft";
                        mLeft.gameObject.SetActive(true);
                        mRight.gameObject.SetActive(false);
                        mList[1].gameObject.SetActive(false);
                        mList[2].gameObject.SetActive(true);
                        mTitle1.text = Str.L("旋转炮塔");
                        mTitle2.text = Str.L("向左旋转炮塔至目标点！");
                    }
                    else
                    {
                        // Finishing the third target plays a reward and enters stage 1 at its
                        // intro. The left arrow and finger are hidden here because stage 1 does
                        // not clear them.
                        PlayParitcle();
                        mStep = -1;
                        mGuideStep = 1;
                        mLeft.gameObject.SetActive(false);
                        mFiger.gameObject.SetActive(false);
                        ChangeStep(mGuideStep,mStep);
                    }

                    break;
                case 1:
                    // Sub-step 0 unlocks movement and shows mList[3]. A layer-19 trigger then
                    // moves to sub-step 1, which the else branch turns into stage 2.
                    if(smallstep == -1)
                    {
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        mGuidePanel.SetActive(true);
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("使用手柄左摇杆,坦克会按照拨动的方向移动");
                        }
                        else
                        {
                            mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("用手滑动摇杆,坦克会按照滑动的方向移动");
                        }
                    }
                    else if(smallstep == 0)
                    {
                        mIcon.gameObject.SetActive(true);
                        mBg.gameObject.SetActive(true);
                        mGuidePanel.SetActive(false);
                        mList[2].gameObject.SetActive(false);
                        mList[3].gameObject.SetActive(true);
                        mController.bCanMove = true;
                        mTitle1.text = Str.L("移动坦克");
                        mTitle2.text = Str.L("移动坦克至目标点");
                        mIcon.spriteName = "yaogan";
                        mIcon.MakePixelPerfect();
                    }else
                    {
                        // The next stage's intro is applied first; then the first enemy appears,
                        // movement is locked again and the drive marker hides.
                        mStep = -1;
                        mGuideStep = 2;
                        ChangeStep(mGuideStep,mStep);
                        mEnemy1.SetActive(true);
                        mController.bCanMove = false;
                        mList[3].gameObject.SetActive(false);
                    }
                    break;
                // Sub-steps run in this order: aim (0), fire (1), flank dialog (2), flank move to
                // mList[4] (3), damage dialog (4), flank fire (5), praise (6), drive-mode dialogs
                // (7 and 8), mode button (9) and drive to mList[5] (10). The marker steps 3 and 10
                // end through OnTriggerEnter, and step 9 through OnChangeModel.
                case 2:
                    if(smallstep == -1)
                    {
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        mGuidePanel.SetActive(true);
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("前方发现敌方坦克,瞄准敌方坦克并按下RT键就可以开炮攻击敌人.");
                        }
                        else
                        {
                            mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("前方发现敌方坦克,瞄准敌方坦克并按下火炮按钮就可以开炮攻击敌人.");
                        }
                        mJiaQian.gameObject.SetActive(false);
                    }
                    else if(smallstep == 0)
                    {
                        mIcon.gameObject.SetActive(true);
                        mBg.gameObject.SetActive(true);
                        mRight.gameObject.SetActive(true);
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mFiger.gameObject.SetActive(false);
                        }
                        else
                        {
                            mFiger.gameObject.SetActive(true);
                        }
                        mGuidePanel.SetActive(false);
                        mIcon.spriteName = "miaozhun";
                        mTitle1.text = Str.L("瞄准");
                        mTitle2.text = Str.L("滑动屏幕，旋转炮塔瞄准敌方坦克！");
                    }
                    else if(smallstep == 1)
                    {
                        // The fire button highlight stays on until sub-step 3 stops it.
                        PlayButtonEffect("Fire");
                        mRight.gameObject.SetActive(false);
                        
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mFiger.gameObject.SetActive(false);
                        }
                        else
                        {
                            mFiger.gameObject.SetActive(true);
                        }
                        mIcon.spriteName = "kaipao";
                        mTitle1.text = Str.L("开炮");
                        mTitle2.text = Str.L("点击开炮按钮攻击敌方坦克！");
                        mFireButton.SetActive(true);
                    }else if(smallstep == 2)
                    {
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        mGuidePanel.SetActive(true);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("敌人的正面装甲很厚,我们来尝试移动到敌人侧面攻击它的弱点.");
                    }else if(smallstep == 3)
                    {
                        mIcon.gameObject.SetActive(true);
                        mBg.gameObject.SetActive(true);
                        mGuidePanel.SetActive(false);
                        
                        StopButtonEffect("Fire");
                        mFiger.gameObject.SetActive(false);
                        mIcon.spriteName = "part";
                        mController.bCanMove = true;
                        mTitle1.text = Str.L("弱点攻击");
                        mTitle2.text = Str.L("点击开炮按钮攻击敌方坦克的侧面或背面！");
                        // Movement is unlocked so the player can reach the flank marker, and the
                        // item overlay blocks the item buttons meanwhile.
                        mList[4].gameObject.SetActive(true);
                        mNotUse.gameObject.SetActive(true);
                        mJiaQian.gameObject.SetActive(true);
                    }else if(smallstep == 4)
                    {
                        mController.bCanMove = false;
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        mList[4].gameObject.SetActive(false);
                        mGuidePanel.SetActive(true);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("攻击坦克的侧面和背面,可以造成更高的伤害");
                    }else if(smallstep == 5)
                    {
                        mJiaQian.gameObject.SetActive(false);
                        mIcon.gameObject.SetActive(true);
                        mBg.gameObject.SetActive(true);
                        PlayButtonEffect("Fire");
                        mGuidePanel.SetActive(false);
                        mNotUse.gameObject.SetActive(false); 
                        mIcon.spriteName = "part";
                        // The right arrow returns only when the player has no locked target yet.
                        if(mController.mLockTarget == null)
                            mRight.gameObject.SetActive(true);
                        mTitle1.text = Str.L("弱点攻击");
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mTitle2.text = Str.L("点击RT键攻击敌方坦克的侧面或背面！");
                        }
                        else
                        {
                            mTitle2.text = Str.L("点击开炮按钮攻击敌方坦克的侧面或背面！");
                        }
                    }else if(smallstep == 6)
                    {
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        StopButtonEffect("Fire");
                        mController.bCanMove = false;
                        // Turret fire stays disabled through the dialogs until OnChangeModel turns
                        // it back on.
                        mController.bCanRotateFire = false;
                        mGuidePanel.SetActive(true);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("打的漂亮!我们给了敌人致命一击！下面再来尝试一下驾驶模式操作方式！");
						mButtonTry.SetActive(false); mButtonOk.SetActive(true);
                        mJiaQian.gameObject.SetActive(true);
                    }
                    else if(smallstep == 7)
                    {
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("驾驶模式操作更为便捷，可以使用自动瞄准按钮快速锁定敌人！"); 
                    }                   
                    else if(smallstep == 8)
                    {
						mButtonTry.SetActive(true); mButtonOk.SetActive(false);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("使用模式切换功能切换到驾驶模式");
                    }else if(smallstep == 9)
                    {
                        mIcon.gameObject.SetActive(true);
                        mBg.gameObject.SetActive(true);
                        mGuidePanel.SetActive(false);
                        mRight.gameObject.SetActive(false);
                        // The JiHui panel shows again for two seconds, and OnInitModel wires up
                        // the mode button. Movement stays locked until that button moves the
                        // tutorial to sub-step 10.
                        SetDestoryPanelShow();
                        mIcon.spriteName = "model";
                        mTitle1.text = Str.L("切换模式");
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mTitle2.text = Str.L("点击LB键切换到驾驶模式！");
                        }
                        else
                        {
                            mTitle2.text = Str.L("点击按钮切换到驾驶模式！");
                        }
                        OnInitModel();
                        mController.bCanMove = false;
                    }else if(smallstep == 10)
                    {
                        SetChangeModelShow();
                        mRight.gameObject.SetActive(false);
                        mController.bCanMove = true;
                        mIcon.spriteName = "model";
                        mTitle1.text = Str.L("切换模式");

                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mTitle2.text = Str.L("点击LB键切换到驾驶模式！");
                        }
                        else
                        {
                            mTitle2.text = Str.L("点击按钮切换到驾驶模式！");
                        }
                        // Sub-step 10 unlocks movement toward mList[5]; reaching it fires the
                        // trigger that leads to the else branch.
                        mList[5].gameObject.SetActive(true);

                    }else
                    {
                        // Stage 3 starts at sub-step -5 because it has five dialog lines, -5 to
                        // -1, before its first task at 0.
                        PlayParitcle();
                        mStep = -5;
                        mGuideStep = 3;
                        mList[5].gameObject.SetActive(false);
                        ChangeStep(mGuideStep,mStep);
                        mController.bCanMove = false;
                    }
                    break;
                case 3:
                    if(smallstep == -5)
                    {    
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        mGuidePanel.SetActive(true);
						 mButtonTry.SetActive(false); mButtonOk.SetActive(true);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("体会到两种操作的差异了么？驾驶模式更便捷 炮塔自动瞄准 炮手模式更灵活可自由控制炮塔.");
                    }else if(smallstep == -4)
                    {
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("您可以选择自己习惯的操作模式  也可以在战斗中根据战况快速切换."); 
                    }else if(smallstep == -3)
                    {
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("最后我们来体验道具的魅力！"); 
                    }else if(smallstep == -2)
                    {
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text = Str.L("在合适的战况下使用道具可以起到扭转局势的效果！");                 
                    }else if(smallstep == -1)
                    {
						mButtonTry.SetActive(true); mButtonOk.SetActive(false);
                        mGuidePanel.transform.Find("Label").GetComponent<UILabel>().text =Str.L("装备的道具会在屏幕的右下方显示出来,点击图标即可使用");
                    }else if(smallstep == 0)
                    {
                        // Movement stays locked for the item task, and mList[6] marks its place.
                        mController.bCanMove = false;
                        mList[6].gameObject.SetActive(true);
                        mIcon.gameObject.SetActive(true);
                        mBg.gameObject.SetActive(true);
                        if (JoyStick.JSHub.sEnableJs)
                        {
                            mFiger.gameObject.SetActive(false);
                        }
                        else
                        {
                            mFiger.gameObject.SetActive(true);
                        }
                        mGuidePanel.SetActive(false);
                        mNotUse.gameObject.SetActive(true);
                        mNotUse1.gameObject.SetActive(true);
                        mNotUse2.gameObject.SetActive(true);
                        mNotUse3.gameObject.SetActive(false);
                        mIcon.spriteName = "skill";
                        mTitle1.text = Str.L("使用道具");
                        mTitle2.text = Str.L("使用道具攻击敌方坦克！");

                        // Every item button except types 3 and 4 is put into guide mode with a
                        // string of its type plus 38; a type-1 button gets "39".
                        int count = ArenaGoodsController.sFireButtons.Count;
                        for (int i = 0; i < count; i++) 
                        {
                            OnClickFire fire = ArenaGoodsController.sFireButtons[i];
                            if (fire.type == 4  || fire.type == 3) continue;  
                            fire.SetGuide(fire.type, (fire.type + 38) + string.Empty); 
                        }
                        mEnemy2.gameObject.SetActive(true); 
                        // Items are highlighted in the order 3, 2, 1 across sub-steps 0 to 2, and
                        // the NotUse overlays are removed one at a time along the way.
                        PlayButtonEffect("3");
                    }else if(smallstep == 1)
                    {
                        PlayButtonEffect("2");
                        StopButtonEffect("3");

                        mNotUse.gameObject.SetActive(true);
                        mNotUse1.gameObject.SetActive(true);
                        mNotUse2.gameObject.SetActive(false);
                    }else if(smallstep == 2)
                    {
                        PlayButtonEffect("1");
                        StopButtonEffect("2");
                        mNotUse.gameObject.SetActive(true);
                        mNotUse1.gameObject.SetActive(false);
                    }else if(smallstep == 3)
                    {
                        StopButtonEffect("1");
                        // If the items already destroyed the second enemy, the fire prompt is
                        // skipped and the finish sub-step runs at once. The return stops this
                        // branch from showing the prompt after Next has already finished.
                        if(mEnemy2.gameObject.GetComponent<GudieAiController>().IsDie())
                        {
                            Next();
                            return;
                        }

                        PlayButtonEffect("Fire");
                        mNotUse.gameObject.SetActive(false);
                        mIcon.spriteName = "kaipao";
                        mTitle1.text = Str.L("开炮");
                        mTitle2.text = Str.L("点击开炮按钮摧毁面前的敌方坦克！");
                    }else if(smallstep == 4)
                    {
                        mList[6].gameObject.SetActive(false);
                        mIcon.gameObject.SetActive(false);
                        mBg.gameObject.SetActive(false);
                        // The finish effect is restarted with Stop then Play, and all task UI is
                        // hidden before the over panel appears.
                        mParticleOver.gameObject.SetActive(true);
                        mParticleOver.Stop();
                        mParticleOver.Play();
                        StopButtonEffect("Fire");
                        mFiger.gameObject.SetActive(false);
                        SetDestoryPanelShow();
                        mTitle1.gameObject.SetActive(false);
                        mTitle2.gameObject.SetActive(false);
                        mIcon.gameObject.SetActive(false);
                        mOverPanel.SetActive(true);
                        mBg.gameObject.SetActive(false);
                        // Setting mGuideStep to 4 without calling ChangeStep only marks the end.
                        // The scene switch happens when case 4 is entered again, either by
                        // the timer running out (still a success) or by a later Next().
                        mGuideStep = 4;
                    }
                    break;
                // Ends the tutorial. It stops Update, clears the global guide flag and the arena's
                // pooled objects, particles and bullets, then asks for the depot scene. It records
                // the outcome for the depot's result panel: a timeout through ForceToOver sets the
                // flag false, and a finish sets it true. The guide status becomes 3 either way.
                case 4:
                    mGuideStart = false;
                    GameManager.bGuide = false;

                    MapController.sMapController.ClearMapSprite();
                    ArenaObject.ClearArenaObject();
                    ArenaGoodsController.Clear();
                    ParticleManager.Instance().Clear();
                    BulletManager.Instance().Clear();
				SceneManager.SendChangeSceneMessage("DepotScene");
                    AsynLoadScene.StaticNetFinishLoading();

                    if (mForceOver == false)
                        DepotMessage.isOpenGuideResultPanel = true;   //新手引导成功
                    else
                        DepotMessage.isOpenGuideResultPanel = false; //新手引导失败   
                    TankNetDataHolder.sHaveGuideStatus = 3;  
                    break;
            }
        }

        public void SetRightHidden()
        {
            mRight.gameObject.SetActive(false);
        }

        /// <summary>
        /// Frames the joystick area only at stage 3 sub-step 0 and at stage 2 sub-steps 0 and 3; in
        /// any other state it returns at once.
        /// </summary>
        public void UpdateJoystickKuang(UnityEngine.Rect rect)
        {
            if (mGuideStep != 3 || mStep != 0)
            {
                if (mGuideStep != 2 || (mStep != 3 && mStep != 0))
                {
                    return;
                }
            }

            // The GUITexture is looked up by path once and cached. If the object or component is
            // absent, the call returns and the lookup is tried again next time.
            if (mUIKuang == null)
            {
                var obj = GameObject.Find("_Joystick_/_GudieBg_");
                if (obj == null)
                {
                    return ;
                }

                mUIKuang = obj.GetComponent<GUITexture>();
                if (mUIKuang == null)
                {
                    return ;
                }
            }

            // Grows the rect by 3 pixels on each side, so (100, 50, 80, 80) becomes (97, 47, 86,
            // 86).
            Rect inset = rect;
            inset.x -= 3;
            inset.y -= 3;
            inset.width += 6;
            inset.height += 6;

            mUIKuang.pixelInset = inset;
        }

        /// <summary>
        /// Shows the mode-switch button and hooks its press to OnChangeModel, adding UIPressed when
        /// the _box child has none. It sets the sprite from the main player's current mode:
        /// FreeMoveMode true shows _model_paota, otherwise _model_body. If _box is missing, nothing
        /// is wired and the button cannot advance the step.
        /// </summary>
        private void OnInitModel()
        {
            mModel.gameObject.SetActive(true);
            Transform temp = mModel.transform.FindChild("_box");
            UIPressed childPress = null;
            
            // FreeMoveMode is set on mController before the main player's mode is read below.
            mController.FreeMoveMode = true;
            if (temp != null)
            {
                mModelTrans = temp;
                childPress = temp.gameObject.GetComponent<UIPressed>();
                if(childPress == null)
                {
                    childPress = temp.gameObject.AddComponent<UIPressed>();
                }
                childPress.onPress = OnChangeModel;

                mModelSprite = temp.gameObject.GetComponentInChildren<UISprite>();
                // With the gamepad on, both the button sprite and its jiantou arrow switch to the
                // joystick guide atlas.
                if (JoyStick.JSHub.sEnableJs)
                {
                    mModelSprite.atlas = (UIAtlas) Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof (UIAtlas));
                    mModel.transform.FindChild("jiantou").gameObject.GetComponent<UISprite>().atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof (UIAtlas));
                }
                if (mModelSprite != null)
                {
                    var ctrl = ArenaPlayerController.GetMainPlayerController();
                    if (ctrl != null)
                    {
                        mModelSprite.spriteName = ctrl.FreeMoveMode ? "_model_paota" : "_model_body";
                    }
                }
            }
            UpdateTouch(canTouch);
        }

        /// <summary>
        /// The auto button's collider follows canTouch, while the mode button's collider is always
        /// enabled so it stays pressable.
        /// </summary>
        private void UpdateTouch(bool canTouch)
        {
            if (mAutoTrans != null)
            {
                mAutoTrans.GetComponent<BoxCollider>().enabled = canTouch;
            }
            if (mModelTrans != null)
            {
                mModelTrans.GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// Acts only at stage 2 sub-step 9, so presses at any other time are ignored. It re-enables
        /// turret fire and advances to sub-step 10 before swapping the sprite and FreeMoveMode
        /// between _model_body and _model_paota. Sub-step 10 is therefore already on screen when
        /// the mode flips.
        /// </summary>
        private void OnChangeModel()
        {
            if (mStep != 9 || mGuideStep != 2) return;

            mController.bCanRotateFire = true;
            Next();
            // The button's particle and arrow hints are hidden once it has been used.
            mModel.GetComponentInChildren<ParticleSystem>().gameObject.SetActive(false);
            mModel.gameObject.transform.FindChild("jiantou").gameObject.SetActive(false);
            if (mModelSprite.spriteName.Equals("_model_body"))
            {
                mModelSprite.spriteName = "_model_paota";
                mController.FreeMoveMode = true;
            }
            else if (mModelSprite.spriteName.Equals("_model_paota"))
            {
                mModelSprite.spriteName = "_model_body";
                mController.FreeMoveMode = false;
            }
        }
    }
}
