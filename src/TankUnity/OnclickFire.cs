/*
 * Drives one fight-screen button that either fires through the player controller or uses an
 * ArenaGood item. The button shows a cooldown mask, a count label, a name and a shared item
 * lockout. Awake caches the child sprites and labels by name. Start registers the button in
 * ArenaGoodsController.sFireButtons and prepares it for guide or normal play, and InitFireTypeUI
 * must run before the DanJiaControll or PenHuoControll helpers are used. Update ticks the good's
 * cooldown and turns a held attack press into repeated OnClick calls. OnClick routes each press by
 * type, guide step and controller.mFireType, and using an item starts a lockout of
 * mCommonCoolTotalTime seconds on every registered non-attack button.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickFire : MonoBehaviour
    {
        /// <summary>
        /// Player that fires. InitFireTypeUI or SetGuide sets it; otherwise the first OnClick looks
        /// up an ArenaPlayerController.
        /// </summary>
        protected PlayerController controller;
        /// <summary>
        /// Gates OnClick. Awake, DeleteIcon, a good that is not ready and the shared lockout clear
        /// it; it is set again when the good is ready or the lockout ends.
        /// </summary>
        public bool enable = true;
        /// <summary>
        /// Compared against ArenaGood constants to decide between the attack path and the item
        /// path, which guide rules apply and which joystick hint is added.
        /// </summary>
        public int type;
        /// <summary>
        /// Item and cooldown data for this button. While it is null, Update does nothing.
        /// </summary>
        public ArenaGood good;
        public UISprite sForbidenImg;
        /// <summary>
        /// True from press to release of the attack button only; Update uses it to repeat OnClick.
        /// </summary>
        bool LongPress = false;
        /// <summary>
        /// Seconds the attack button has been held, compared with CheckLongPressTime (0.5 s).
        /// </summary>
        float PressTime = 0;
        float CheckLongPressTime = 0.5f;
        DanJiaControll mDanJia;
        PenHuoControll mPenHuo;
        static private Color mGrayColor = new Color(0.3f, 0.3f, 0.3f, 0.5f);
        UISprite mIconSprite;
        UILabel mLabel;
        UILabel mName;

        UISlider mSlider;
        /// <summary>
        /// "Foreground" sprite used as the per-good cooldown mask: a fill of 1 means just used and
        /// 0 means ready.
        /// </summary>
        UISprite mMarkBg;
        /// <summary>
        /// Separate mask for the shared item lockout, drawn by UpdateCommonCoolTime.
        /// </summary>
        UISprite mCommonCoolTime;
        /// <summary>
        /// Lockout flag and the real-time start and current time that UpdateCommonCoolTime
        /// compares.
        /// </summary>
        bool mCommonCool = false;
        float mCommonCoolTimeCur = 0;
        float mCommoncoolTimeLast = 0;
        /// <summary>
        /// Static, so changing it changes the lockout length for every button at once.
        /// </summary>
        static public float mCommonCoolTotalTime = 2;

        void Start()
        {
            // Only registered buttons take part in SetAllCommonTime's shared lockout.
            if (ArenaGoodsController.sFireButtons != null)
            {
                ArenaGoodsController.sFireButtons.Add(this);
            }
            if (!GameManager.bGuide)
            {
                // Outside the guide, the flashing hint child is switched off.
                SpriteFlashing sf = gameObject.GetComponentInChildren<SpriteFlashing>();
                if (sf != null)
                {
                    sf.gameObject.SetActive(false);
                }
            }
            else if (this.type != ArenaGood.sAttack)
            {
                // In the guide, item buttons start empty until SetGuide fills them. Awake has
                // already found the child objects that DeleteIcon switches off.
                DeleteIcon();
            }
            else
            {
                // The guide attack button gets a placeholder good (type -1, 3 s cooldown) so
                // Update has something to tick. The button starts hidden, with both fire-type
                // windows hidden by InitGuide.
                good = new ArenaGood();
                good.type = -1;
                good.cooltime = 3;
                this.enable = true;
                this.gameObject.SetActive(false);
                InitGuide();
            }
            if (JoyStick.JSHub.sEnableJs) //摇杆开启
            {
                if (type == ArenaGood.sJianSu)
                {
                    JoyStick.Function.JSUtil.AddSpriteToGMGuide(this.gameObject, "A_21", new Vector3(-4f, 19f, -5f));
                }
                if (type == ArenaGood.sChenMo)
                {
                    JoyStick.Function.JSUtil.AddSpriteToGMGuide(this.gameObject, "X_18", new Vector3(-4f, 19f, -5f));
                }
                if (type == ArenaGood.sNingZhi)
                {
                    JoyStick.Function.JSUtil.AddSpriteToGMGuide(this.gameObject, "Y_15", new Vector3(-4f, 19f, -5f));
                }
                if (type == 3)
                {
                    JoyStick.Function.JSUtil.AddSpriteToGMGuide(this.gameObject, "B_14", new Vector3(-4f, 19f, -5f));
                }
                if (type == ArenaGood.sAttack)
                {
                    // FindChild looks only at direct children, so a missing "Icon" child throws
                    // here.
                    UISprite iconSprite1 = this.gameObject.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
                    iconSprite1.atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof(UIAtlas));
                    iconSprite1.spriteName = "fire";
                }
            }


        }

        #region GUIDE引导
        /// <summary>
        /// Turns this button into a single-use guide item: a tool good with count 1, the given
        /// resource id and a 10 s cooldown. The localized name is chosen by comparing id with the
        /// same constants used for type, and an id matching none of them leaves the name empty. The
        /// controller comes from FindObjectOfType, so it is null if no ArenaPlayerController
        /// exists.
        /// </summary>
        public void SetGuide(int id, string iconName)
        {
            this.gameObject.SetActive(true);
            good = new ArenaGood();
            good.count = 1;
            good.type = ArenaGood.sTool; // 暂时是工具
            good.resID = id;
            good.cooltime = 10;
            mLabel.gameObject.SetActive(true);
            mName.gameObject.SetActive(true);

            string name = string.Empty;
            if (id == ArenaGood.sJianSu)
            {
                name = Str.L("减速");
            }
            else if (id == ArenaGood.sChenMo)
            {
                name = Str.L("沉默");
            }
            else if (id == ArenaGood.sNingZhi)
            {
                name = Str.L("凝滞");
            }

            mIconSprite.gameObject.SetActive(true);
            mMarkBg.gameObject.SetActive(true);

            SetIcon(iconName, good.count, name);

            this.enable = true;
            this.controller = ((ArenaPlayerController)(FindObjectOfType(typeof(ArenaPlayerController))));
        }
        #endregion

        /// <summary>
        /// Tints only the icon sprite; SetWhite restores it.
        /// </summary>
        public void SetGray()
        {
            mIconSprite.color = mGrayColor;
        }

        public void SetWhite()
        {
            mIconSprite.color = Color.white;
        }
        /// <summary>
        /// Empties the button. A null good stops Update, and a false enable blocks OnClick, so the
        /// item paths never reach a null good through a normal click.
        /// </summary>
        public void DeleteIcon()
        {
            good = null;
            this.gameObject.SetActive(false);
            mLabel.gameObject.SetActive(false);
            mName.gameObject.SetActive(false);
            mIconSprite.gameObject.SetActive(false);
            mMarkBg.gameObject.SetActive(false);
            this.enable = false;
        }

        /// <summary>
        /// Throws if good is null, for example after DeleteIcon.
        /// </summary>
        public void SetCount()
        {
            mLabel.text = good.count + string.Empty;
        }

        /// <summary>
        /// Only the attack button tracks presses. Both edges reset PressTime, so each new hold
        /// waits the full 0.5 s. Releasing in the FireType_2_Penhuo mode stops firing, because
        /// Update keeps renewing held fire each frame.
        /// </summary>
        void OnPress(bool isDown)
        {
            if (type != ArenaGood.sAttack)
            {
                return;
            }

            PressTime = 0;
            if (isDown)
            {
                LongPress = true;
            }
            else
            {
                LongPress = false;
                if (controller != null && controller.mFireType == FireType.FireType_2_Penhuo)
                {
                    controller.StopFire(true);
                }
            }
        }
        /// <summary>
        /// GameObject.Find returns only active objects, so both windows must be active at these
        /// paths, otherwise SetActive throws.
        /// </summary>
        public void InitGuide()
        {
            GameObject mInputWinDanJia = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/DanJia");
            GameObject mInputWinPenHuo = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/Penhuo");
            mInputWinDanJia.gameObject.SetActive(false);
            mInputWinPenHuo.gameObject.SetActive(false);
        }

        /// <summary>
        /// The parameter named type hides the field type, so inside this method type is the
        /// FireType argument. The matching window is initialized with the controller and the other
        /// is hidden; any other FireType hides both. Only the matching helper reference is stored,
        /// and the other keeps its old value.
        /// </summary>
        public void InitFireTypeUI(FireType type, PlayerController con)
        {
            GameObject mInputWinDanJia = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/DanJia");
            GameObject mInputWinPenHuo = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/Penhuo");
            controller = con;
            {
                if (type == FireType.FireType_1_Danjia)
                {
                    mDanJia = mInputWinDanJia.GetComponent<DanJiaControll>();
                    mDanJia.Init(controller);
                    mInputWinPenHuo.gameObject.SetActive(false);
                }
                else if (type == FireType.FireType_2_Penhuo)
                {
                    mPenHuo = mInputWinPenHuo.GetComponent<PenHuoControll>();
                    mPenHuo.Init(controller);
                    mInputWinDanJia.gameObject.SetActive(false);
                }
                else
                {
                    mInputWinDanJia.gameObject.SetActive(false);
                    mInputWinPenHuo.gameObject.SetActive(false);
                }
            }
        }

        void Update()
        {
            if (good == null)
            {
                return;
            }
            good.updateTime();

            // The shared lockout is updated before the ready check on every frame that has a good.
            UpdateCommonCoolTime();

            if (!good.canuse)
            {
                this.enable = false;
                // Remaining fraction of the cooldown. For example, with cooltime 3 and 1 s since
                // lastTime, the fill is (3 - 1) / 3 ≈ 0.67. A cooltime of 0 would make this
                // infinite or NaN.
                mMarkBg.fillAmount = (good.cooltime - (good.curtime - good.lastTime)) / good.cooltime;
            }
            else
            {
                mMarkBg.fillAmount = 0;
                // This resets enable even during a shared lockout. OnClick checks mCommonCool on
                // its own, so the lockout still blocks.
                this.enable = true;
                if (this.type == ArenaGood.sAttack && this.controller != null && this.controller.mFireType == FireType.FireType_1_Danjia)
                {
                    TankDataInfo mInfo = controller.GetCachedPlayer().mTankInfo;
                }
            }


            // After 0.5 s of holding, OnClick runs every frame until release, because PressTime is
            // not reset after a shot. At 60 frames per second this starts around frame 30.
            // OnClick's own guards still decide whether anything fires.
            if (type == ArenaGood.sAttack && LongPress)
            {
                PressTime += Time.deltaTime;
                if (PressTime >= CheckLongPressTime)
                {
                    OnClick();
                }
            }
        }

        /// <summary>
        /// Awake runs before Start, so the child references exist when Start may call DeleteIcon.
        /// </summary>
        void Awake()
        {
            InitSprite();
            this.enable = false;
        }
        /// <summary>
        /// Walks this object and its active descendants, matching exact names. A later match
        /// overwrites an earlier one, and a name that is never found leaves its field null, so
        /// later calls that use it throw.
        /// </summary>
        public void InitSprite()
        {
            Transform[] transforms = GetComponentsInChildren<Transform>();
            for (int i = 0, max = transforms.Length; i < max; ++i)
            {
                if (transforms[i].name.Equals("Icon"))
                {
                    mIconSprite = transforms[i].GetComponent<UISprite>();
                }

                if (transforms[i].name.Equals("Foreground"))
                {
                    mMarkBg = transforms[i].GetComponent<UISprite>();
                }
                else if (transforms[i].name.Equals("Label"))
                {
                    mLabel = transforms[i].GetComponent<UILabel>();
                }
                else if (transforms[i].name.Equals("CommonCoolTime"))
                {
                    mCommonCoolTime = transforms[i].GetComponent<UISprite>();
                }
                else if (transforms[i].name.Equals("Name"))
                {
                    mName = transforms[i].GetComponent<UILabel>();
                }

            }
        }
        public void SetIcon(string icon, int goodscount, string name)
        {
            mIconSprite.spriteName = icon;
            mLabel.text = goodscount + string.Empty;
            mName.text = name;
        }

        public void SetCount(int count)
        {
            mLabel.text = count + string.Empty;
        }

        /// <summary>
        /// Every registered non-attack button enters the lockout, including this one when it is an
        /// item; the attack button is never locked. Needs sFireButtons to be non-null.
        /// </summary>
        private void SetAllCommonTime()
        {
            int max = ArenaGoodsController.sFireButtons.Count;
            for (int i = 0; i < max; ++i)
            {
                if (ArenaGoodsController.sFireButtons[i].type != ArenaGood.sAttack)
                {
                    ArenaGoodsController.sFireButtons[i].SetCommonTime(); 
                }
            }
        }

        /// <summary>
        /// Uses Time.realtimeSinceStartup, so the lockout counts real seconds regardless of
        /// Time.timeScale.
        /// </summary>
        public void SetCommonTime()
        {
            mCommonCool = true;
            mCommonCoolTimeCur = Time.realtimeSinceStartup;
            mCommoncoolTimeLast = Time.realtimeSinceStartup;
            this.enable = false;
            mCommonCoolTime.fillAmount = 1;
        }

        private void UpdateCommonCoolTime()
        {
            if (!mCommonCool)
            {
                return;
            }
            mCommonCoolTimeCur = Time.realtimeSinceStartup;

            // For example, 0.5 s after the start with a total of 2: (2 - 0.5) / 2 = 0.75.
            mCommonCoolTime.fillAmount = (mCommonCoolTotalTime - (mCommonCoolTimeCur - mCommoncoolTimeLast)) / mCommonCoolTotalTime;
            // The comparison is strict, so the lockout ends on the first frame after the total has
            // passed, and enable is restored then.
            if (mCommonCoolTimeCur > (mCommoncoolTimeLast + mCommonCoolTotalTime))
            {
                mCommonCool = false;
                this.enable = true;
                mCommoncoolTimeLast = 0;
            }
        }

        /// <summary>
        /// Refills the count to the maximum. This needs the helper for the current mode from
        /// InitFireTypeUI, and the FireType_1_Danjia branch also needs a non-null good, whose
        /// cooldown and mask it clears.
        /// </summary>
        public void FullSimplet()
        {
            TankDataInfo mTarget = controller.GetCachedPlayer().mTankInfo;
            mTarget.SimpleCurCount = mTarget.SimpleAllCount;
            if (controller.mFireType == FireType.FireType_2_Penhuo)//喷火
            {
                mPenHuo.ClearTime();
            }
            else if (controller.mFireType == FireType.FireType_1_Danjia)//单加
            {
                good.curtime = 0;
                good.canuse = true;
                mDanJia.ClearCD();
                mMarkBg.fillAmount = 0;
            }
        }

        /// <summary>
        /// Resolves the helper by path if InitFireTypeUI did not store it. Needs a controller.
        /// </summary>
        public void HiddenFireType()
        {
            if (controller.mFireType == FireType.FireType_1_Danjia)
            {
                if (mDanJia == null)
                {
                    mDanJia = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/DanJia").GetComponent<DanJiaControll>();
                }
                mDanJia.gameObject.SetActive(false);
            }
            else if (controller.mFireType == FireType.FireType_2_Penhuo)
            {
                if (mPenHuo == null)
                {
                    mPenHuo = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/Penhuo").GetComponent<PenHuoControll>();
                }
                mPenHuo.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Null until InitFireTypeUI has chosen FireType_2_Penhuo.
        /// </summary>
        public void ClearPenHuoCD()
        {
            mPenHuo.ClearTime();
        }

        /// <summary>
        /// Null until InitFireTypeUI has chosen FireType_1_Danjia or HiddenFireType has found it.
        /// </summary>
        public void Reduce()
        {
            mDanJia.Reduce();
        }

        /// <summary>
        /// At a count of zero, this starts the reload on the DanJiaControll window and marks the
        /// good unusable with cooltime SimpleSingleCD, so Update draws the mask. Otherwise it only
        /// passes the truncated count to the window.
        /// </summary>
        public void SetDanJiaCD()
        {
            TankDataInfo mInfo = controller.GetCachedPlayer().mTankInfo;
            if (mInfo.SimpleCurCount == 0)
            {
                mDanJia.StartCD();
                good.canuse = false;
                good.curtime = 0;
                good.cooltime = mInfo.SimpleSingleCD;
            }
            else
            {
                mDanJia.SetDanJia((int)mInfo.SimpleCurCount);
            }
        }

        /// <summary>
        /// Handles both a real click and the repeated calls from a held attack button.
        /// </summary>
        public void OnClick()
        {
            if (!enable || mCommonCool)
            {
                return;
            }

            // Looked up lazily; with no controller, or a dead one, the click does nothing.
            if (controller == null)
            {
                controller = ((ArenaPlayerController)(FindObjectOfType(typeof(ArenaPlayerController))));
            }
            if (controller == null)
            {
                return;
            }

            if (controller != null && controller.IsDie())
            {
                return;
            }

            if (GameManager.bGuide)
            {
                if (type != ArenaGood.sAttack)
                {
                    int stepNext = GuideController.sGuideController.GetCurSmallStep();

                    // In guide step 3, items must be used in a fixed order: small step 0 accepts
                    // ArenaGood.sNingZhi, step 1 accepts sChenMo and step 2 accepts sJianSu. The
                    // right button advances the guide; any other button returns without using
                    // anything. In other guide steps any item button gets through.
                    if (GuideController.sGuideController.GetCurGuideStep() == 3)
                    {
                        if ((stepNext == 0 && type == ArenaGood.sNingZhi)
                            || (stepNext == 1 && type == ArenaGood.sChenMo)
                            || (stepNext == 2 && type == ArenaGood.sJianSu))
                        {
                            GuideController.sGuideController.Next();
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Guide items are single use: the id is recorded, the count is reduced, the
                    // other items are locked out, the item fires locally and the button is
                    // emptied.
                    GuideController.sGuideController.mGoodsID = good.resID;
                    --good.count;

                    SetAllCommonTime();
                    controller.OnFire(good.resID);
                    DeleteIcon();
                    return;
                }
                else
                {
                    if (type == ArenaGood.sAttack && GuideController.sGuideController != null)
                    {
                        int stepNext = GuideController.sGuideController.GetCurSmallStep();
                        // The attack button is ignored during small steps 2–4 of guide step 2 and
                        // small steps 0–2 of guide step 3.
                        if (GuideController.sGuideController.GetCurGuideStep() == 2)
                        {
                            if (stepNext == 2 || stepNext == 3 || stepNext == 4)
                            {
                                return;
                            }

                        }
                        if (GuideController.sGuideController.GetCurGuideStep() == 3)
                        {
                            if (stepNext == 0 || stepNext == 1 || stepNext == 2)
                            {
                                return;
                            }
                        }
                    }
                }

            }
            // Type 4 fires through OnFire(-1), with the behaviour chosen by controller.mFireType;
            // every other type takes the item path below.
            if (type == 4)
            {
                if (GameManager.bGuide)
                {
                    if (GuideController.sGuideController.GetCurGuideStep() == 3)
                    {
                        int stepNext = GuideController.sGuideController.GetCurSmallStep();
                        if (stepNext == 0)
                        {
                            return;
                        }
                    }
                }
                // The FireType_1_Danjia, FireType_3_Huopao and default branches write to good, so
                // a good must already be set.
                TankDataInfo mInfo = controller.GetCachedPlayer().mTankInfo;
                if (controller.mFireType == FireType.FireType_1_Danjia)
                {
                    controller.OnFire(-1);

                    // The controller fires first; a count left below zero is then clamped to 0.
                    if (mInfo.SimpleCurCount <= 0)
                    {
                        mInfo.SimpleCurCount = 0;
                    } 
                    #region 调整按键后冷却代码可能用不到了
                    good.canuse = false;
                    good.lastTime = Time.realtimeSinceStartup;
                    good.cooltime = mInfo.FireCoolTime;
                    #endregion
                }
                else if (controller.mFireType == FireType.FireType_2_Penhuo)
                {
                    // With nothing left, OnPress(false) clears the hold and stops fire, but only
                    // for a button whose type is ArenaGood.sAttack. Otherwise fire continues only
                    // while LongPress is set, and a plain click stops it. The cooldown mask is
                    // hidden in this mode.
                    if (mInfo.SimpleCurCount <= 0)
                    {
                        mInfo.SimpleCurCount = 0;
                        OnPress(false);
                    }
                    else if (!LongPress)
                    {
                        controller.StopFire(true);
                    }
                    else
                    {
                        controller.OnFire(-1);
                    }

                    mMarkBg.gameObject.SetActive(false);
                }
                else if (controller.mFireType == FireType.FireType_3_Huopao)
                {
                    controller.OnFire(-1);
                    #region 调整按键后冷却代码可能用不到了
                    good.canuse = false;
                    good.lastTime = Time.realtimeSinceStartup;
                    good.cooltime = mInfo.FireCoolTime;
                    #endregion
                }
                else
                {
                    controller.OnFire(-1);
                    #region 调整按键后冷却代码可能用不到了
                    // Unlike the other branches, cooltime keeps its previous value here.
                    good.canuse = false;
                    good.lastTime = Time.realtimeSinceStartup;
                    #endregion
                }
            }
            else
            {
                // The item path needs a good with a count above zero that is ready.
                if ((good != null) && (good.count > 0) && (good.canuse))
                {
                    SetAllCommonTime();
                    good.canuse = false;
                    mMarkBg.fillAmount = 1;
                    // sTool fires locally by resID, while sBoom and sZone are sent to the server.
                    // Any other good.type still starts both cooldowns, but nothing fires and
                    // lastTime is not set.
                    switch (good.type)
                    {
                        case ArenaGood.sTool:
                            controller.OnFire(good.resID);
                            good.lastTime = Time.realtimeSinceStartup;
                            break;
                        case ArenaGood.sBoom:
                        case ArenaGood.sZone:
                            ArenaMessage.SendToServerArenaUseTool(good.resID);
                            good.lastTime = Time.realtimeSinceStartup;
                            break;

                    }
                }
            }
        }
    }
}
