/*
 * Drives the member advancement panel: it reacts to game messages routed through GameManager and
 * fills a detail card for the member held in mInfo. It also shows up to five material slots drawn
 * from owned members in the same sort group, and the silver and medal cost of the member's next
 * advance step. Opening runs ListsClear, GetPanelObj, ExpendList, AdvancedMemberInfo, MemberExpend
 * and ExpendMoney in that order, because each later step reads the references or lists that an
 * earlier one fills. The public static lists mMembersSort and mSelectMembersID carry the
 * candidates and the chosen material ids between the open step and the later redraw in
 * MemberSelecToggle. Static data is looked up in MembersDataPool by the member's StdID as a
 * string.
 */
using UnityEngine;
using System;
using PROTO_MEMBER;
using System.Collections.Generic;

namespace TankUnity
{
    /// <summary>
    /// Implements IUIUpdate so GameManager can pass messages to UpdateUI for as long as the
    /// component is registered.
    /// </summary>
    public class MembersAdvancedUI : MonoBehaviour, IUIUpdate //  OBJ显示脚本
    {
        
        /// <summary>
        /// Set in Awake by the first instance that runs; later instances leave it pointing at that
        /// first one.
        /// </summary>
        public static MembersAdvancedUI mMembersAdvancedUI;
        /// <summary>
        /// The advancement panel and the selection panel are swapped by Toggle and
        /// AdvancedMemberInfo, which turn one on and the other off.
        /// </summary>
        public UnityEngine.GameObject mAdvancedObj;
        public UnityEngine.GameObject mMembersSelectObj;

        public UnityEngine.GameObject mAdvancedMemberInfoObj;
        public UISprite mAdvancedMember_Icon;
        public UISprite mAdvancedMember_IconBG;
        public UILabel  mAdvancedMember_Level;
        public UILabel mAdvancedMember_Name;
        public UILabel mAdvancedMember_Occupation;
        public UISprite mAdvancedMember_OccupationIcon;
        public UISprite mAdvancedMember_Quality;
        public UISprite mAdvancedMember_SkillBG;
        /// <summary>
        /// Five skill rows, resolved by GetPanelObj to the children Skills/Skill1001 to
        /// Skills/Skill1005; row i shows mInfo.Skills[i] or a locked placeholder.
        /// </summary>
        public UnityEngine.GameObject[] mAdvancedMember_Skills = new UnityEngine.GameObject[5];

        /// <summary>
        /// The member being advanced, replaced by commands 167 and 168; its StdID keys every
        /// data-pool lookup and its Id excludes it from the candidate list.
        /// </summary>
        public PROTO_MEMBER.TCltMemberInfo mInfo;
        private string mMemberId;

        /// <summary>
        /// Indexed by advance count: count 0 gives the empty string, so no rank prefix is shown,
        /// and counts 1 to 4 give entries that Start replaces with localized text.
        /// </summary>
        private string[] LevelStr = new string[] { string.Empty, "一阶", "二阶", "三阶", "四阶" };
        /// <summary>
        /// Indexed by MemberData.m_Type to label the member's occupation; Start localizes the
        /// entries.
        /// </summary>
        private string[] OccupationStr = new string[] { "车长", "炮手", "驾驶员", "指挥官" };
        /// <summary>
        /// Indexed by quality and read only when quality is nonzero and below the array length of
        /// 4, so qualities 1 to 3 pick a badge sprite.
        /// </summary>
        private string[] QualityStr = new string[] { string.Empty, "0_good", "0_better", "0_best" };
        /// <summary>
        /// Skill background sprite per quality, indexed directly by m_Quality for values 0 to 4.
        /// </summary>
        private string[] SkillQualityStr = new string[] { "1_skill_white", "1_skill_green", "1_skill_blue", "1_skill_purple", "1_skill_gold" };


        public UnityEngine.GameObject mMemberExpendObj;
        /// <summary>
        /// Parallel slot arrays: index j across ExpendBG, ExpendIcon, ExpendOccupationIcon, Quality
        /// and Level describes one material slot, taken from the child MemberN where N is j + 1.
        /// </summary>
        public UISprite[] ExpendBG = new UISprite[5];
        public UISprite[] ExpendIcon = new UISprite[5];
        public UISprite[] ExpendOccupationIcon = new UISprite[5];  
        public UISprite[] Quality = new UISprite[5];
        public UILabel[] Level = new UILabel[5];

