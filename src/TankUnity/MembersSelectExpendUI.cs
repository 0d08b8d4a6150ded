/*
 * Builds and runs a picker listing candidate members for advancing the member held by
 * MembersAdvancedUI, and lets the player mark up to the required number. The component subscribes
 * to GameManager UI updates in Awake and unsubscribes in OnDestroy; UpdateUI acts only on MT_RES
 * messages and dispatches the open, toggle and close commands. Opening finds the panel, destroys
 * the old rows and instantiates one row per entry of MembersAdvancedUI.mMembersSort, filling it
 * from MembersDataPool. Chosen ids live as strings in the static
 * MembersAdvancedUI.mSelectMembersID, and each row's name carries its member Id, so a click
 * relayed through mSelectMembersItem maps back to that list.
 */
using System.Collections.Generic;
using PROTO_MEMBER;
using UnityEngine;

namespace TankUnity
{
    public class MembersSelectExpendUI : MonoBehaviour, IUIUpdate
    {
        public GameObject mMembersSelectObj;
        public UITable mMembersSelectParent;
        public UILabel mSelectNum;
        public UILabel mNeedNum;
        public UILabel mLevel;
        public UILabel mName;
        public UILabel mOccupation;
        public UILabel mProperty_1;
        public UILabel mProperty_2;
        public UISprite mMemberIcon;
        public UISprite mMemberBG;
        public UISprite mOccupationIcon;
        public UISprite mPropertyIcon;
        public UISprite mQualityIcon;
        public GameObject mSelectMark;
        public UISprite mSkillIcon;
        public GameObject[] mSkills = new GameObject[6];
        /// <summary>
        /// Indexed by the member's AdvCount, so it covers 0..4. Entry 0 is empty and gives a blank
        /// level label, and Start replaces the other entries with their localized text.
        /// </summary>
        private string[] LevelStr = new string[] { string.Empty, "一阶", "二阶", "三阶", "四阶" };
        /// <summary>
        /// Indexed directly by MemberData.m_Type 0..3; Start localizes these in place.
        /// </summary>
        private string[] OccupationStr = new string[] { "车长", "炮手", "驾驶员", "指挥官" };
        /// <summary>
        /// PropertyStr and SkillsStr are indexed by quality 0..4, the same grade scale MembersEnum
        /// uses.
        /// </summary>
        private string[] PropertyStr = new string[] { "1_attrs_white", "1_attrs_green", "1_attrs_blue", "1_attrs_purple", "1_attrs_gold" };
        private string[] SkillsStr = new string[] { "1_skill_white", "1_skill_green", "1_skill_blue", "1_skill_purple", "1_skill_gold" };
        /// <summary>
        /// Entry 0 is never read, because quality 0 hides the badge instead.
        /// </summary>
        private string[] QualityStr = new string[] { string.Empty, "0_good", "0_better", "0_best" };
        /// <summary>
        /// Set by MembersSelectBtn.OnClick just before it sends the toggle message;
        /// UpDateMemeberSelect reads it.
        /// </summary>
        public static GameObject mSelectMembersItem = null;

        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void Start()
        {
            for (int i = 0; i < LevelStr.Length; i++)
            {
                // Empty entries are left as they are instead of being passed to Str.L.
                if (LevelStr[i] != string.Empty)
                {
                    LevelStr[i] = Str.L(LevelStr[i]);
                }
            }

            for (int i = 0; i < OccupationStr.Length; i++)
            {
                if (OccupationStr[i] != string.Empty)
                {
                    OccupationStr[i] = Str.L(OccupationStr[i]);
                }
            }
        }

        void Update()
        {

        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Every observed message arrives here. Only responses of type MT_RES are handled, and
            // each command is tested separately.
            if (Msg.mType != (int)MessageType.MT_RES)
            {
                return;
            }

            if (Msg.mCmd == (int)MessageType.MET_OpenUpDateSelectMembersUI)
            {
                OpenMembersSelect();
            }

            if (Msg.mCmd == (int)MessageType.MET_UpDateMemeberSelect)
            {
                UpDateMemeberSelect();

            }

            if (Msg.mCmd == (int)MessageType.MET_CloseUpDateSelectMembersUI)
            {
                if (mMembersSelectObj.activeSelf)
                {
                    mMembersSelectObj.SetActive(false);
                }
            }
        }

