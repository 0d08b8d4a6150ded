/*
 * Routes member-family server replies, by command number, into MembersDataPool and then on to the
 * member screens. In each case the pool must accept the payload first, by returning true or a
 * non-null member. Only then does the code defer or rebuild the old card list, post the matching
 * local message and redraw whichever new screens are present. OldMemberUIRebuildLater and
 * RefreshMemberUI are the two shared tails. The first postpones the old screen's rebuild while it
 * is hidden. The second redraws the views of selected members. Recruit prices, free counts and
 * cooldowns are stored in the pool or TankNetDataHolder, where the recruit screens read them.
 */
using PROTO_MEMBER;
using UnityEngine;

namespace TankUnity
{
    public partial class DepotManager
    {
        //------------------------ 成员 PROTO_MEMBER (40) ------------------------//
        /// <summary>
        /// 成员数据记进 MembersDataPool（TankNetDataHolder.sMemberItems 是同一个列表），再交给两套
        /// 成员界面：新界面（MembersMainUI、招募、升级、进阶、洗练）直接刷新，旧界面（OnMemberUpdate）
        /// 收本地消息（1002，命令号是 GameMessageEvent 的 UI_Member_*）。
        /// </summary>
        private void OnMember(int Cmd, object Obj)
        {
            // The pool is fetched once, and every case reads or writes this same instance, so the
            // screen calls below see data the pool has just changed.
            MembersDataPool Pool = MembersDataPool.Pool();
            switch (Cmd)
            {
                case 0:     //TSM_MEMBER_LIST：全部成员
                    // Only a list the pool accepts is published. A rejected payload leaves the
                    // previous list, the flags and the screens as they were.
                    if (Pool.MemberList(Obj))
                    {
                        // This assigns the pool's list object itself, so later adds and deletes
                        // made through the pool are seen through TankNetDataHolder without copying
                        // again.
                        TankNetDataHolder.sMemberItems = Pool.sMemberItems;
                        // The flag is set even when the old manager exists, so a screen closed
                        // later still rebuilds on its next open. An existing manager is also
                        // rebuilt at once through InitMembers.
                        OnMemberUpdate.s_ItemNeedUpdate = true;
                        if (OnMemberUpdate.s_MemberUpdateManager != null)
                        {
                            OnMemberUpdate.s_MemberUpdateManager.InitMembers();
                        }
                        RefreshMemberUI();
                    }
                    break;
                case 1:     //TSM_MEMBER_ADD：招到的成员
                    if (Pool.AddMember(Obj))
                    {
                        // This runs before the add message goes out. A visible old screen adds the
                        // card from the message, and a hidden one is only flagged and rebuilds
                        // from the list when it opens.
                        OldMemberUIRebuildLater();
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_ADD, ((TSM_MEMBER_ADD)Obj).Member);
                        RefreshMemberUI();
                    }
                    break;
                case 2:     //TSM_MEMBER_DEL：吞噬、进阶用掉的成员
                    // Unlike the other list changes, delete has no success result from the pool.
                    // Any payload of the right type runs the whole branch, even if the Id is not
                    // held.
                    if (Obj is TSM_MEMBER_DEL)
                    {
                        Pool.DelMember(Obj);
                        OldMemberUIRebuildLater();
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_DEL, ((TSM_MEMBER_DEL)Obj).Id);
                        // The level screen's right panel is redrawn only while its centre object
                        // is active, because the deleted member may be one it was showing.
                        if (MembersMainLevelUI.mMainUI && MembersMainLevelUI.mMainUI.mCenter.activeSelf)
                        {
                            MembersMainLevelUI.mMainUI.UpdateRightUI();
                        }
                        RefreshMemberUI();
                    }
                    break;
                case 3:     //TSM_MEMBER_SELECT_UPDATE：上阵或下阵
                    // A non-null return means the pool found the member and applied the new
                    // selection. Otherwise nothing is sent.
                    if (Pool.UpdateSelectMember(Obj) != null)
                    {
                        TSM_MEMBER_SELECT_UPDATE Data = (TSM_MEMBER_SELECT_UPDATE)Obj;
                        // The Select flag picks the event. For example, Select true with Id sends
                        // UI_Member_Select with that Id, and Select false sends
                        // UI_Member_UnSelect.
                        DepotMessage.SendGameMessage((int)(Data.Select ? GameMessageEvent.UI_Member_Select : GameMessageEvent.UI_Member_UnSelect), Data.Id);
                        RefreshMemberUI();
                    }
                    break;
                case 4:     //TSM_MEMBER_LEVEL_UPDATE：等级与经验
                    {
                        // The pool sets IsLevelUp through ref, and the value is passed on to
                        // UpdateLeftGridUI so the grid knows whether the level changed and not
                        // only the experience.
                        bool IsLevelUp = false;
                        TCltMemberInfo Info = Pool.UpdateLevelMember(Obj, ref IsLevelUp);
                        if (Info != null)
                        {
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_EXP_Update, Obj);
                            if (MembersMainLevelUI.mMainUI)
                            {
                                // The member's table row is looked up by StdID turned into a
                                // string key, alongside the updated info.
                                MembersMainLevelUI.mMainUI.UpdateLeftGridUI(Info, Pool.GetData(Info.StdID + string.Empty), IsLevelUp);
                            }
                            RefreshMemberUI();
                        }
                    }
                    break;
                case 5:     //TSM_MEMBER_SKILL_UPDATE：一个技能换了（洗练、进阶）
                    {
                        TCltMemberInfo Info = Pool.UpdateMemberSkill(Obj);
                        if (Info != null)
                        {
                            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_SKILL_Update, Obj);
                            MembersSkillXilianPanel Panel = MembersSkillXilianPanel.sMembersSkillXilianPanel;
                            // The skill list is redrawn only when the panel exists and its wash
                            // sub-panel is active. The raw payload still goes out as a local
                            // message either way.
                            if (Panel && Panel.mXilianPanel.activeSelf)
                            {
                                Panel.RefreshSkillList(Info);
                            }
                            RefreshMemberUI();
                        }
                    }
                    break;
                case 6:     //TSM_MEMBER_RECRUIT_EXPENSE：三种招募的价格
                    if (Obj is TSM_MEMBER_RECRUIT_EXPENSE)
                    {
                        TSM_MEMBER_RECRUIT_EXPENSE Data = (TSM_MEMBER_RECRUIT_EXPENSE)Obj;
                        // The prices are kept in the pool so a recruit screen opened later can
                        // read them. An open one is filled directly below.
                        Pool.mRecruitExpenseData = Data;
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_ZhaoMu_Money, Data);
                        MemberZhaoMuMainUI Main = MemberZhaoMuMainUI.mMainUI;
                        // Slots 0, 1 and 2 take Expense_0/Discount_0 through Expense_2/Discount_2
                        // in order, and only while the recruit centre is showing.
                        if (Main && Main.mCenter.gameObject.activeSelf)
                        {
                            Main.mItemUI[0].Show(Data.Expense_0, Data.Discount_0);
                            Main.mItemUI[1].Show(Data.Expense_1, Data.Discount_1);
                            Main.mItemUI[2].Show(Data.Expense_2, Data.Discount_2);
                        }
                    }
                    break;
                case 7:     //TSM_MEMBER_RECRUIT_FREE：一种招募的免费次数与冷却
                    if (Obj is TSM_MEMBER_RECRUIT_FREE)
                    {
                        TSM_MEMBER_RECRUIT_FREE Data = (TSM_MEMBER_RECRUIT_FREE)Obj;
                        // The bounds check keeps an unknown RecruitType out of the array, but the
                        // timer and message steps below still run for it.
                        if (Data.RecruitType < Pool.mRecuritFreeDatas.Length)
                        {
                            Pool.mRecuritFreeDatas[Data.RecruitType] = Data;
                        }
                        //冷却由 TimeManager 按秒走
                        if (Data.RecruitType == (uint)Click_ZhaoMu_Type.NORMAL)
                        {
                            // TimeOut is truncated to int for the timer holder. Only the normal
                            // and elite kinds have a holder field here.
                            TankNetDataHolder.sZhaomuNormalTime = (int)Data.TimeOut;
                        }
                        else if (Data.RecruitType == (uint)Click_ZhaoMu_Type.JINGYING)
                        {
                            TankNetDataHolder.sZhaomuJingyingTime = (int)Data.TimeOut;
                        }
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_ZhaoMu_Time, Data);
                        if (MemberZhaoMuMainUI.mMainUI)
                        {
                            MemberZhaoMuMainUI.mMainUI.UpdateCDTime();
                        }
                    }
                    break;
                case 8:     //TSM_MEMBER_RECRUIT_RETURN：招募结果（成员已由 TSM_MEMBER_ADD 加入）
                    if (Obj is TSM_MEMBER_RECRUIT_RETURN)
                    {
                        TSM_MEMBER_RECRUIT_RETURN Data = (TSM_MEMBER_RECRUIT_RETURN)Obj;
                        //精英招募与十连招募每天有次数限制（MemberZhaomuItemUI 发请求前检查）
                        if (Data.RecruitType == (uint)Click_ZhaoMu_Type.JINGYING && GlobalConfig.bujiOne > 0)
                        {
                            GlobalConfig.bujiOne--;
                            PlayerPrefs.SetInt(GlobalConfig.buji_time_one_num, GlobalConfig.bujiOne);
                        }
                        else if (Data.RecruitType == (uint)Click_ZhaoMu_Type.SHILIAN && GlobalConfig.bujiTen > 0)
                        {
                            GlobalConfig.bujiTen--;
                            PlayerPrefs.SetInt(GlobalConfig.buji_time_ten_num, GlobalConfig.bujiTen);
                        }
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_ZhaoMu_Result, Data);
                        if (MemberZhaoMuResult.mResult)
                        {
                            // A ten-pull result opens the choose-best view, and every other
                            // recruit type opens the single-result view. Both receive Data.Id.
                            if (Data.RecruitType == (uint)Click_ZhaoMu_Type.SHILIAN)
                            {
                                MemberZhaoMuResult.mResult.ShowBestTenChoose(Data.Id);
                            }
                            else
                            {
                                MemberZhaoMuResult.mResult.ShowNoBestOne(Data.Id);
                            }
                        }
                    }
                    break;
                case 9:     //TSM_MEMBER_DEVOUR_VALUE：吞噬一个成员的铜钱与经验
                    if (Obj is TSM_MEMBER_DEVOUR_VALUE)
                    {
                        TSM_MEMBER_DEVOUR_VALUE Data = (TSM_MEMBER_DEVOUR_VALUE)Obj;
                        DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_Cast, Data);
                        // Expense and Exp are cast to int and shown against the member Id only
                        // while the level screen's centre is visible.
                        if (MembersMainLevelUI.mMainUI && MembersMainLevelUI.mMainUI.mCenter.activeSelf)
                        {
                            MembersMainLevelUI.mMainUI.UpdateGridCostMsg(Data.Id, (int)Data.Expense, (int)Data.Exp);
                        }
                    }
                    break;
                case 13:    //TSM_MEMBER_UPDATE：进阶后的成员
                    {
                        // The as-cast and the two null checks skip a payload of the wrong type or
                        // one with no member, so neither the pool nor the screens change.
                        TSM_MEMBER_UPDATE Data = Obj as TSM_MEMBER_UPDATE;
                        if (Data != null && Data.Member != null)
                        {
                            Pool.UpdateMemberAdvanced(Data.Member);
                            MembersAdvancedUI Advanced = MembersAdvancedUI.mMembersAdvancedUI;
                            // The advanced-screen message is posted only while that panel's object
                            // exists and is active. The pool and the selected views are updated
                            // regardless.
                            if (Advanced && Advanced.mAdvancedObj && Advanced.mAdvancedObj.activeSelf)
                            {
                                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Member_UpDate_Advanced, Data.Member);
                            }
                            RefreshMemberUI();
                        }
                    }
                    break;
                case 14:    //TSM_MEMBER_SKILL_WASH：洗练出的技能，转一圈后让玩家选
                    // Without a wash panel instance, the washed skills are dropped, because
                    // nothing else stores them.
                    if (Obj is TSM_MEMBER_SKILL_WASH && MembersSkillXilianPanel.sMembersSkillXilianPanel)
                    {
                        MembersSkillXilianPanel.sMembersSkillXilianPanel.ShowSkillRandomPanel((TSM_MEMBER_SKILL_WASH)Obj);
                    }
                    break;
            }
        }

        /// <summary>
        /// 旧成员界面没打开时不加减卡片，下次打开时按成员列表重建。
        /// </summary>
        private static void OldMemberUIRebuildLater()
        {
            // The rebuild flag is set only when the old manager is missing or inactive in the
            // hierarchy. A visible manager handles the add or delete message itself and so needs
            // no rebuild.
            if (OnMemberUpdate.s_MemberUpdateManager == null || !OnMemberUpdate.s_MemberUpdateManager.gameObject.activeInHierarchy)
            {
                OnMemberUpdate.s_ItemNeedUpdate = true;
            }
        }

        /// <summary>
        /// 显示上阵成员的界面：成员主界面的四个座位与右侧详情、车库主界面的成员栏（写 DataManager.CurUseMember）。
        /// </summary>
        private static void RefreshMemberUI()
        {
            // This uses Unity's object truthiness, so an absent or destroyed main screen is
            // skipped rather than called.
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.UpdateSelectMembers();
            }
            // The depot member bar is reshown only while it reports isOpen. A closed bar keeps its
            // old view until it is shown again.
            if (DepotMemberMainUI.mMain && DepotMemberMainUI.mMain.isOpen)
            {
                DepotMemberMainUI.mMain.Show();
            }
        }
    }
}
