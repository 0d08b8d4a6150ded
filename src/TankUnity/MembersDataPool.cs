/*
 * Client-side store for member data: a shared instance created on first use holds the member list
 * from the server and updates it in place as add, delete, select, level and skill messages arrive.
 * Each message handler takes an object, checks its runtime type, and returns false or null, or
 * does nothing, when the type does not match. AddMember also records each new member id with a
 * type number in mNewerTempPool, and DelMember removes it again. The remaining methods read static
 * tables in DataManager by string keys built from ids and levels. Most handlers index sMemberItems
 * without a null check, so MemberList has to run before them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PROTO_MEMBER;

namespace TankUnity
{
    public class MembersDataPool
    {
        /// <summary>
        /// Shared instance; null until Pool() first runs, and null again after Destroy().
        /// </summary>
        static MembersDataPool sPool=null;
        /// <summary>
        /// Builds the instance on the first call; later calls return that same object until Destroy
        /// clears it.
        /// </summary>
        public static MembersDataPool Pool()
        {
            if (sPool == null)
            {
                sPool = new MembersDataPool();
            }
            return sPool;
        }

        public static void Destroy()
        {
            // The next Pool() call then builds a fresh instance with empty state; code still
            // holding the old reference keeps using it.
            sPool = null;
        }

        /// <summary>
        /// Null until MemberList runs; the other handlers then edit this list in place.
        /// </summary>
        public List<TCltMemberInfo> sMemberItems;   //会员列表数据
        public int sMaxCount;                                          //会员数量
        /// <summary>
        /// Created with three empty slots.
        /// </summary>
        public TSM_MEMBER_RECRUIT_FREE[] mRecuritFreeDatas = new TSM_MEMBER_RECRUIT_FREE[3];  //免费招募会员
        public bool sSendToSeverForZhaomu = false;                     //首次发消息请求免费招募几次
        public int sZhaomuNormalTime = 0;                              //刷新免费普通招募cd
        public int sZhaomuJingyingTime = 0;                            //刷新免费精英招募cd
        public int sMemberZhaomutipsCount = 0;                         //会员招募剩余次数
        public TSM_MEMBER_RECRUIT_EXPENSE mRecruitExpenseData;         //会员招募收费招募数据

        public TCltMemberInfo Find(string sId)
        {
            // Linear search comparing Id with string Equals; returns the first match, or null when
            // the list is not set yet or no id matches.
            if (sMemberItems == null)
            {
                return null;
            }
            int count = sMemberItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (sMemberItems[i].Id.Equals(sId))
                {
                    return sMemberItems[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 接收会员列表数据
        /// </summary>
        /// <param name="obj"></param>
        public bool MemberList(object obj)
        {
            // Only a TSM_MEMBER_LIST is accepted; any other object, null included, leaves the
            // stored list and count unchanged and returns false.
            if (obj != null && obj is TSM_MEMBER_LIST)
            {
                TSM_MEMBER_LIST data = (TSM_MEMBER_LIST)obj;
                sMemberItems = data.Members;
                // MaxCount is narrowed to int with an explicit cast.
                sMaxCount = (int)data.MaxCount;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 升级会员
        /// </summary>
        /// <param name="info">更新的单位</param>
        public void UpdateMemberAdvanced(TCltMemberInfo info)
        {
            // Replaces the first entry whose Id equals info.Id with the info object itself; when
            // nothing matches the list is unchanged.
            for (int i = 0; i < sMemberItems.Count; i++)
            {
                if (sMemberItems[i].Id == info.Id)
                {
                    sMemberItems[i] = info;
                    break;
                }
            }
        }

        /// <summary>
        /// Maps a member Id to the type number from MembersEnum.GetTypeBySIdType for members
        /// received through AddMember; DelMember removes entries.
        /// </summary>
        public Hashtable mNewerTempPool = new Hashtable();

        /// <summary>
        /// 会员招募
        /// </summary>
        /// <param name="obj"></param>
        public bool AddMember(object obj)
        {
            if (obj != null && obj is TSM_MEMBER_ADD)
            {
                TSM_MEMBER_ADD data = (TSM_MEMBER_ADD)obj;
                int sType = 0;
                for (int i = 0; i < data.Member.Count; i++)
				{
                    // An Id that is already recorded keeps its first type; only new Ids are looked
                    // up, using StdID turned into a string as the static-data key. When that key
                    // has no static entry, no type is recorded.
                    if (!mNewerTempPool.ContainsKey(data.Member[i].Id))
					{
						MemberData mData = GetData(string.Empty+data.Member[i].StdID);
						if (mData != null)
						{
							sType = MembersEnum.GetTypeBySIdType(mData.m_Type);
                            mNewerTempPool.Add(data.Member[i].Id, sType);
						}
					}
					// Appended whether or not the type lookup succeeded and whether or not the Id
					// is already in the list, so a repeated Id produces two entries.
					sMemberItems.Add(data.Member[i]);
				}
                return true;
            }
            return false;
        }

        /// <summary>
        /// 解雇当前会员数据
        /// </summary>
        /// <param name="obj"></param>
        public void DelMember(object obj)
        {
            if (obj != null && obj is TSM_MEMBER_DEL)
            {
                TSM_MEMBER_DEL data = (TSM_MEMBER_DEL)obj;

                // Each id in the message is compared with the stored entries; a matching entry is
                // removed from sMemberItems and, if present, from mNewerTempPool.
                for (int i = 0; i < data.Id.Count; i++)
                {
                    for (int j = 0; j < sMemberItems.Count; j++)
                    {
                        if (sMemberItems[j].Id.Equals(data.Id[i]))
						{
                            sMemberItems.RemoveAt(j);
                            if (mNewerTempPool.ContainsKey(data.Id[i]))
                            {
                                mNewerTempPool.Remove(data.Id[i]);
                            }
						}
                    }
                }
            }
        }

        /// <summary>
        /// 更新上阵会员数据
        /// </summary>
        /// <param name="obj"></param>
        public TCltMemberInfo UpdateSelectMember(object obj)
        {
            if (obj != null && obj is TSM_MEMBER_SELECT_UPDATE)
            {
                TSM_MEMBER_SELECT_UPDATE data = (TSM_MEMBER_SELECT_UPDATE)obj;

                // Sets Select on the first entry with the message Id and returns that same entry;
                // returns null for a wrong message type or an unknown Id.
                for (int i = 0; i < sMemberItems.Count; i++)
                {
                    if (sMemberItems[i].Id.Equals(data.Id))
                    {
                        sMemberItems[i].Select = data.Select;
                        return sMemberItems[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 更新等级会员数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public TCltMemberInfo UpdateLevelMember(object obj,ref bool isLevelUp)
        {
            if (obj != null && obj is TSM_MEMBER_LEVEL_UPDATE)
            {
                TSM_MEMBER_LEVEL_UPDATE data = (TSM_MEMBER_LEVEL_UPDATE)obj;
                // Exp is always overwritten. isLevelUp is true only when the incoming level is
                // strictly higher, e.g. stored 4 and incoming 5 gives true, while 5 to 5 gives
                // false. When null is returned, isLevelUp keeps the caller's value.
                for (int i = 0; i < sMemberItems.Count; i++)
                {
                    if (sMemberItems[i].Id.Equals(data.Id))
                    {
                        sMemberItems[i].Exp = data.Exp;
                        if (data.Level > sMemberItems[i].Level)
                        {
                            isLevelUp = true;
                        }
                        else
                        {
                            isLevelUp = false;
                        }
                        sMemberItems[i].Level = data.Level;
                        return sMemberItems[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 更新会员技能数据
        /// </summary>
        /// <param name="obj">数据</param>
        /// <returns></returns>
        public TCltMemberInfo UpdateMemberSkill(object obj)
        {
            if (obj != null && obj is TSM_MEMBER_SKILL_UPDATE)
            {
                TSM_MEMBER_SKILL_UPDATE data = (TSM_MEMBER_SKILL_UPDATE)obj;
                for (int i = 0; i < sMemberItems.Count; i++)
                {
                    if (sMemberItems[i].Id.Equals(data.Id))
                    {
                        // An empty skill list gets the skill appended. Otherwise the skill
                        // replaces the one with the same Index. If the list is not empty and no
                        // Index matches, nothing changes and the search goes on through later
                        // entries, ending in null.
                        int sCount = sMemberItems[i].Skills.Count;
                        if (sCount == 0)
                        {
                            sMemberItems[i].Skills.Add(data.Skill);
                            return sMemberItems[i];
                        }
                        for (int j = 0; j < sCount; j++)
                        {
                            if (sMemberItems[i].Skills[j].Index == data.Skill.Index)
                            {
                                sMemberItems[i].Skills[j] = data.Skill;
                                return sMemberItems[i];
                            }
                        }
                    }
                }
            }
            return null;
        }
        //根据id获得某一会员信息
        public MemberData GetData(string id)
        {
            // Looks up the static member row by id and casts it to MemberData; the callers in
            // these files pass StdID turned into a string.
            return (MemberData)DataManager.s_MemberData[id];
        }

        public MemberPro GetPro(string attrId,int level)
        {
            // Key is "attrId_level", e.g. attrId "12" with level 3 gives "12_3".
            return (MemberPro)DataManager.s_MemberPros[attrId + "_" + level];
        }
        public MemberPro GetCurMemberPro(string m_Contents)
        {
            // Takes a key that the caller has already built.
            return (MemberPro)DataManager.s_MemberPros[m_Contents];
        }

        //根据id和等级获得技能
        public MemberSkillData GetSkillData(int id, int level)
        {
            // Same key scheme as the attribute rows: id 7 with level 2 gives "7_2".
            return (MemberSkillData)DataManager.s_MemberSkills[id + "_" + level];
        }

        public MemberPro GetMemberProData(int attrId,int level)
        {
            // Same key format as GetPro but with an int attrId; UpdateLeftUI calls it for a
            // member's level and for level + 1.
            return (MemberPro)DataManager.s_MemberPros[attrId + "_" + level];
        }


        /// <summary>
        /// 获取会员等级技能库编号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public int GetMemberSkillKuId(string id, uint level)
        {
            MemberData data = GetData(id);
            // Levels 1 to 4 map to the matching skill-library field; level 0 or above 4 gives -1.
            switch (level)
            {
                case 1:
                    return data.m_SkillID_1;
                case 2:
                    return data.m_SkillID_2;
                case 3:
                    return data.m_SkillID_3;
                case 4:
                    return data.m_SkillID_4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 获取会员等级技能消耗的铜钱
        /// </summary>
        /// <param name="id"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public int GetMemberSkillConsumeMoney(string id, uint level)
        {
            MemberData data = GetData(id);
            // Reads the m_DiamondNum_n field for levels 1 to 4; any other level gives -1.
            switch (level)
            {
                case 1:
                    return data.m_DiamondNum_1;
                case 2:
                    return data.m_DiamondNum_2;
                case 3:
                    return data.m_DiamondNum_3;
                case 4:
                    return data.m_DiamondNum_4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 进阶需消耗会员的数量
        /// </summary>
        /// <param name="id"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public int GetAdvancedNeedMemberNum(string id,uint level)
        {
            MemberData data = GetData(id);
            // Offset by one: level 0 reads m_MemberNum_1 and level 3 reads m_MemberNum_4; level 4
            // or more gives 0.
            switch (level)
            {
                case 0:
                    return data.m_MemberNum_1;
                case 1:
                    return data.m_MemberNum_2;
                case 2:
                    return data.m_MemberNum_3;
                case 3:
                    return data.m_MemberNum_4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 进阶需消耗会员的等级
        /// </summary>
        /// <param name="id"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public int GetAdvancedNeedLevel(string id, uint level)
        {
            MemberData data = GetData(id);
            // Same offset as GetAdvancedNeedMemberNum, but levels above 3 fall back to
            // m_RequiredLevel_4 instead of a sentinel.
            switch (level)
            {
                case 0:
                    return data.m_RequiredLevel_1;
                case 1:
                    return data.m_RequiredLevel_2;
                case 2:
                    return data.m_RequiredLevel_3;
                case 3:
                    return data.m_RequiredLevel_4;
                default:
                    return data.m_RequiredLevel_4;
            }
        }

        /// <summary>
        /// 获取会员技能的技能卡片
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MemberSkillExtractData GetMemberSkillFromSkillKu(string id)
        {
            // Appending string.Empty only passes the id on as a string key.
            return (MemberSkillExtractData)DataManager.s_TankMemberSkillExtractById[id + string.Empty];
        }
    }
}