        public UnityEngine.GameObject mMoneyObj;
        /// <summary>
        /// Medal_3 shows the medals needed, Medal_1 the player's medals and Medal_2 the separator
        /// between them.
        /// </summary>
        public UILabel mNeedMedalNum;
        public UILabel mMedalNum;
        /// <summary>
        /// Diamond_3 shows the silver needed, Diamond_1 the player's silver and Diamond_2 the
        /// separator; ExpendMoney writes the numbers and SetUILabelColor tints all three.
        /// </summary>
        public UILabel mNeedMoneyNum;
        public UILabel mMoneyNum;
        public UILabel mDiamond_2;
        public UILabel mMedal_2;
        public UITable mSkillTable;

        /// <summary>
        /// Owned members whose m_MembersSort equals that of mInfo's template, excluding mInfo
        /// itself; ExpendList clears and rebuilds it.
        /// </summary>
        public static List<PROTO_MEMBER.TCltMemberInfo> mMembersSort = new List<PROTO_MEMBER.TCltMemberInfo>();
        /// <summary>
        /// Ids of the members chosen as materials, in slot order; MemberExpend appends the default
        /// picks and MemberSelecToggle draws the slots from it.
        /// </summary>
        public static List<string> mSelectMembersID = new List<string>(); //自己选择了哪些

        void Awake()
        {
            // Registering here, before Start, lets the panel receive messages as soon as the
            // object exists.
            GameManager.RegisterUIUpdateObserver(this);

            // GetComponent on this object returns a MembersAdvancedUI component, so the static
            // ends up referencing this object's component.
            if (null == mMembersAdvancedUI)
                mMembersAdvancedUI = (MembersAdvancedUI)gameObject.GetComponent<MembersAdvancedUI>();

        }

        void Start()
        {
            // Replaces each non-empty rank and occupation entry with its localized text once per
            // instance; the empty rank entry is kept so advance count 0 still shows nothing.
            for (int i = 0; i < LevelStr.Length; ++i)
            {
                if (LevelStr[i] != string.Empty)
                    LevelStr[i] = Str.L(LevelStr[i]);
            }
            for (int i = 0; i < OccupationStr.Length; ++i)
            {
                if (OccupationStr[i] != string.Empty)
                    OccupationStr[i] = Str.L(OccupationStr[i]);
            }
        }

        void Update()
        {
            


        }
        void OnDestroy()
        {
            // Unregistering stops GameManager from passing messages to a destroyed component.
            GameManager.UnRegisterUIUpdateObserver(this);

        }

        public void UpdateUI(MessageObject Msg)
        {
            // Only normal command messages are handled; error-type messages are ignored.
            if (Msg.mType != (int)ERROR_MESSAGE_TYPE.NORMAL_COMMAND)
                return;

            // Each command is tested with its own if, but a message holds one mCmd so at most one
            // branch runs. Command 167 stores the member and builds the panel from scratch,
            // including the reference lookup.
            if (Msg.mCmd == (int)GLOBAL_COMMAND.TEMP_COMMAND_167)
            {
                mInfo = (PROTO_MEMBER.TCltMemberInfo)Msg.mObj;
                OpenAdvancedUI();
            }
            // Command 168 stores new member info and redraws without GetPanelObj, so it relies on
            // references found by an earlier open or assigned in the inspector.
            if (Msg.mCmd == (int)GLOBAL_COMMAND.TEMP_COMMAND_168)
            {
                mInfo = (PROTO_MEMBER.TCltMemberInfo)Msg.mObj;
                UpDateAdvancedUI();
            }
            if (Msg.mCmd == (int)GLOBAL_COMMAND.TEMP_COMMAND_169)//CLOSE
            {
                CloseAdvancedUI();
            }
            // Command 170 switches to the selection panel.
            if (Msg.mCmd == (int)GLOBAL_COMMAND.TEMP_COMMAND_170)
            {
                Toggle();
            }
            // Command 173 returns from selection and redraws the slots from the ids currently in
            // mSelectMembersID.
            if (Msg.mCmd == (int)GLOBAL_COMMAND.TEMP_COMMAND_173)
            {
                MemberSelecToggle();
            }
            if (Msg.mCmd == (int)GLOBAL_COMMAND.TEMP_COMMAND_175)
            {
                // Command 175 refreshes only the cost labels, and only once a member has been
                // loaded.
                if (mInfo != null)
                    ExpendMoney(mInfo.StdID.ToString());
            }           
        }

