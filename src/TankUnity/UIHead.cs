/*
 * Shows a floating head display above a tank in the game world: name, level, team name, HP bar,
 * VIP and star badges, part icons, a buff label, a status sprite and a member-skill grid. On the
 * first camera lookup the widget is cloned from a shared template and placed under the UI camera's
 * anchor parent, and each child widget is cached into a field. OnInit fills the widgets from the
 * tank and arena data. Each frame, while mIsShow is true, Update projects the tank's "Cam_D001"
 * child into UI space and hides the widget when it is off screen. OnHpChanged and RefreshHp share
 * timer state that shows a trailing HP bar for about one second after each change.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
namespace TankUnity
{
    public class UIHead : MonoBehaviour
    {
        private Camera mGameCamera;
        public  Transform mTarget;
        /// <summary>
        /// The "Cam_D001" child of this tank; its world position is what the head widget follows.
        /// </summary>
        private Transform mLocation;

        private Camera uiCamera;
        private UILabel mDamage;
        private UILabel mName;

        private UILabel mHp;
        private UISlider mSlider;

        /// <summary>
        /// Star badge sprite; its sprite is chosen from IntensifyStar in OnInit.
        /// </summary>
        private UISprite mIntensifyStar;//强化星级
        private UISprite mVIP;

        private UISlider mSmoothSlider;
        private Vector3 mDamageLoc;
        private UILabel mUILevel;
        private UILabel mUIBuffer;
        /// <summary>
        /// Starting local position of the buff label, kept so each new effect name starts from the
        /// same spot.
        /// </summary>
        private Vector3 mUIBufferLoc;
        private UILabel mTeamName;
        /// <summary>
        /// Static, so the prefab is loaded once and every UIHead clones the same template.
        /// </summary>
        private static GameObject HeadUITemplate = null;
        private UISprite mUIFlag;
        /// <summary>
        /// Gates the per-frame positioning in Update; when false the widget is kept hidden.
        /// </summary>
        public bool mIsShow;
        private Transform mPartParent;
        public UnitGridUI mGrid;
        private UISprite mMutation;

        void Start()
        {
            mGameCamera =PlayerController.GetCachedCamera() ;

            // Looked up by name, so a tank model without this child leaves mLocation null.
            mLocation = transform.FindChild("Cam_D001");
            mIsShow = false;

            // Also builds the head widget, since GetTarget runs as soon as the UI camera is found.
            GetUICamera();
        }

        void Update()
        {
            if (mIsShow)
            {
                // Viewport coordinates run from 0 to 1 on screen; z is the distance in front of
                // the camera.
                Vector3 pos = mGameCamera.WorldToViewportPoint(mLocation.position);
                // Visible only when in front of the camera and strictly inside the viewport, e.g.
                // (0.5, 0.5, 12) shows while (1.2, 0.5, 12) or (0.5, 0.5, -3) hides.
                bool show = pos.z > 0f && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f;

                mTarget.gameObject.SetActive(show);
                if (show)
                {

                    // Converts the same viewport point into a world point of the UI camera so the
                    // widget lands over the tank.
                    mTarget.position = uiCamera.ViewportToWorldPoint(pos);
                    pos = mTarget.localPosition;
                    // Lifts the widget 30 local units above the projected point and flattens z so
                    // it stays on the UI plane.
                    pos.y += 30;
                    pos.z = 0f;
                    mTarget.localPosition = pos;

                    // Advances the trailing HP bar timer only while the widget is on screen.
                    RefreshHp();
                }
            }
            else if (null != mTarget)
            {
                mTarget.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Fetches the UI camera once, caches it, and on that first success builds the head widget
        /// through GetTarget; later calls just return the cached camera.
        /// </summary>
        private Camera GetUICamera()
        {
            if (null == uiCamera)
            {
                uiCamera = PlayerController.GetUICamera().camera;
                if (null == uiCamera)
                {
                    // Without a UI camera the widget is not built, so later calls try again.
                    return null;
                }

                GetTarget();
            }

            return uiCamera;
        }

        /// <summary>
        /// Creates the head widget the first time and caches every child widget by path; the child
        /// names must match the prefab or FindChild returns null. Requires uiCamera to be set,
        /// since the widget is parented beside its "Anchor" child.
        /// </summary>
        private Transform GetTarget()
        {
            if (null == mTarget)
            {
                if (null == HeadUITemplate)
                {
                    HeadUITemplate = ResourceManager.LoadResource<GameObject>("ui/Head_ui/HeadUI");
                }

                mTarget = GameObject.Instantiate(HeadUITemplate).transform;

                Transform anchor = uiCamera.transform.FindChild("Anchor");

                // Uses the anchor's parent rather than the anchor itself, so the widget sits at
                // the same level as the anchor.
                mTarget.parent = anchor.parent;
                mTarget.transform.localPosition = Vector3.one;
                mTarget.transform.localScale = Vector3.one;

                sDamageFather = mTarget.GetComponent<LabelFather>();
                mName = mTarget.FindChild("_Name").GetComponent<UILabel>();
                mHp = mTarget.FindChild("Progress/_Hp").GetComponent<UILabel>();
                mSlider = mTarget.FindChild("Progress/Progress Bar").GetComponent<UISlider>();
                mSmoothSlider = mTarget.FindChild("Progress/ProgressSlider").GetComponent<UISlider>();

                mIntensifyStar = mTarget.FindChild("_Star").GetComponent<UISprite>();
                mVIP = mTarget.FindChild("_VIP").GetComponent<UISprite>();

                mUILevel = mTarget.FindChild("_Level").GetComponent<UILabel>();
                mUIBuffer = mTarget.FindChild("_Buffer").GetComponent<UILabel>();
                mUIBufferLoc = mUIBuffer.transform.localPosition;
                mTeamName = mTarget.FindChild("_TeamName").GetComponent<UILabel>();
                mUIFlag = mTarget.FindChild("_Flag").GetComponent<UISprite>();

                mMutation = mTarget.FindChild("_Mutation").GetComponent<UISprite>();
                // The mutation sprite starts hidden and is only shown by UpdateGanRanBuffer.
                if (mMutation)
                {
                    mMutation.gameObject.SetActive(false);
                }

                // The part icon row is optional; if it exists, its "Unit_1" child becomes a hidden
                // template for cloning in UnitInit.
                Transform Tank_Units = mTarget.FindChild("Unit_Icons/Tank_Units");
                if (Tank_Units)
                {
                    mPartParent = Tank_Units;
                    Transform PartUI = Tank_Units.FindChild("Unit_1");
                    if (PartUI)
                    {
                        mIconUITmp = PartUI.GetComponent<UnitIconUI>();
                        mIconUITmp.gameObject.SetActive(false);

                    }
                }


            }

            return mTarget;
        }

        /// <summary>
        /// Adds a floating damage or heal number through LabelFather; e.g. -35 shows red "-35", 20
        /// shows green "+20", and 0 is ignored.
        /// </summary>
        public void OnDamageMsg(int val)
        {
            if (val == 0)
            {
                return;
            }

            // Makes sure the widget and sDamageFather exist before use.
            GetTarget();

            if (val < 0)
            {
                sDamageFather.Add(Color.red, "-" + (-val));
            }
            else
            {
                sDamageFather.Add(Color.green, "+" + val);
            }
        }

        LabelFather sDamageFather;

        /// <summary>
        /// Fills the widget for one tank. Guide mode gets fixed text and enemy styling; otherwise
        /// the colours depend on isTeam and the extra badges on data. Tanks without data skip the
        /// VIP, star and part icons.
        /// </summary>
        public void OnInit(TankPlayerInfo TankData, bool isTeam, PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
        {
            GetUICamera();
            // Clamps current HP to max, writing the clamped value back into TankData.
            if (TankData.CurHp > TankData.MaxHp)
            {
                TankData.CurHp = TankData.MaxHp;
            }

            mHp.text = (int)TankData.CurHp + "/" + (int)TankData.MaxHp;
            // E.g. CurHp 750 and MaxHp 1000 give a bar value of 0.75.
            mSlider.sliderValue = (TankData.CurHp * 1.0f) / TankData.MaxHp;
            UISprite foreground = mSlider.foreground.gameObject.GetComponent<UISprite>();

            if (mSmoothSlider)
            {
                // The trailing bar stays hidden until the first HP change.
                mSmoothSlider.gameObject.SetActive(false);
                mSmoothSlider.sliderValue = 1;
            }

            if (GameManager.bGuide)
            {
                mUILevel.text = "1";
                foreground.spriteName = "enemy_hp";
                mName.text = "[ff0000]"+Str.L("目标坦克") + "["+Str.L("轻")  +"]";
                // In this listing only the guide branch sets mIsShow to true.
                mIsShow = true;
                mSmoothSlider.foreground.gameObject.GetComponent<UISprite>().spriteName = "enemy_hp_1";
            }
            else
            {
                DataResearchData tankType = TankData.GetDataResearch();
                mUILevel.text = "" + tankType.m_TankLevel;
                if (!isTeam)
                {
                    foreground.spriteName = "enemy_hp";
                    mSmoothSlider.foreground.gameObject.GetComponent<UISprite>().spriteName = "enemy_hp_1";
                    // Names start with an 8-character colour tag such as "[ff0000]"; UpdateTeam
                    // relies on that length when it swaps colours.
                    mName.text = "[ff0000]" + TankData.mName;
                    if (data != null )
                    {
                        if (data.TeamsName != string.Empty && data.TeamsName != null)
                        {
                            mTeamName.text = "[ff0000]<" + data.TeamsName + ">";
                        }
                    }
                    if (mUIFlag)
                    {
                        mUIFlag.color = Color.red;
                    }

                }
                else
                {
                    foreground.spriteName = "friend_hp";
                    mSmoothSlider.foreground.gameObject.GetComponent<UISprite>().spriteName = "friend_hp_1";
                    mName.text = "[00ff00]" + TankData.mName;
                    if (data != null)
                    {
                        if (data.TeamsName != string.Empty && data.TeamsName != null)
                        {
                            mTeamName.text = "[00ff00]<" + data.TeamsName + ">";
                        }
                    }

                    if (mUIFlag)
                    {
                        mUIFlag.color = Color.green;
                    }
                }

                Vector3 wanPos = mUIFlag.transform.localPosition;
                Vector3 wanLocalScace = mUIFlag.transform.localScale;
                // Picks the flag shape and size by tank type; a type other than 0, 1 or 2 keeps
                // the flag's current sprite, scale and position.
                if (tankType.m_TankType == 0)
                {
                    mUIFlag.spriteName = "SanJiao";
                    wanLocalScace = new Vector3(31, 28, 1);
                    wanPos = new Vector3(-75.27f, 2.53f, 0);

                }
                else if (tankType.m_TankType == 1)
                {
                    mUIFlag.spriteName = "Yuan";
                    wanLocalScace = new Vector3(24, 24, 1);
                    wanPos = new Vector3(-75.27f, 0.34f, 0);
                }
                else if (tankType.m_TankType == 2)
                {
                    mUIFlag.spriteName = "level";
                    wanLocalScace = new Vector3(24, 24, 1);
                    wanPos = new Vector3(-75.27f, 0.34f, 0);
                }
                mUIFlag.transform.localScale = wanLocalScace;
                mUIFlag.transform.localPosition = wanPos;

                //vip

                float pos = (mName.relativeSize.x * mName.transform.localScale.x) / 2f;
                Vector3 vipPos = mVIP.transform.localPosition;
                vipPos.x = pos;
                mVIP.transform.localPosition = vipPos;


                if (data == null)
                {
                    return;
                }
                //是否显示Vip标记
                int mVipLevel = (int)data.VipLevel;
                // A VIP level of 3 shows sprite "v3"; zero or negative hides the badge.
                if (mVipLevel <= 0)
                {
                    mVIP.transform.gameObject.SetActive(false);
                }
                else
                {
                    mVIP.spriteName = "v" + mVipLevel;
                    mVIP.transform.gameObject.SetActive(true);
                    mVIP.MakePixelPerfect();
                }

                //显示星级
                int perLvStar = 20;
                // Integer division into 20-point tiers: 45 gives 2 and "Star2", 100 gives 5 and
                // "Star5". Tiers 0 and 1, and any tier above 5, take the else branch and show
                // "Star1".
                int starLv = (int)data.IntensifyStar / perLvStar;
                if (data.IntensifyStar != 0)
                {
                    if (starLv> 1 && starLv <= 2)
                    {
                        mIntensifyStar.spriteName = "Star2";
                    }
                    else if (starLv >2 && starLv <= 3)
                    {
                        mIntensifyStar.spriteName = "Star3";
                    }
                    else if (starLv >3 && starLv <= 4)
                    {
                        mIntensifyStar.spriteName = "Star4";
                    }
                    else if (starLv>4 && starLv <= 5)
                    {
                        mIntensifyStar.spriteName = "Star5";
                    }
                    else
                    {
                        mIntensifyStar.spriteName = "Star1";
                    }
                    mIntensifyStar.transform.GetComponent<UISprite>().enabled = true;
                }
                else
                {
                    // Without stars the sprite is only disabled, so its object stays active.
                    mIntensifyStar.spriteName = "Start0";
                    mIntensifyStar.transform.GetComponent<UISprite>().enabled = false;
                }
            }

            // For these two room code versions, part icons of other players are all hidden and
            // part setup is skipped.
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") ||
                GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))//客户端小于v1.0.3统一不显示别人的零件
            {
                int cnt = sUnitIcons.Count;
                for (var i = 0; i < cnt; i++)
                {
                    sUnitIcons[i].gameObject.SetActive(false);
                }
    
                return;
            }

            if (data != null)
            {
                // Part icons are built only when arena data is present.
                UnitInit(data.parts, data.SlotCount);
            }

            
        }


        /// <summary>
        /// Part icon clones made so far; the list grows across calls and is never shrunk here.
        /// </summary>
        private List<UnitIconUI> sUnitIcons = new List<UnitIconUI>();

        /// <summary>
        /// 战斗开始前的初始化，包括未激活槽以及激活零件的颜色初始化
        ///也处理生成icon数量问题因为不确定数量 每次生成相应数量
        /// </summary>
        /// <param name="Parts"></param>
        /// <param name="SlotCount"></param>
        void UnitInit(List<PROTO_ARENA_LOGIC.TParts> Parts,uint SlotCount)
        {
            int iconCnt = sUnitIcons.Count;
            int activeUnitCount = Parts.Count;
            int SlotCnt = (int)SlotCount;

            if (activeUnitCount < 1)
            {
                GameObject.Destroy(mIconUITmp.gameObject);
                return;
            }

            if (mIconUITmp)
            {
                // Runs activeUnitCount - iconCnt times, so it creates nothing when enough icons
                // already exist.
                for (var w = 0; w < activeUnitCount - iconCnt; w++)
                {
                    var GO = GameObject.Instantiate(mIconUITmp.gameObject) as GameObject;
                    GO.SetActive(true);
                    GO.transform.parent = mPartParent;
                    GO.transform.localScale = Vector3.one;
                    var icon = GO.GetComponent<UnitIconUI>();
                    icon.transform.localPosition = new Vector3(28 * w, 0, 0);
                    sUnitIcons.Add(icon);

                }
            }

            // Recounted so the loop below also covers the clones just added.
            iconCnt = sUnitIcons.Count;
            for (var i = 0; i < iconCnt; i++)
            {
                sUnitIcons[i].gameObject.SetActive(true);
               
                #region 未激活颜色
                // Slot rule: an icon within SlotCount gets the level-0 background and no part
                // image.
                if (i < SlotCount)
                {
                    sUnitIcons[i].mBgIcon.gameObject.SetActive(true);
                    sUnitIcons[i].mBgIcon.spriteName = TankEnums.PartHeadUIColor(0);
                    sUnitIcons[i].mUnitIcon.gameObject.SetActive(false);
                }
                #endregion

                #region 激活零件数
                //激活的前几格颜色随激活零件颜色
                if (i < activeUnitCount)
                {
                    sUnitIcons[i].mBgIcon.gameObject.SetActive(true);
                    DataPart dataPart = DataManager.GetDataPartById((int)Parts[i].id);
                    if (dataPart != null)
                    {
                        sUnitIcons[i].mUnitIcon.gameObject.SetActive(true);
                        // The part image sprite name is the part's mLoc value as text.
                        sUnitIcons[i].mUnitIcon.spriteName = string.Empty + dataPart.mLoc;
                    }
                    sUnitIcons[i].mBgIcon.spriteName = TankEnums.PartHeadUIColor((int)Parts[i].lv);
                }
                #endregion
            }
        }

        UnitIconUI mIconUITmp;
        /// <summary>
        /// Shows or hides the part icon row and the star badge together.
        /// </summary>
        public void ShowPartAndStart(bool isShow)
        {
            if (mPartParent)
            {
                mPartParent.gameObject.SetActive(isShow);
            }

            if (mIntensifyStar)
            {
                mIntensifyStar.gameObject.SetActive(isShow);
            }
        }

        private bool mIsOpen;

        /// <summary>
        /// Updates the HP text and bar and starts the trailing bar. It shows the previous HP
        /// fraction and lets RefreshHp hide it after about one second. E.g. max 1000, last 800, now
        /// 600: the trailing bar shows 0.8 behind the main bar at 0.6.
        /// </summary>
        public void OnHpChanged(int cur, int max)
        {
            GetUICamera();
            // Negative HP shows as 0.
            cur = Mathf.Max(cur, 0);
            mHp.text = cur + "/" + max;
            // First change: there is no previous value, so the trailing bar starts full.
            if (lastHp < 0)
            {
                lastHp = cur;
                curTime = 0;
                isRefreshStart = true;
                mSmoothSlider.gameObject.SetActive(true);
                mSmoothSlider.sliderValue = 1;
            }
            else
            {
                curTime = 0;
                isRefreshStart = true;
                mSmoothSlider.gameObject.SetActive(true);
                mSmoothSlider.sliderValue = lastHp * 1.0f / max;
                lastHp = cur;
            }
            mSlider.sliderValue = (cur * 1.0f / max);

        }
        /// <summary>
        /// Holds -1 until the first HP change; it then keeps the last HP shown, for the trailing
        /// bar.
        /// </summary>
        int lastHp = -1;
        int i;
        int sCount;
        float sCurTime;
        int rPerHp;

        bool isRefreshStart;

        float curTime;

        /// <summary>
        /// Runs from Update while the widget is visible; hides the trailing bar once more than one
        /// second of game time has built up since the last HP change.
        /// </summary>
        private void RefreshHp()
        {

            if (!isRefreshStart)
            {
                return;
            }
            curTime += GameManager.GetDeltaTime();

            if (curTime > 1)
            {

                isRefreshStart = false;
                curTime = 0;
                mSmoothSlider.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Puts the label back at full alpha and its saved position on each call, so a new effect
        /// name interrupts a fade that is still running.
        /// </summary>
        public void OnShowEffectName(string Name)
        {
            mUIBuffer.alpha = 1;
            mUIBuffer.transform.localPosition = mUIBufferLoc;
            mUIBuffer.text = Name;
            // Fades the label to alpha 0 over TankEnums.Default_Time.
            TweenAlpha.Begin(mUIBuffer.gameObject, TankEnums.Default_Time, 0);
        }

        //显示状态
        public void ShowGirdUI(uint sMemberID, uint sSkillID, uint sSkillLv)
        {
            if (mGrid)
            {
                // Member data is keyed by the member ID as a string.
                MemberData mTmpData = (MemberData)DataManager.s_MemberData[sMemberID + string.Empty];
                string sMenberName = string.Empty;

                if (mTmpData == null)
                {
                    return;
                }

                mGrid.mIcon.spriteName = "Member" + mTmpData.m_Icon;
                mGrid.mBg.spriteName = string.Empty + mTmpData.m_Quality;
                sMenberName = mTmpData.m_Name;

                // Skill data is keyed by skill ID and level joined with "_", e.g. skill 12 at
                // level 3 uses "12_3".
                MemberSkillData mSkillData = (MemberSkillData)DataManager.s_MemberSkills[(sSkillID + "_" + sSkillLv)];
                string sSkillNeme = string.Empty;

                if (mSkillData != null)
                {
                    sSkillNeme = mSkillData.m_Name;
                }

                // The grid shows only when both member and skill names are found.
                if (!string.IsNullOrEmpty(sMenberName) && !string.IsNullOrEmpty(sSkillNeme))
                {
                    mGrid.mLevel.text = "[ffffff]" + sMenberName;
                    Transform ResLabel = mGrid.transform.FindChild("4_SkillLevel");
                    if (ResLabel)
                    {
                        ResLabel.GetComponent<UILabel>().text = "[00ff00]" + sSkillNeme + Str.L("生效");
                    }

                    mGrid.gameObject.SetActive(true);
                    // Keeps the grid shown for 3 seconds; when the delay ends,
                    // OnTweenDelayFinished hides it.
                    var mTweenDelay = UITweener.Begin<TweenDelay>(mGrid.gameObject, 3);
                    mTweenDelay.onFinished = OnTweenDelayFinished;

                }
            }
        }

        private void OnTweenDelayFinished(UITweener ui)
        {
            ui.gameObject.SetActive(false);
        }


        /// <summary>
        /// Recolours the bars, flag and labels for a team change. It swaps the 8-character colour
        /// prefix that OnInit put on the name and team name.
        /// </summary>
        public void UpdateTeam(bool isTeam)
        {
            UISprite foreground = mSlider.foreground.gameObject.GetComponent<UISprite>();
            if (!isTeam)
            {
                foreground.spriteName = "enemy_hp";
                // Substring(8) drops the old colour tag, so mName must already hold at least 8
                // characters.
                mName.text = "[ff0000]" + mName.text.Substring(8);
                mSmoothSlider.foreground.gameObject.GetComponent<UISprite>().spriteName = "enemy_hp_1";
                if (mUIFlag)
                {
                    mUIFlag.color = Color.red;
                }
                // The team name is rewritten only if it holds more than its colour tag.
                if (mTeamName.text.Length>8)
                {
                    mTeamName.text = "[ff0000]" + mTeamName.text.Substring(8);
                }
            }
            else
            {
                foreground.spriteName = "friend_hp";
                mName.text = "[00ff00]" + mName.text.Substring(8);
                mSmoothSlider.foreground.gameObject.GetComponent<UISprite>().spriteName = "friend_hp_1";
                if (mUIFlag)
                {
                    mUIFlag.color = Color.green;
                }
                if (mTeamName.text.Length > 8)
                {
                    mTeamName.text = "[00ff00]" + mTeamName.text.Substring(8);
                }
            }
        }


        /// <summary>
        /// Clamps current HP to the new max, then updates through OnHpChanged, which also starts
        /// the trailing bar.
        /// </summary>
        public void UpdateMaxHp(int sCurHp, int sMaxHp)
        {
            sCurHp = Mathf.Min(sCurHp, sMaxHp);
            mHp.text = sCurHp + "/"+ sMaxHp;
            mSlider.sliderValue = (sCurHp * 1.0f / sMaxHp);

            OnHpChanged(sCurHp, sMaxHp);
        }

        /// <summary>
        /// Maps status type 0, 1 or 2 to a sprite name and shows the mutation sprite; any other
        /// type leaves it as it is.
        /// </summary>
        public void UpdateGanRanBuffer( int type)
        {
            string name = string.Empty;
            if (type == 0)
            {
                name = "green";
            }
            else if (type == 1)
            {
                name = "yellow";
            }
            else if (type == 2)
            {
                name = "red";
            }
            else
            {
                return;
            }

            if (mMutation)
            {
                mMutation.spriteName = name;
                mMutation.gameObject.SetActive(true);
            }

        }

        public void HiddenGanRanBuffer()
        {
            if (mMutation)
            {
                mMutation.gameObject.SetActive(false);
            }
        }
    }
}
