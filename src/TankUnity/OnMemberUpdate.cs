/*
 * Keeps the member screen in step with member data by acting as a UI update observer whose
 * UpdateUI dispatches each message on its mCmd value. Server member records pass through
 * InitSingMember, which calls InitMemberData, InitAtt and InitSkill to fill a TankMemberData from
 * the DataManager tables. The list, current-member, detail, level-up, recruit and result
 * sub-panels are all driven from here. Selection, level, skill and devour messages that arrive
 * while the relevant panel is inactive go into the static s_MessageCacher. When OnEnable calls
 * InitMembers, those cached messages are either replayed or discarded by a full rebuild from
 * TankNetDataHolder. Only the first enabled instance registers itself, and OnDestroy clears that
 * registration.
 */
namespace TankUnity
{
    using JoyStick;
    using JoyStick.Function;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class OnMemberUpdate : MonoBehaviour, IUIUpdate
    {
        public const int MEMBER_DATA_COUNTRY = 3;
        public const int MEMBER_DATA_DES = 2;
        public const int MEMBER_DATA_ICON = 4;
        public const int MEMBER_DATA_ID = 0;
        public const int MEMBER_DATA_NAME = 1;
        public const int MEMBER_DATA_PROID = 7;
        public const int MEMBER_DATA_QUALITY = 6;
        public const int MEMBER_DATA_TYPE = 5;
        public const int MEMBER_PRO_ATT1 = 6;
        public const int MEMBER_PRO_ATT2 = 7;
        public const int MEMBER_PRO_CASTEXP = 4;
        public const int MEMBER_PRO_CASTMONEY = 5;
        public const int MEMBER_PRO_ID = 0;
        public const int MEMBER_PRO_LEVEL = 1;
        public const int MEMBER_PRO_MAXEXP = 3;
        public const int MEMBER_PRO_NAME = 2;
        public const int MEMBER_SKILL_DES = 4;
        public const int MEMBER_SKILL_ICON = 3;
        public const int MEMBER_SKILL_ID = 0;
        public const int MEMBER_SKILL_LEVEL = 2;
        public const int MEMBER_SKILL_NAME = 1;
        /// <summary>
        /// Set by OnEnable only while it is null, and cleared in OnDestroy, so a second live
        /// instance never registers as an observer.
        /// </summary>
        public static OnMemberUpdate s_MemberUpdateManager;
        public MemberContainer m_Members;
        public CurMemberContainer m_CurMembers;
        public MemberDetail m_MemberDetail;
        public MemberLevelUp m_MemberLevelUp;
        public MemberResult m_MemberResult;
        public MemberZhaoMuPanel m_MemberZhaoMuPanel;
        public MemberResultTen m_MemberResultTen;
        public ParticleSystem m_LevelUpSystem;
        public ParticleSystem m_ZhaoMuNbSystem;
        public Transform m_DragPanel;
        /// <summary>
        /// No shown code in this class reads or writes this flag.
        /// </summary>
        public static bool s_CurMemberNeedRefresh;
        /// <summary>
        /// When true, or when JSHub.sEnableJs is set, InitMembers rebuilds the whole list and then
        /// clears the flag. OnDestroy sets it so the next enable rebuilds.
        /// </summary>
        public static bool s_ItemNeedUpdate;
        /// <summary>
        /// Holds the RecruitType of the last recruit-return message (command 160).
        /// </summary>
        public static uint s_ResultType;
        /// <summary>
        /// Queue of messages for commands 0x9a, 0x9b, 0x9c, 0x9d and 0xa1 that arrived while the
        /// panel was inactive. ReSendMsg sends them in arrival order, and a full rebuild in
        /// InitMembers discards them.
        /// </summary>
        public static List<MessageObject> s_MessageCacher = new List<MessageObject>();
        /// <summary>
        /// Shared counter incremented by both recruit-cost (0x9e) and recruit-free (0x9f) messages.
        /// The recruit panel is opened only on the increment that makes it exactly 3.
        /// </summary>
        public static int s_ZhaoMuIndex;

        /// <summary>
        /// Appends new members to the list. Unlike selection or level updates, an add that arrives
        /// while the panel is inactive is neither applied nor cached.
        /// </summary>
        public void AddMember(List<PROTO_MEMBER.TCltMemberInfo> mInfo)
        {
            if (!base.gameObject.activeInHierarchy)
            {
                return;
            }
            // The count before adding decides whether the detail view should open. Only when the
            // list was empty does the first added member get shown. For example, adding two
            // members to an empty list opens the detail for the first one.
            int num = 0;
            if (this.m_Members.m_Items != null)
            {
                num = this.m_Members.m_Items.Length;
            }
            for (int i = 0; i < mInfo.Count; i++)
            {
                TankMemberData data = this.InitSingMember(mInfo[i]);
                this.m_Members.Add(data);
                if ((num == 0) && (i == 0))
                {
                    this.m_MemberDetail.gameObject.SetActive(true);
                    this.m_MemberDetail.Refresh(data);
                    // Sends command 0xa4 with the member's id, which is the value UpdateUI handles
                    // by marking that list entry as pressed.
                    MessageObject Msg = new MessageObject(0x3ea, 0xa4, data.m_ItemID);
                    GameManager.SendMessage(SendType.Send_Game, Msg);
                }
            }
            // The list is refreshed once after the whole batch rather than once per added member.
            this.m_Members.Refresh2();
            // An open level-up view rebuilds its member choices so the new entries appear there.
            if (this.m_MemberLevelUp.gameObject.activeInHierarchy)
            {
                this.m_MemberLevelUp.InitUpdateMembers();
                this.m_MemberLevelUp.UpdateQulitys();
            }
            if (JSHub.sEnableJs)
            {
                MembersUIPanel component = base.gameObject.GetComponent<MembersUIPanel>();
                component.SetMemebers(base.gameObject.GetComponentInChildren<UITable>());
            }
        }

        /// <summary>
        /// Converts one server record into display data. As a side effect, a record flagged Select
        /// is also pushed into the current-members panel, so callers refresh that panel just by
        /// converting.
        /// </summary>
        public TankMemberData InitSingMember(PROTO_MEMBER.TCltMemberInfo curMember)
        {
            TankMemberData tankMemberData = new TankMemberData();
            tankMemberData.m_ItemID = curMember.Id;
            tankMemberData.m_Level = curMember.Level;
            tankMemberData.m_CurExp = curMember.Exp;
            // StdID is turned into a string because the DataManager tables are looked up with
            // string keys.
            tankMemberData.m_ResID = curMember.StdID + string.Empty;
            tankMemberData.m_Select = curMember.Select;
            this.InitMemberData(tankMemberData);
            int count = curMember.Skills.Count;
            tankMemberData.m_Skills = new MemberSkill[count];
            // Skill slots keep the server's order. Each one is looked up by its id and level in
            // InitSkill.
            for (int i = 0; i < count; i++)
            {
                PROTO_MEMBER.TCltMemberSkill skill = curMember.Skills[i];
                tankMemberData.m_Skills[i] = new MemberSkill();
                this.InitSkill(tankMemberData.m_Skills[i], skill.SkillID + string.Empty, skill.SkillLevel);
            }
            if (curMember.Select)
            {
                this.m_CurMembers.Refresh(tankMemberData);
            }
            return tankMemberData;
        }

        /// <summary>
        /// Fills the static fields from the member table row keyed by m_ResID, then fills the
        /// attribute texts through InitAtt. When the lookup yields null, the error is logged and
        /// the defaults from TankMemberData stay in place: the error-text name, an empty icon and
        /// no attributes.
        /// </summary>
        public void InitMemberData(TankMemberData pData)
        {
            bool flag = false;
            MemberData data = (MemberData) DataManager.s_MemberData[pData.m_ResID];
            if (data != null)
            {
                int num = data.m_Icon;
                // The table's icon number becomes a sprite name. For example, icon 7 becomes
                // "Member7". "Member0" is the placeholder icon that makes TankMember hide the
                // entry's details.
                pData.m_Icon = "Member" + num;
                pData.m_Des = data.m_Des;
                pData.m_Career = (uint) data.m_Type;
                pData.m_Quality = (uint) data.m_Quality;
                pData.m_Name = data.m_Name;
                pData.m_Sex = data.m_Sex;
                pData.m_AttID = data.m_ProID;
                this.InitAtt(pData);
                flag = true;
            }
            if (!flag)
            {
                GameUtil.LogError("No Item ID On MemberData: " + pData.m_ResID, true);
            }
        }

        /// <summary>
        /// Called from OnEnable. It either rebuilds everything from TankNetDataHolder.sMemberItems
        /// or replays updates cached while the panel was hidden. Nothing happens if the object is
        /// inactive in the hierarchy.
        /// </summary>
        public void InitMembers()
        {
            if (base.gameObject.activeInHierarchy)
            {
                if (s_ItemNeedUpdate || JSHub.sEnableJs)
                {
                    s_ItemNeedUpdate = false;
                    int count = TankNetDataHolder.sMemberItems.Count;
                    TankMemberData[] Obj = new TankMemberData[count];
                    for (int i = 0; i < count; i++)
                    {
                        PROTO_MEMBER.TCltMemberInfo info = TankNetDataHolder.sMemberItems[i];
                        Obj[i] = this.InitSingMember(info);
                    }
                    // Command 150 is the value UpdateUI handles by calling m_Members.Init with
                    // this array.
                    MessageObject Msg = new MessageObject(0x3ea, 150, Obj);
                    GameManager.SendMessage(SendType.Send_Game, Msg);
                    // Cached updates are dropped instead of replayed after a full rebuild.
                    s_MessageCacher.Clear();
                    // With an empty member list the detail view stays hidden, because OnEnable has
                    // already turned it off.
                    if (count > 0)
                    {
                        this.m_MemberDetail.gameObject.SetActive(true);
                        this.m_MemberDetail.Refresh(Obj[0]);
                        MessageObject obj3 = new MessageObject(0x3ea, 0xa4, Obj[0].m_ItemID);
                        GameManager.SendMessage(SendType.Send_Game, obj3);
                    }
                }
                else
                {
                    // Cached updates are replayed first. The detail view is then re-shown only
                    // when the list is active and holds at least one entry, since OnEnable hid it.
                    this.ReSendMsg();
                    if ((this.m_Members.gameObject.activeInHierarchy && (this.m_Members.m_Items != null)) && (this.m_Members.m_Items.Length > 0))
                    {
                        this.m_MemberDetail.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Fills a skill from the skill table using the key "id_level", for example "12_2". If the
        /// lookup yields null, the skill keeps its defaults: icon 0 and a null name and
        /// description.
        /// </summary>
        public void InitSkill(MemberSkill Skill, string id, uint level)
        {
            MemberSkillData local1 = (MemberSkillData) DataManager.s_MemberSkills[id + "_" + level];
            if (local1 != null)
            {
                int num = local1.m_Icon;
                // Any icon number above 18 is replaced by a random one from 1 to 17, because the
                // int overload of Random.Range excludes its upper bound.
                if (num > 0x12)
                {
                    num = UnityEngine.Random.Range(1, 0x12);
                }
                Skill.m_Icon = num;
                Skill.m_Name = local1.m_Name;
                Skill.m_Des = local1.m_Des;
            }
        }

        /// <summary>
        /// Uses keys of the form "attID_level". For AttID 5 at level 3, row "5_3" supplies the exp
        /// and cost values plus m_Atts[0] and m_Atts[1], and row "5_4" supplies m_Atts[2] and
        /// m_Atts[3]. If either row is missing, its slots keep their previous or null values.
        /// </summary>
        public void InitAtt(TankMemberData pData)
        {
            MemberPro curpro = (MemberPro) DataManager.s_MemberPros[pData.m_AttID + "_" + pData.m_Level];
            if (curpro != null)
            {
                pData.m_MaxExp = curpro.m_LevelUpExp;
                pData.m_CastExp = curpro.m_CastExp;
                pData.m_CastMoney = curpro.m_CastMoney;
                pData.m_Atts[0] = curpro.m_Des1;
                pData.m_Atts[1] = curpro.m_Des2;
            }
            curpro = (MemberPro) DataManager.s_MemberPros[pData.m_AttID + "_" + (pData.m_Level + 1)];
            if (curpro != null)
            {
                pData.m_Atts[2] = curpro.m_Des1;
                pData.m_Atts[3] = curpro.m_Des2;
            }
        }

        /// <summary>
        /// Sends every cached message in arrival order, then empties the cache.
        /// </summary>
        public void ReSendMsg()
        {
            for (int i = 0; i < s_MessageCacher.Count; i++)
            {
                GameManager.SendMessage(SendType.Send_Game, s_MessageCacher[i]);
            }
            s_MessageCacher.Clear();
        }

        /// <summary>
        /// Removes each id from both the list and the current-member slots. If the removed member
        /// is the one the detail view shows, that view is hidden, its data is nulled, and command
        /// 0xa5 is sent with the id, which UpdateUI handles by clearing the entry's pressed state.
        /// </summary>
        public void RemoveMember(List<string> id)
        {
            if (base.gameObject.activeInHierarchy)
            {
                for (int i = 0; i < id.Count; i++)
                {
                    string item = id[i];
                    this.m_Members.Del(item);
                    this.m_CurMembers.Del(item);
                    if (this.m_MemberDetail.gameObject.activeInHierarchy && ((this.m_MemberDetail.m_Data != null) && (this.m_MemberDetail.m_Data.m_ItemID == item)))
                    {
                        this.m_MemberDetail.gameObject.SetActive(false);
                        this.m_MemberDetail.m_Data = null;
                        MessageObject Msg = new MessageObject(0x3ea, 0xa5, item);
                        GameManager.SendMessage(SendType.Send_Game, Msg);
                    }
                }
                // The list panel is redrawn once after all removals.
                this.m_Members.RefreshPanel();
                if (this.m_MemberLevelUp.gameObject.activeInHierarchy)
                {
                    this.m_MemberLevelUp.InitUpdateMembers();
                    this.m_MemberLevelUp.UpdateQulitys();
                }
                if (JSHub.sEnableJs)
                {
                    MembersUIPanel component = base.gameObject.GetComponent<MembersUIPanel>();
                    component.SetMemebers(base.gameObject.GetComponentInChildren<UITable>());
                }
            }
        }

        /// <summary>
        /// Resetting time to zero before Play(true) restarts the effect and its child systems from
        /// the beginning, even if it was already running.
        /// </summary>
        public void StartLevlUpEffect()
        {
            this.m_LevelUpSystem.gameObject.SetActive(true);
            this.m_LevelUpSystem.time = 0f;
            this.m_LevelUpSystem.Play(true);
        }

        public void StartZhaoMuEffect()
        {
            this.m_ZhaoMuNbSystem.gameObject.SetActive(true);
            this.m_ZhaoMuNbSystem.time = 0f;
            this.m_ZhaoMuNbSystem.Play(true);
            AudioCommon.PlayGetReward();
        }

        public void StopLevelUpEffect()
        {
            // The implicit Unity bool check skips the stop when the particle system is unassigned
            // or already destroyed.
            if (this.m_LevelUpSystem)
            {
                this.m_LevelUpSystem.Stop();
                this.m_LevelUpSystem.gameObject.SetActive(false);
            }
        }

        public void StopZhaoMuEffect()
        {
            if (this.m_ZhaoMuNbSystem)
            {
                this.m_ZhaoMuNbSystem.Stop();
                this.m_ZhaoMuNbSystem.gameObject.SetActive(false);
            }
        }

        public void UpdateUI(MessageObject Msg)
        {
            // The full list is applied only while the list container is active. Otherwise this
            // array is not kept.
            if (Msg.mCmd == 150)
            {
                TankMemberData[] mObj = (TankMemberData[]) Msg.mObj;
                if (this.m_Members.gameObject.activeInHierarchy)
                {
                    this.m_Members.Init(mObj);
                }
            }
            else if (Msg.mCmd == 0xa2)
            {
                List<PROTO_MEMBER.TCltMemberInfo> mInfo = (List<PROTO_MEMBER.TCltMemberInfo>) Msg.mObj;
                this.AddMember(mInfo);
            }
            else if (Msg.mCmd == 0xa3)
            {
                List<string> id = (List<string>) Msg.mObj;
                this.RemoveMember(id);
            }
            else if (Msg.mCmd == 0x9a)
            {
                // Marks the member with this id as selected. It is renamed before RefreshTable so
                // the table is rebuilt using its new name, then added to the current slots and
                // given its select marker. The loop stops at the first match.
                string item = (string) Msg.mObj;
                // Both selection commands set this flag even when the message is only cached.
                OnClickRefreshPro.s_MemberUpdated = true;
                if (this.m_Members.gameObject.activeInHierarchy)
                {
                    for (int i = 0; i < this.m_Members.m_Items.Length; i++)
                    {
                        TankMemberData data2 = this.m_Members.m_Items[i].GetData();
                        if (data2.m_ItemID == item)
                        {
                            data2.m_Select = true;
                            this.m_Members.m_Items[i].RrefreshObjectName();
                            this.m_Members.RefreshTable();
                            this.m_CurMembers.Refresh(data2);
                            this.m_Members.m_Items[i].RrefreshSelect();
                            break;
                        }
                    }
                    if ((this.m_MemberDetail.m_Data != null) && (this.m_MemberDetail.m_Data.m_ItemID == item))
                    {
                        this.m_MemberDetail.RefrenWearButton(this.m_MemberDetail.m_Data);
                    }
                    if (JSHub.sEnableJs)
                    {
                        MembersUIPanel component = base.gameObject.GetComponent<MembersUIPanel>();
                        component.SetMemebers(base.gameObject.GetComponentInChildren<UITable>());
                    }
                }
                else
                {
                    s_MessageCacher.Add(Msg);
                }
            }
            else if (Msg.mCmd == 0x9b)
            {
                // Clears the selection for this id in both the current slots and the list.
                OnClickRefreshPro.s_MemberUpdated = true;
                string str2 = (string) Msg.mObj;
                if (this.m_Members.gameObject.activeInHierarchy)
                {
                    this.m_CurMembers.Del(str2);
                    this.m_Members.UpdateSelect(str2);
                    if ((this.m_MemberDetail.m_Data != null) && (this.m_MemberDetail.m_Data.m_ItemID == str2))
                    {
                        this.m_MemberDetail.RefrenWearButton(this.m_MemberDetail.m_Data);
                    }
                }
                else
                {
                    s_MessageCacher.Add(Msg);
                }
            }
            else if (Msg.mCmd == 0x9c)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    PROTO_MEMBER.TSM_MEMBER_LEVEL_UPDATE tsm_member_level_update = (PROTO_MEMBER.TSM_MEMBER_LEVEL_UPDATE) Msg.mObj;
                    this.m_Members.UpdateLevel(tsm_member_level_update.Id, tsm_member_level_update.Level, tsm_member_level_update.Exp);
                    this.m_CurMembers.Refresh(tsm_member_level_update.Id);
                    // m_MemberDetail.m_Data is null when the detail was re-shown after its member was
                    // removed, so it is checked as in the equip branches.
                    if (this.m_MemberDetail.gameObject.activeInHierarchy && (this.m_MemberDetail.m_Data != null) && (this.m_MemberDetail.m_Data.m_ItemID == tsm_member_level_update.Id))
                    {
                        this.m_MemberDetail.RefreshLevel();
                        Debug.LogError("RLevel:  " + tsm_member_level_update.Level);
                    }
                    if (this.m_MemberLevelUp.gameObject.activeInHierarchy)
                    {
                        this.m_MemberLevelUp.RefreshLevel(tsm_member_level_update.Id);
                    }
                }
                else
                {
                    s_MessageCacher.Add(Msg);
                }
            }
            else if (Msg.mCmd == 0x9d)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    PROTO_MEMBER.TSM_MEMBER_SKILL_UPDATE tsm_member_skill_update = (PROTO_MEMBER.TSM_MEMBER_SKILL_UPDATE) Msg.mObj;
                    MemberSkill skill = new MemberSkill();
                    this.InitSkill(skill, tsm_member_skill_update.Skill.SkillID + string.Empty, tsm_member_skill_update.Skill.SkillLevel);
                    this.m_Members.UpdateSkill(tsm_member_skill_update.Id, tsm_member_skill_update.Skill.Index, skill);
                    this.m_CurMembers.Refresh(tsm_member_skill_update.Id);
                    if (this.m_MemberDetail.gameObject.activeInHierarchy)
                    {
                        if ((this.m_MemberDetail.m_Data != null) && (this.m_MemberDetail.m_Data.m_ItemID == tsm_member_skill_update.Id))
                        {
                            this.m_MemberDetail.RefreshOnlySKill();
                        }
                        if (this.m_MemberLevelUp.gameObject.activeInHierarchy)
                        {
                            this.m_MemberLevelUp.UpdateSkill(tsm_member_skill_update.Id);
                        }
                    }
                }
                else
                {
                    s_MessageCacher.Add(Msg);
                }
            }
            else if (Msg.mCmd == 0x9e)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    PROTO_MEMBER.TSM_MEMBER_RECRUIT_EXPENSE tsm_member_recruit_expense = (PROTO_MEMBER.TSM_MEMBER_RECRUIT_EXPENSE) Msg.mObj;
                    s_ZhaoMuIndex++;
                    // Only the exact value 3 opens the recruit panel and its context. Every
                    // message still passes its costs or free-recruit times to the panel.
                    if (s_ZhaoMuIndex == 3)
                    {
                        this.m_MemberZhaoMuPanel.gameObject.SetActive(true);
                        this.m_MemberZhaoMuPanel.m_Context.SetActive(true);
                    }
                    this.m_MemberZhaoMuPanel.InitMoney(tsm_member_recruit_expense.Expense_0, tsm_member_recruit_expense.Expense_1, tsm_member_recruit_expense.Expense_2, tsm_member_recruit_expense.Discount_0, tsm_member_recruit_expense.Discount_1, tsm_member_recruit_expense.Discount_2);
                }
            }
            else if (Msg.mCmd == 0x9f)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    PROTO_MEMBER.TSM_MEMBER_RECRUIT_FREE tsm_member_recruit_free = (PROTO_MEMBER.TSM_MEMBER_RECRUIT_FREE) Msg.mObj;
                    s_ZhaoMuIndex++;
                    if (s_ZhaoMuIndex == 3)
                    {
                        this.m_MemberZhaoMuPanel.gameObject.SetActive(true);
                        this.m_MemberZhaoMuPanel.m_Context.SetActive(true);
                    }
                    // The remaining free count is MaxCount minus UsedCount. For example, 5 and 2
                    // give 3.
                    this.m_MemberZhaoMuPanel.InitTime(tsm_member_recruit_free.MaxCount - tsm_member_recruit_free.UsedCount, tsm_member_recruit_free.MaxCount, tsm_member_recruit_free.RecruitType, tsm_member_recruit_free.TimeOut);
                }
            }
            else if (Msg.mCmd == 160)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    PROTO_MEMBER.TSM_MEMBER_RECRUIT_RETURN tsm_member_recruit_return = (PROTO_MEMBER.TSM_MEMBER_RECRUIT_RETURN) Msg.mObj;
                    s_ResultType = tsm_member_recruit_return.RecruitType;
                    this.m_MemberZhaoMuPanel.m_Context.SetActive(false);
                    // RecruitType 2 shows the multi-result panel with every returned id. Any other
                    // type shows the single result for the first id, which must already be present
                    // in m_Members for GetData to find it.
                    if (tsm_member_recruit_return.RecruitType == 2)
                    {
                        this.m_MemberResultTen.gameObject.SetActive(true);
                        this.m_MemberResultTen.Init(tsm_member_recruit_return.Id);
                    }
                    else
                    {
                        this.m_MemberResult.gameObject.SetActive(true);
                        this.m_MemberResult.Refresh(this.m_Members.GetData(tsm_member_recruit_return.Id[0]));
                    }
                }
            }
            else if (Msg.mCmd == 0xa1)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    PROTO_MEMBER.TSM_MEMBER_DEVOUR_VALUE tsm_member_devour_value = (PROTO_MEMBER.TSM_MEMBER_DEVOUR_VALUE) Msg.mObj;
                    // Stores the devour cost and exp on the member's list entry. An open level-up
                    // view then redraws its money and exp bar.
                    this.m_Members.UpdateCast(tsm_member_devour_value.Id, tsm_member_devour_value.Expense, tsm_member_devour_value.Exp);
                    if (this.m_MemberLevelUp.gameObject.activeInHierarchy)
                    {
                        this.m_MemberLevelUp.RefreshMoney();
                        this.m_MemberLevelUp.RefreshExpBar();
                    }
                }
                else
                {
                    s_MessageCacher.Add(Msg);
                }
            }
            else if (Msg.mCmd == 0xa4)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    string id = (string) Msg.mObj;
                    this.m_Members.SetPress(id, true);
                }
            }
            else if (Msg.mCmd == 0xa5)
            {
                if (base.gameObject.activeInHierarchy)
                {
                    string str4 = (string) Msg.mObj;
                    this.m_Members.SetPress(str4, false);
                }
            }
            else if (Msg.mCmd == 30)
            {
                // Commands 30 and 40 only refresh the recruit panel's money labels, and only when
                // both this object and that panel are active.
                if (base.gameObject.activeInHierarchy && this.m_MemberZhaoMuPanel.gameObject.activeInHierarchy)
                {
                    this.m_MemberZhaoMuPanel.RefreshMoney1();
                }
            }
            else if ((Msg.mCmd == 40) && (base.gameObject.activeInHierarchy && this.m_MemberZhaoMuPanel.gameObject.activeInHierarchy))
            {
                this.m_MemberZhaoMuPanel.RefreshMoney2();
                this.m_MemberZhaoMuPanel.RefreshMoney3();
            }
        }

        /// <summary>
        /// Besides dropping the observer registration and the singleton, this sets s_ItemNeedUpdate
        /// so the next enabled instance rebuilds from scratch. It also releases pools 7 and 8.
        /// </summary>
        private void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            s_MemberUpdateManager = null;
            s_ItemNeedUpdate = true;
            PoolManager.ReleaseSinglePool(7);
            PoolManager.ReleaseSinglePool(8);
        }

        private void OnEnable()
        {
            if (s_MemberUpdateManager == null)
            {
                GameManager.RegisterUIUpdateObserver(this);
                s_MemberUpdateManager = this;
            }
            // All sub-panels are hidden before InitMembers, which then decides whether the detail
            // view comes back.
            this.m_MemberDetail.gameObject.SetActive(false);
            this.m_MemberLevelUp.gameObject.SetActive(false);
            this.m_MemberResult.gameObject.SetActive(false);
            this.m_MemberZhaoMuPanel.gameObject.SetActive(false);
            this.m_MemberResultTen.gameObject.SetActive(false);
            this.InitMembers();
            // Reset after InitMembers, so the flag reflects only selection changes made while this
            // panel is shown.
            OnClickRefreshPro.s_MemberUpdated = false;
        }

        private void Start()
        {
            // Only the z coordinate is forced to -50. The x and y positions are kept.
            base.transform.localPosition = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y, -50f);
        }

        private void Update()
        {
        }
    }
}