        /// <summary>
        /// Resolves panel references by hierarchy path, filling only fields that are still null so
        /// references set in the inspector are kept.
        /// </summary>
        void GetPanelObj()
        {
            // GameObject.Find matches only active objects, so these panels must be active in the
            // hierarchy the first time this runs.
            if (null == mAdvancedObj)
                mAdvancedObj = GameObject.Find("UI Root (2D)/Camera/_NewerMemberUI/Advanced/MembersAdvanced").gameObject;
            if (null == mMembersSelectObj)
                mMembersSelectObj = GameObject.Find("UI Root (2D)/Camera/_NewerMemberUI/Advanced/MembersSelect").gameObject;
            
            if (null == mAdvancedMemberInfoObj)
                mAdvancedMemberInfoObj = mAdvancedObj.gameObject.transform.FindChild("AdvancedMemberInfoObj").gameObject;
            if (null == mAdvancedMember_Icon)
                mAdvancedMember_Icon = mAdvancedMemberInfoObj.transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
            if (null == mAdvancedMember_IconBG)
                mAdvancedMember_IconBG = mAdvancedMemberInfoObj.transform.FindChild("IconBG").gameObject.GetComponent<UISprite>();
            if (null == mAdvancedMember_Level)
                mAdvancedMember_Level = mAdvancedMemberInfoObj.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
            if (null == mAdvancedMember_Name)
                mAdvancedMember_Name = mAdvancedMemberInfoObj.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
            if (null == mAdvancedMember_Occupation)
                mAdvancedMember_Occupation = mAdvancedMemberInfoObj.transform.FindChild("Occupation").gameObject.GetComponent<UILabel>();
            if (null == mAdvancedMember_OccupationIcon)
                mAdvancedMember_OccupationIcon = mAdvancedMemberInfoObj.transform.FindChild("OccupationIcon").gameObject.GetComponent<UISprite>();
            if (null == mAdvancedMember_Quality)
                mAdvancedMember_Quality = mAdvancedMemberInfoObj.transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            if (null == mAdvancedMember_SkillBG)
                mAdvancedMember_SkillBG = mAdvancedMemberInfoObj.transform.FindChild("SkillSprite").gameObject.GetComponent<UISprite>();
            if (null == mSkillTable)
                mSkillTable = mAdvancedMemberInfoObj.transform.FindChild("Skills").gameObject.GetComponent<UITable>();
            // Child names are built from the index: i = 0 looks for Skills/Skill1001 and i = 4 for
            // Skills/Skill1005.
            for (int i = 0; i < mAdvancedMember_Skills.Length; i++)
            {
                if (null == mAdvancedMember_Skills[i])
                    mAdvancedMember_Skills[i] = mAdvancedMemberInfoObj.transform.FindChild("Skills/Skill100" + (i + 1)).gameObject;
            }

            // Unlike the other fields, the five slot arrays are reassigned on every call whenever
            // the MemberExpend object exists.
            if (mMemberExpendObj == null)
                mMemberExpendObj = mAdvancedObj.gameObject.transform.FindChild("MemberExpend").gameObject;
            if (mMemberExpendObj)
            {
                // i runs from 1 to 5 to match the child names Member1 to Member5, while the arrays
                // use i - 1 for indexes 0 to 4.
                for (int i = 1; i < 6; ++i)
                {
                    ExpendBG[i - 1] = mMemberExpendObj.transform.FindChild("Member" + i + "/BG").gameObject.GetComponent<UISprite>();
                    ExpendIcon[i - 1] = mMemberExpendObj.transform.FindChild("Member" + i + "/MemberIcon").gameObject.GetComponent<UISprite>();
                    ExpendOccupationIcon[i - 1] = mMemberExpendObj.transform.FindChild("Member" + i + "/OccupationIcon").gameObject.GetComponent<UISprite>();
                    Quality[i - 1] = mMemberExpendObj.transform.FindChild("Member" + i + "/Quality").gameObject.GetComponent<UISprite>();
                    Level[i - 1] = mMemberExpendObj.transform.FindChild("Member" + i + "/Level").gameObject.GetComponent<UILabel>();
                }
            }

            if (null == mMoneyObj)
                mMoneyObj = mAdvancedObj.transform.FindChild("Money").gameObject;
            if (null == mNeedMedalNum)
                mNeedMedalNum = mMoneyObj.transform.FindChild("Medal_3").gameObject.GetComponent<UILabel>();
            if (null == mMedalNum)
                mMedalNum = mMoneyObj.transform.FindChild("Medal_1").gameObject.GetComponent<UILabel>();
            if (null == mNeedMoneyNum)
                mNeedMoneyNum = mMoneyObj.transform.FindChild("Diamond_3").gameObject.GetComponent<UILabel>();
            if (null == mMoneyNum)
                mMoneyNum = mMoneyObj.transform.FindChild("Diamond_1").gameObject.GetComponent<UILabel>();
            if (null == mDiamond_2)
                mDiamond_2 = mMoneyObj.transform.FindChild("Diamond_2").gameObject.GetComponent<UILabel>();
            if (null == mMedal_2)
                mMedal_2 = mMoneyObj.transform.FindChild("Medal_2").gameObject.GetComponent<UILabel>();
        }