        private void OpenMembersSelect()
        {
            // The lookup must come first, because Init writes to mSelectNum and mNeedNum, which it
            // may have just found.
            SetMembersSelectExpendUIObj();
            Init();
        }

        private void Init()
        {
            mSelectNum.text = (MembersAdvancedUI.mSelectMembersID.Count).ToString();
            // The number needed depends on the advancing member's StdID, used as a string key, and
            // on its current AdvCount.
            int tNeedMemberNum = MembersDataPool.Pool().GetAdvancedNeedMemberNum((MembersAdvancedUI.mMembersAdvancedUI.mInfo.StdID).ToString(), MembersAdvancedUI.mMembersAdvancedUI.mInfo.AdvCount);
            mNeedNum.text = tNeedMemberNum.ToString();

            // GetComponentsInChildren includes the table's own transform, so everything under it
            // except an object named MembersSelect is destroyed. Unity delays the actual
            // destruction until the end of the frame.
            Transform[] fObj = mMembersSelectParent.transform.GetComponentsInChildren<Transform>();
            foreach (Transform t in fObj)
            {
                if (t.name != "MembersSelect")
                {
                    GameObject.Destroy(t.gameObject);
                }
            }

            // With no candidates the method stops here, leaving the table without rows and
            // skipping the reposition.
            if (MembersAdvancedUI.mMembersSort.Count <= 0)
                return;

            string itemPath = "ui/MemberItem100";

            for (int i = 0; i < MembersAdvancedUI.mMembersSort.Count; i++)
            {
                GameObject item = ResourceManager.LoadResource<GameObject>(itemPath);
                TCltMemberInfo tItem = MembersAdvancedUI.mMembersSort[i];

                MemberData mData = null;
                MemberPro mProData = null;
                MemberSkillData mSkillData = null;
                string mID = string.Empty;
                if (tItem != null)
                {
                    mID = tItem.StdID.ToString();
                }

                // A failed prefab load skips this row.
                if (item)
                {
                    mData = MembersDataPool.Pool().GetData(mID);
                    // Property descriptions depend on both the member's m_ProID and its current
                    // Level.
                    mProData = MembersDataPool.Pool().GetPro(mData.m_ProID.ToString(), (int)tItem.Level);

                    item = Instantiate(item) as GameObject;
                    item.gameObject.transform.parent = mMembersSelectParent.gameObject.transform;
                    item.transform.localScale = Vector3.one;
                    item.transform.localPosition = new Vector3(0f, 1f, -6f);
                    // The name prefix is 14 characters long, which UpDateMemeberSelect relies on
                    // when it cuts the Id back out. For example, Id 57 gives MemberItem100057, and
                    // Substring(14) returns 57.
                    item.name = string.Format("MemberItem1000{0}", tItem.Id);

                    // These member fields are overwritten for every row, so after the loop they
                    // refer to the last row's widgets.
                    mLevel = item.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
                    if (mLevel)
                    {
                        mLevel.text = LevelStr[tItem.AdvCount].ToString();
                    }

                    mName = item.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
                    if (mName)
                    {
                        mName.text = mData.m_Name;
                    }

                    mOccupation = item.transform.FindChild("Occupation").gameObject.GetComponent<UILabel>();
                    if (mOccupation)
                    {
                        mOccupation.text = OccupationStr[mData.m_Type];
                    }

                    mProperty_1 = item.transform.FindChild("Property_1").gameObject.GetComponent<UILabel>();
                    if (mProperty_1)
                    {
                        mProperty_1.text = mProData.m_Des1;
                    }

                    mProperty_2 = item.transform.FindChild("Property_2").gameObject.GetComponent<UILabel>();
                    if (mProperty_2)
                    {
                        mProperty_2.text = mProData.m_Des2;
                    }

                    mMemberBG = item.transform.FindChild("MemberBG").gameObject.GetComponent<UISprite>();
                    if (mMemberBG)
                    {
                        // The background sprite is named by the bare quality number, e.g. quality
                        // 3 selects sprite 3.
                        mMemberBG.spriteName = mData.m_Quality.ToString();
                    }

                    mMemberIcon = item.transform.FindChild("MemberIcon").gameObject.GetComponent<UISprite>();
                    if (mMemberIcon)
                    {
                        mMemberIcon.spriteName = string.Format("Member{0}", mData.m_Icon);
                    }

                    mOccupationIcon = item.transform.FindChild("OccupationIcon").gameObject.GetComponent<UISprite>();
                    if (mOccupationIcon)
                    {
                        // Type 0 gets 30, type 1 gets 32 and type 2 gets 31, the same names
                        // MembersEnum.GetTypeSpriteNameByType gives slots 1..3. Any other type
                        // keeps the prefab's sprite.
                        if (mData.m_Type == 0)
                        {
                            mOccupationIcon.spriteName = string.Format("3{0}", mData.m_Type);
                        }
                        else if (mData.m_Type == 1)
                        {
                            mOccupationIcon.spriteName = string.Format("3{0}", (mData.m_Type + 1));
                        }
                        else if (mData.m_Type == 2)
                        {
                            mOccupationIcon.spriteName = string.Format("3{0}", (mData.m_Type - 1));
                        }
                    }

                    mPropertyIcon = item.transform.FindChild("PropertyBG").gameObject.GetComponent<UISprite>();
                    if (mPropertyIcon)
                    {
                        mPropertyIcon.spriteName = PropertyStr[mData.m_Quality];
                    }

                    mQualityIcon = item.transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
                    if (mQualityIcon)
                    {
                        // Quality 0 hides the badge. Other grades show it and set its sprite only
                        // when the grade is inside QualityStr, so quality 4 shows the badge with
                        // whatever sprite the prefab holds.
                        if (mData.m_Quality == 0)
                        {
                            if (mQualityIcon.gameObject.activeSelf)
                            {
                                mQualityIcon.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            if (!mQualityIcon.gameObject.activeSelf)
                            {
                                mQualityIcon.gameObject.SetActive(true);
                            }

                            if (mData.m_Quality < QualityStr.Length)
                            {
                                mQualityIcon.spriteName = QualityStr[mData.m_Quality];
                            }
                        }
                    }

                    mSkillIcon = item.transform.FindChild("SkillBG").gameObject.GetComponent<UISprite>();
                    if (mSkillIcon)
                    {
                        mSkillIcon.spriteName = SkillsStr[mData.m_Quality];
                    }

                    mSelectMark = item.transform.FindChild("Select").gameObject;
                    if (mSelectMark)
                    {
                        // The mark starts hidden and is turned on only when this row's Id matches
                        // an already chosen id, so reopening the list restores earlier picks.
                        if (mSelectMark.activeSelf)
                        {
                            mSelectMark.SetActive(false);
                        }

                        for (int j = 0; j < MembersAdvancedUI.mSelectMembersID.Count; j++)
                        {
                            if (MembersAdvancedUI.mMembersSort[i].Id == MembersAdvancedUI.mSelectMembersID[j])
                            {
                                if (!mSelectMark.activeSelf)
                                {
                                    mSelectMark.SetActive(true);
                                }
                                break;
                            }
                        }
                    }

                    // Each row has six skill slots, Skill1..Skill6. The first SkillCount slots are
                    // filled from the member's skills; the rest show a localized locked text and a
                    // lock sprite at a different size.
                    for (int j = 0; j < 6; j++)
                    {
                        UILabel mSkillName = item.transform.FindChild("Skill" + (j + 1) + "/SkillName").gameObject.GetComponent<UILabel>();
                        UISprite mIcon = item.transform.FindChild("Skill" + (j + 1) + "/SkillIcon").gameObject.GetComponent<UISprite>();

                        if (j < tItem.SkillCount)
                        {
                            mSkillData = MembersDataPool.Pool().GetSkillData((int)tItem.Skills[j].SkillID, (int)tItem.Skills[j].SkillLevel);
                            // The display name keeps only the text before the last opening
                            // parenthesis, e.g. Blast(Lv3) becomes Blast.
                            string mCurSkill = mSkillData.m_Name.Substring(0, mSkillData.m_Name.LastIndexOf("("));

                            if (mSkillName)
                            {
                                mSkillName.text = mCurSkill;
                            }

                            if (mIcon)
                            {
                                mIcon.spriteName = string.Format("s_{0}", mSkillData.m_Icon);
                            }
                            mIcon.gameObject.transform.localScale = new Vector3(37, 37, 1);
                        }
                        else
                        {
                            if (mSkillName)
                            {
                                mSkillName.text = Str.L("暂未开放");
                            }

                            if (mIcon)
                            {
                                mIcon.spriteName = "0_lock";
                            }

                            mIcon.gameObject.transform.localScale = new Vector3(22, 30, 1);
                        }
                    }
                }
            }

            mSelectNum.text = (MembersAdvancedUI.mSelectMembersID.Count).ToString();
            // Asks the UITable to lay out the new rows on its next update.
            mMembersSelectParent.repositionNow = true;
        }

        /// <summary>
        /// Falls back to hierarchy lookups when the inspector references are unassigned, and makes
        /// sure the panel is active before rows are built.
        /// </summary>
        private void SetMembersSelectExpendUIObj()
        {
            if (null == mMembersSelectObj)
            {
                mMembersSelectObj = GameObject.Find("UI Root (2D)/Camera/_NewerMemberUI/Advanced/MebbersSelect").gameObject;
            }

            if (!mMembersSelectObj.activeSelf)
            {
                mMembersSelectObj.SetActive(true);
            }

            if (null == mSelectNum)
            {
                mSelectNum = mMembersSelectObj.transform.FindChild("BG/Num_1").gameObject.GetComponent<UILabel>();
            }

            if (null == mNeedNum)
            {
                mNeedNum = mMembersSelectObj.transform.FindChild("BG/Num_3").gameObject.GetComponent<UILabel>();
            }
        }

        /// <summary>
        /// Toggles the clicked row: the mark on its Select child and its id in mSelectMembersID are
        /// flipped together, and then the counter label is rewritten.
        /// </summary>
        private void UpDateMemeberSelect()
        {
            GameObject tMark = mSelectMembersItem.transform.FindChild("Select").gameObject;
            int tNeedMemNum = MembersDataPool.Pool().GetAdvancedNeedMemberNum((MembersAdvancedUI.mMembersAdvancedUI.mInfo.StdID).ToString(),
                MembersAdvancedUI.mMembersAdvancedUI.mInfo.AdvCount);

            // Once the chosen count reaches the requirement, unmarked rows can no longer be added,
            // but marked ones can still be removed. For example, with 3 needed and 3 chosen,
            // clicking a marked row drops the count to 2.
            if (MembersAdvancedUI.mSelectMembersID.Count >= tNeedMemNum && tMark.activeSelf == false)
                return;

            if (tMark.activeSelf)
            {
                tMark.SetActive(false);
            }
            else
            {
                tMark.SetActive(true);
            }

            string tMemberName = mSelectMembersItem.name;
            // Recovers the member Id from the row name built in Init.
            string tMemberID = tMemberName.Substring(14);

            if (MembersAdvancedUI.mSelectMembersID.Contains(tMemberID))
            {
                MembersAdvancedUI.mSelectMembersID.Remove(tMemberID);
            }
            else
            {
                MembersAdvancedUI.mSelectMembersID.Add(tMemberID);
            }

            mSelectNum.text = (MembersAdvancedUI.mSelectMembersID.Count).ToString();
        }
    }
}