        /// <summary>
        /// The lists are cleared first and references resolved before the member, slots and cost
        /// are drawn; ExpendMoney comes last because it returns early until AdvancedMemberInfo has
        /// activated the panel.
        /// </summary>
        void OpenAdvancedUI()
        {
            // MemberExpend appends to mSelectMembersID, so without this clear a reopen would add
            // the default picks a second time.
            ListsClear();
            GetPanelObj();
            ExpendList(mInfo.StdID.ToString());
            AdvancedMemberInfo(mInfo.StdID.ToString());
            MemberExpend(mInfo.StdID.ToString());
            ExpendMoney(mInfo.StdID.ToString());

        }
        /// <summary>
        /// Same steps as OpenAdvancedUI except the reference lookup; the default material picks are
        /// recomputed, so any earlier selection is replaced.
        /// </summary>
        void UpDateAdvancedUI()
        {
            ListsClear();
            ExpendList(mInfo.StdID.ToString());
            AdvancedMemberInfo(mInfo.StdID.ToString());
            MemberExpend(mInfo.StdID.ToString());
            ExpendMoney(mInfo.StdID.ToString());
        }
        void CloseAdvancedUI()
        {
            // Clearing here leaves no stale candidates or selections for the next open.
            ListsClear();

            if (mAdvancedObj.activeSelf)
                mAdvancedObj.SetActive(false);
            // The main members screen is shown again only if it has registered its static
            // instance.
            if (MembersMainUI.mMainUI != null)
                MembersMainUI.mMainUI.Show();
        }
        /// <summary>
        /// Hides the advancement panel and shows the selection panel, then broadcasts
        /// TEMP_COMMAND_171 once the panels have been switched.
        /// </summary>
        void Toggle()
        {
            if (mAdvancedObj.activeSelf)
                mAdvancedObj.SetActive(false);
            if (!mMembersSelectObj.activeSelf)
                mMembersSelectObj.SetActive(true);

            DepotMessage.SendGameMessage((int)GLOBAL_COMMAND.TEMP_COMMAND_171);

        }
        /// <summary>
        /// Redraws the panel after selection; the slot loop below mirrors MemberExpend but reads
        /// ids from mSelectMembersID instead of picking the first candidates.
        /// </summary>
        void MemberSelecToggle()
        {
            // Rebuilds mMembersSort without calling ListsClear, so the player's chosen ids in
            // mSelectMembersID survive.
            ExpendList(mInfo.StdID.ToString());
            AdvancedMemberInfo(mInfo.StdID.ToString());
            ExpendMoney(mInfo.StdID.ToString());

            MemberData sdata = null;
            // num is how many materials this advance step needs; slots at or beyond num are
            // hidden.
            int num = MembersDataPool.Pool().GetAdvancedNeedMemberNum(mInfo.StdID.ToString(), (uint)mInfo.AdvCount);
            for (int j = 0; j < 5; j++)
            {
                // A slot shows a member only if an id has been chosen for it and it lies within
                // the required count.
                if (j < mSelectMembersID.Count && j < num)
                {
                    string MemberID = mSelectMembersID[j];
                    string str = string.Empty;
                    PROTO_MEMBER.TCltMemberInfo qq = null;
                    // Finds the chosen id among the candidates to get its template StdID and its
                    // own level and advance count.
                    for (int i = 0; i < mMembersSort.Count; ++i)
                    {
                        if (MemberID == mMembersSort[i].Id)
                        {
                            qq = mMembersSort[i];
                            str = mMembersSort[i].StdID.ToString();
                            sdata = MembersDataPool.Pool().GetData(str);
                            break;
                        }
                    }
                    // If a lookup yields no data, an error is logged and the method returns,
                    // leaving the remaining slots as they were.
                    if (sdata == null)
                    {
                        Debug.LogError("  ^^^^^^^^^^^^^^^^^^^^^^^^    MemberSelecToggle()  sdata  IS  NULL   *********************************");
                        return;
                    }
                    if (!ExpendBG[j].gameObject.activeSelf)
                        ExpendBG[j].gameObject.SetActive(true);
                    // The slot background here is "1" followed by the quality, e.g. quality 2
                    // gives "12".
                    ExpendBG[j].spriteName = string.Format("1{0}",sdata.m_Quality);

                    if (!ExpendIcon[j].gameObject.activeSelf)
                        ExpendIcon[j].gameObject.SetActive(true);
                    ExpendIcon[j].spriteName = string.Format("Member{0}",sdata.m_Icon);

                    if (!ExpendOccupationIcon[j].gameObject.activeSelf)
                        ExpendOccupationIcon[j].gameObject.SetActive(true);
                    // Occupation icon names swap types 1 and 2: type 0 gives "30", type 1 gives
                    // "32" and type 2 gives "31"; any other type keeps the previous sprite name.
                    if (MembersDataPool.Pool().GetData(str).m_Type == 0)
                    {
                        ExpendOccupationIcon[j].spriteName = string.Format("3{0}", sdata.m_Type);
                    }
                    if (MembersDataPool.Pool().GetData(str).m_Type == 1)
                    {
                        ExpendOccupationIcon[j].spriteName = string.Format("3{0}", sdata.m_Type + 1);
                    }
                    if (MembersDataPool.Pool().GetData(str).m_Type == 2)
                    {
                        ExpendOccupationIcon[j].spriteName = string.Format("3{0}", sdata.m_Type - 1);
                    }
                    if (!Quality[j].gameObject.activeSelf)
                        Quality[j].gameObject.SetActive(true);
                    // Quality 0 hides the badge; qualities 1 to 3 use QualityStr, and higher
                    // values leave the sprite name unchanged.
                    if (sdata.m_Quality == 0)
                    {
                        if (Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(false);
                    }
                    else
                    {
                        if (!Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(true);
                        if (sdata.m_Quality < QualityStr.Length)
                            Quality[j].spriteName = QualityStr[sdata.m_Quality];
                    }
                    // Rank prefix, level and localized suffix are joined, e.g. AdvCount 1 and
                    // Level 30 give the first localized rank, then 30, then the suffix.
                    Level[j].text = string.Format("{0}{1}{2}", LevelStr[qq.AdvCount], qq.Level, Str.L("级"));
                }
                else
                {
                    // A required slot with no chosen member shows the "0_member_no" background; a
                    // slot beyond the required count is hidden completely.
                    if (j < num)
                    {
                        if (!ExpendBG[j].gameObject.activeSelf)
                            ExpendBG[j].gameObject.SetActive(true);
                        ExpendBG[j].spriteName = "0_member_no";

                        if (ExpendIcon[j].gameObject.activeSelf)
                            ExpendIcon[j].gameObject.SetActive(false);
                        if (ExpendOccupationIcon[j].gameObject.activeSelf)
                            ExpendOccupationIcon[j].gameObject.SetActive(false);
                        if (Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(false);
                    }
                    else 
                    {
                        if (ExpendBG[j].gameObject.activeSelf)
                            ExpendBG[j].gameObject.SetActive(false);
                        if (ExpendIcon[j].gameObject.activeSelf)
                            ExpendIcon[j].gameObject.SetActive(false);
                        if (ExpendOccupationIcon[j].gameObject.activeSelf)
                            ExpendOccupationIcon[j].gameObject.SetActive(false);
                        if (Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(false);
                    }
                    
                    // The level label is cleared for both empty and hidden slots.
                    Level[j].text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Fills the detail card from mInfo rather than from the ID argument, and makes this the
        /// visible panel by hiding the selection panel.
        /// </summary>
        void AdvancedMemberInfo(string ID)// 高级伙伴信息
        {
            MemberData data = null;
            MemberPro pData = null;
            MemberSkillData skillData = null;
            if (mInfo != null)
            {
                data = MembersDataPool.Pool().GetData((mInfo.StdID.ToString()));
                pData = MembersDataPool.Pool().GetPro((mInfo.StdID.ToString()), (int)(mInfo.Level));
            }
            if (!mAdvancedObj.activeSelf)
                mAdvancedObj.SetActive(true);
            if (mMembersSelectObj.activeSelf)
                mMembersSelectObj.SetActive(false);

            if (mAdvancedMember_Name)
                mAdvancedMember_Name.text = data.m_Name;

            if (mAdvancedMember_Icon)
                mAdvancedMember_Icon.spriteName = string.Format("Member{0}", data.m_Icon);

            if (mAdvancedMember_IconBG)
                mAdvancedMember_IconBG.spriteName = data.m_Quality.ToString();

            // Advance count picks the rank text; count 0 shows the empty first entry.
            if (mAdvancedMember_Level)
                mAdvancedMember_Level.text = LevelStr[mInfo.AdvCount];

            if (mAdvancedMember_Occupation)
                mAdvancedMember_Occupation.text = OccupationStr[data.m_Type];

            if (mAdvancedMember_OccupationIcon)
            {
                // The icon name is "3" followed by an adjusted type number; types not matched by
                // any case keep the previous sprite.
                switch (data.m_Type)
                {
                    case (int)EBIT_MemberOccupation.MEMBEROCC_ENGINEMAN:
                        {
                            mAdvancedMember_OccupationIcon.spriteName = string.Format("3{0}", data.m_Type);
                            break;
                        }
                    case (int)EBIT_MemberOccupation.MEMBEROCC_CANNONERS:
                        {
                            mAdvancedMember_OccupationIcon.spriteName = string.Format("3{0}",data.m_Type +1);
                            break;
                        }
                    case (int)EBIT_MemberOccupation.MEMBEROCC_DRIVERS:
                        {
                            mAdvancedMember_OccupationIcon.spriteName = string.Format("3{0}",data.m_Type -1);
                            break;
                        }
                    case (int)EBIT_MemberOccupation.MEMBEROCC_REVER:
                        {
                            mAdvancedMember_OccupationIcon.spriteName = string.Format("3{0}",data.m_Type);
                            break;
                        }
                    default:
                        break;
                }
            }

            if (mAdvancedMember_Quality)
            {
                // Same badge rule as in the slots: quality 0 hides it, and values outside 1 to 3
                // leave the sprite name unchanged.
                if (data.m_Quality == 0)
                {
                    if (mAdvancedMember_Quality.gameObject.activeSelf)
                        mAdvancedMember_Quality.gameObject.SetActive(false);

                }
                else
                {
                    if (!mAdvancedMember_Quality.gameObject.activeSelf)
                        mAdvancedMember_Quality.gameObject.SetActive(true);
                    if (data.m_Quality < QualityStr.Length)
                        mAdvancedMember_Quality.spriteName = QualityStr[data.m_Quality];
                }
            }

            // The skill background is indexed by quality with no range check, so quality must stay
            // within 0 to 4.
            if (mAdvancedMember_SkillBG)
                mAdvancedMember_SkillBG.spriteName = SkillQualityStr[data.m_Quality];

            UISprite SkillIcon = null;
            UILabel SkillName = null;
            UILabel SkillTips = null;
            for (int i = 0; i < mAdvancedMember_Skills.Length; ++i)
            {
                if (mAdvancedMember_Skills[i] != null)
                {
                    SkillIcon = mAdvancedMember_Skills[i].transform.FindChild("SkillIcon").gameObject.GetComponent<UISprite>();
                    SkillName = mAdvancedMember_Skills[i].transform.FindChild("SkillName").gameObject.GetComponent<UILabel>();
                    SkillTips = mAdvancedMember_Skills[i].transform.FindChild("SkillTips").gameObject.GetComponent<UILabel>();
                    // Skill rows up to the member's skill count show real skills; the remaining
                    // rows show a lock and the level at which the next skill unlocks.
                    if (i < mInfo.Skills.Count)
                    {
                        skillData = MembersDataPool.Pool().GetSkillData((int)mInfo.Skills[i].SkillID, (int)mInfo.Skills[i].SkillLevel);
                       
                        SkillIcon.spriteName = string.Format("skill{0}",skillData.m_Icon);
                        // Skill icons and the lock icon use different scales, so each branch sets
                        // localScale explicitly rather than keeping the previous row state.
                        SkillIcon.gameObject.transform.localScale = new Vector3(37f, 37f, 1f);

                        SkillName.text = skillData.m_Name;
                        SkillTips.text = skillData.m_Des;
                    }
                    else
                    {
                        SkillIcon.spriteName = "0_lock";
                        SkillIcon.gameObject.transform.localScale = new Vector3(22f, 30f, 1f);
                        SkillName.text = Str.L("未开启");
                        // The row index minus one is passed as the advance count to ask for the
                        // required level, e.g. row 3 asks for count 2.
                        int neesdLevel = MembersDataPool.Pool().GetAdvancedNeedLevel((mInfo.StdID.ToString()), (uint)(i - 1));
                        SkillTips.text = string.Format("{0}{1}", neesdLevel, Str.L("级后进阶可获得一个新技能。"));
                    }
                }
            }
            // Asks the NGUI table to lay out its skill rows again after their content has changed.
            if (mSkillTable)
                mSkillTable.repositionNow = true;
        }
               
        /// <summary>
        /// Fills the material slots with the first num candidates from mMembersSort and records
        /// their ids as the default selection; it needs ExpendList to have filled the candidates
        /// first.
        /// </summary>
        void MemberExpend(string ID)
        {
            int num = MembersDataPool.Pool().GetAdvancedNeedMemberNum(ID, (uint)mInfo.AdvCount);
            MemberData data = null;
            for (int j = 0; j < 5; j++)
            {
                if (j < mMembersSort.Count && j <num)
                {
                    string st = mMembersSort[j].StdID.ToString();
                    data = MembersDataPool.Pool().GetData(st);
                    // Appending here is the only place in this class that adds to
                    // mSelectMembersID; ListsClear must run first to avoid duplicates.
                    mSelectMembersID.Add(mMembersSort[j].Id);
                     

                    if (!ExpendBG[j].gameObject.activeSelf)
                        ExpendBG[j].gameObject.SetActive(true);
                    // The slot background here is the bare quality number, e.g. quality 2 gives
                    // "2".
                    ExpendBG[j].spriteName = data.m_Quality.ToString();

                    if (!ExpendIcon[j].gameObject.activeSelf)
                        ExpendIcon[j].gameObject.SetActive(true);
                    ExpendIcon[j].spriteName = string.Format("Member{0}", data.m_Icon);

                    if (!ExpendOccupationIcon[j].gameObject.activeSelf)
                        ExpendOccupationIcon[j].gameObject.SetActive(true);
                    // Same occupation mapping as in MemberSelecToggle: 0 gives "30", 1 gives "32",
                    // 2 gives "31".
                    if (MembersDataPool.Pool().GetData(st).m_Type == 0)
                    {
                        ExpendOccupationIcon[j].spriteName = string.Format("3{0}", data.m_Type);
                    }
                    if (MembersDataPool.Pool().GetData(st).m_Type == 1)
                    {
                        ExpendOccupationIcon[j].spriteName = string.Format("3{0}", data.m_Type + 1);
                    }
                    if (MembersDataPool.Pool().GetData(st).m_Type == 2)
                    {
                        ExpendOccupationIcon[j].spriteName = string.Format("3{0}", data.m_Type - 1);
                    }
                    if (!Quality[j].gameObject.activeSelf)
                        Quality[j].gameObject.SetActive(true);
                    if (data.m_Quality == 0)
                    {
                        if (Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(false);
                    }
                    else
                    {
                        if (!Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(true);
                        if (data.m_Quality < QualityStr.Length)
                            Quality[j].spriteName = QualityStr[data.m_Quality];
                    }
                    Level[j].text = string.Format("{0}{1}{2}", LevelStr[mMembersSort[j].AdvCount], mMembersSort[j].Level, Str.L("级"));
                }
                else
                {
                    // Example with num 3 and two candidates: slots 0 and 1 show members, slot 2
                    // shows the empty "0_member_no" frame, and slots 3 and 4 are hidden.
                    if (j < num)
                    {
                        if (!ExpendBG[j].gameObject.activeSelf)
                            ExpendBG[j].gameObject.SetActive(true);
                        ExpendBG[j].spriteName = "0_member_no";

                        if (ExpendIcon[j].gameObject.activeSelf)
                            ExpendIcon[j].gameObject.SetActive(false);
                        if (ExpendOccupationIcon[j].gameObject.activeSelf)
                            ExpendOccupationIcon[j].gameObject.SetActive(false);
                        if (Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(false);
                    }
                    else
                    {
                        if (ExpendBG[j].gameObject.activeSelf)
                            ExpendBG[j].gameObject.SetActive(false);
                        if (ExpendIcon[j].gameObject.activeSelf)
                            ExpendIcon[j].gameObject.SetActive(false);
                        if (ExpendOccupationIcon[j].gameObject.activeSelf)
                            ExpendOccupationIcon[j].gameObject.SetActive(false);
                        if (Quality[j].gameObject.activeSelf)
                            Quality[j].gameObject.SetActive(false);
                    }
                    Level[j].text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Collects owned members sharing the target template's m_MembersSort value; it clears the
        /// list first, so repeated calls do not accumulate.
        /// </summary>
        void ExpendList(string ID)//扩展MembersSort
        {
           int StdSort= MembersDataPool.Pool().GetData(ID).m_MembersSort;
            mMembersSort.Clear();

            for (int i = 0; i < MembersDataPool.Pool().sMemberItems.Count; ++i)
            {
                string stdId = MembersDataPool.Pool().sMemberItems[i].StdID.ToString();
                int sort = MembersDataPool.Pool().GetData(stdId).m_MembersSort;
                if (sort == StdSort)
                {
                    // Comparing by instance Id keeps other copies of the same template as
                    // candidates while excluding the member being advanced.
                    if(mInfo.Id != MembersDataPool.Pool().sMemberItems[i].Id)
                    mMembersSort.Add(MembersDataPool.Pool().sMemberItems[i]);
                }
            }

        }

        /// <summary>
        /// Writes the player's silver and medals and the cost of the next advance step, then tints
        /// each pair by affordability.
        /// </summary>
        void ExpendMoney(string ID)
        {

            // Returns early while the panel is missing or hidden, and when the template has no
            // data.
            if (null == mAdvancedObj || !mAdvancedObj.activeSelf)
                return;
            MemberData data = MembersDataPool.Pool().GetData(ID);
            if (data == null)
                return;

            // Current amounts are rewritten before SetUILabelColor runs because it prepends a
            // colour tag to the existing text; rewriting stops tags from piling up over repeated
            // refreshes.
            if (mMoneyNum)
                mMoneyNum.text = TankNetDataHolder.sPlayer.Silver.ToString();
            if (mMedalNum)
                mMedalNum.text = TankNetDataHolder.sPlayer.Medal.ToString();

            // Advance count chooses the cost tier: 0 uses tier 1, 1 uses tier 2, 2 uses tier 3,
            // and 3 or higher uses tier 4.
            switch (mInfo.AdvCount)
            {
                case 0:
                    if (mNeedMedalNum)
                        mNeedMedalNum.text = data.m_MedalNum_1.ToString();
                    if (mNeedMoneyNum)
                        mNeedMoneyNum.text = data.m_MoneyNum_1.ToString();
                       SetUILabelColor((int)TankNetDataHolder.sPlayer.Silver, data.m_MoneyNum_1, mMoneyNum, mNeedMoneyNum,mDiamond_2);
                       SetUILabelColor((int)TankNetDataHolder.sPlayer.Medal, data.m_MedalNum_1, mMedalNum, mNeedMedalNum,mMedal_2);
                    break;
                case 1:
                    if (mNeedMedalNum)
                        mNeedMedalNum.text = data.m_MedalNum_2.ToString();
                    if (mNeedMoneyNum)
                        mNeedMoneyNum.text = data.m_MoneyNum_2.ToString();
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Silver, data.m_MoneyNum_2, mMoneyNum, mNeedMoneyNum, mDiamond_2);
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Medal, data.m_MedalNum_2, mMedalNum, mNeedMedalNum, mMedal_2);
                    break;
                case 2:
                    if (mNeedMedalNum)
                        mNeedMedalNum.text = data.m_MedalNum_3.ToString();
                    if (mNeedMoneyNum)
                        mNeedMoneyNum.text = data.m_MoneyNum_3.ToString();
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Silver, data.m_MoneyNum_3, mMoneyNum, mNeedMoneyNum, mDiamond_2);
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Medal, data.m_MedalNum_3, mMedalNum, mNeedMedalNum, mMedal_2);
                    break;
                case 3:
                    if (mNeedMedalNum)
                        mNeedMedalNum.text = data.m_MedalNum_4.ToString();
                    if (mNeedMoneyNum)
                        mNeedMoneyNum.text = data.m_MoneyNum_4.ToString();
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Silver, data.m_MoneyNum_4, mMoneyNum, mNeedMoneyNum, mDiamond_2);
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Medal, data.m_MedalNum_4, mMedalNum, mNeedMedalNum, mMedal_2);
                    break;
                // Any count above 3 reuses the tier 4 costs.
                default:
                    if (mNeedMedalNum)
                        mNeedMedalNum.text = data.m_MedalNum_4.ToString();
                    if (mNeedMoneyNum)
                        mNeedMoneyNum.text = data.m_MoneyNum_4.ToString();
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Silver, data.m_MoneyNum_4, mMoneyNum, mNeedMoneyNum, mDiamond_2);
                     SetUILabelColor((int)TankNetDataHolder.sPlayer.Medal, data.m_MedalNum_4, mMedalNum, mNeedMedalNum, mMedal_2);
                    break;
            }

        }

        /// <summary>
        /// Empties both shared static lists.
        /// </summary>
        void ListsClear()
        {
            mMembersSort.Clear();
            mSelectMembersID.Clear();
        }

        /// <summary>
        /// Prefixes an NGUI colour tag to the held and needed labels and sets the separator to "/"
        /// with the same tag, so the three labels always share one colour.
        /// </summary>
        void SetUILabelColor(int num, int neednum, UILabel money, UILabel needmoney, UILabel label_3)
        {
            // Only a strict shortfall takes the first tag, so an equal amount counts as enough:
            // holding 800 against a need of 800 takes the second tag, while 500 against 800 takes
            // the first.
            if (num < neednum)
            {
                money.text = string.Format("[FF3131]{0}", money.text);
                needmoney.text = string.Format("[FF3131]{0}", needmoney.text);
                label_3.text = string.Format("[FF3131]{0}","/");
            }
            else
            {
                money.text = string.Format("[19DA3D]{0}", money.text);
                needmoney.text = string.Format("[19DA3D]{0}", needmoney.text);
                label_3.text = string.Format("[19DA3D]{0}","/");
            }
        }
    }
}
