/*
 * Keeps the client's copy of the player's fight team and applies each corps message from the
 * server to it, then tells FightTeamSceneManager which scene to refresh, open or close. The team
 * snapshot held in Corps_Update_All_Obj is the shared state: most handlers return early while it
 * is null, edit its player list in place, re-run SortTeamMember, and then push a scene update.
 * CurrentAuthority is derived from the local player's corps_level in that list by
 * UpdataCurrentAuthority, so handlers that change levels call it afterwards. DestoryTeam drops the
 * team state when the player quits, is removed or the team is disbanded.
 */
using PROTO_BODY;
using TankUnity;
using System.Collections.Generic;
using PROTO_CORPS;
using System;
using PROTO_REFERENCE;
using PROTO_FRIEND;

public class FightTeamManager
{
    /// <summary>
    /// Set true while a team is being created, so the next full update closes the creation scenes
    /// once and then clears it.
    /// </summary>
    public static Boolean IsCreateFightTeam = false;
    /// <summary>
    /// Page number sent again by Corps_Command_Apply_Exe when it re-requests the join-request list.
    /// </summary>
    public static uint RequestJoinCurrentPage = 1;
    /// <summary>
    /// Latest full team snapshot; null means the player has no team data, which most handlers check
    /// before touching it.
    /// </summary>
    public static PROTO_CORPS.TSM_CORPS_UPDATE_ALL Corps_Update_All_Obj = null;
    public static PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_LIST Corps_Commond_Apply_List_Obj = null;
    public static PROTO_CORPS.TSM_CORPS_COMMOND_CHANGE_TYPE Corps_Commond_Change_Type_Obj = null;
    /// <summary>
    /// Local player's rank in the team, cast from their corps_level by UpdataCurrentAuthority;
    /// FightTeamMenu uses this kind of value to choose which actions to offer.
    /// </summary>
    public static FightTeamAuthority.FT_Authority CurrentAuthority = FightTeamAuthority.FT_Authority.FTA_Common;
    public static PROTO_CORPS.TSM_CORPS_UPDATE_CONFIG Corps_Update_Config_Obj = null;

    public static Boolean IsFromFigthTeamOpen = false;
    /// <summary>
    /// 战队信息通知
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Update_All(TSM_CORPS_UPDATE_ALL msg)
    {
        // Replaces the whole snapshot; the sort and the authority refresh below then run on the
        // new list.
        Corps_Update_All_Obj = msg;

        // After creation, both the creation and main scenes are closed and the flag is cleared, so
        // later full updates only refresh the information scene.
        if (IsCreateFightTeam)
        {
            FightTeamSceneManager.CloseScene(FightTeamSceneType.CreateTeam);
            FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamMain);
            IsCreateFightTeam = false;
        }
        // Sorts before the refresh so the information scene reads the roster in display order.
        SortTeamMember();
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.TeamInformation);
        UpdataCurrentAuthority();
    }

    /// <summary>
    /// 更新当前战队权限
    /// </summary>
    public static void UpdataCurrentAuthority()
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        List<PROTO_CORPS.MemberCorpsInfo> members = Corps_Update_All_Obj.players;
        // Scans for the local player's entry; if no player is logged in or the player is not in
        // the list, CurrentAuthority keeps its previous value and no scene update is sent.
        for (int index = 0; index < members.Count; index++)
        {

            if (TankNetDataHolder.sPlayer != null && members[index].id.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                CurrentAuthority = (FightTeamAuthority.FT_Authority)members[index].corps_level;
                FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.SetCurrentAuthority);
                break;
            }
        }
    }
    /// <summary>
    /// 给队员列表排序
    /// </summary>
    public static void SortTeamMember()
    {
        if (Corps_Update_All_Obj != null)
        {
            // Sorts with the team comparer, then rebuilds the list in reverse, so the final order
            // is the comparer's order reversed: for a sorted result [a, b, c] the list ends as [c,
            // b, a]. The same list object is kept and refilled.
            Corps_Update_All_Obj.players.Sort(new FightTeamUtil.TeamMemberComparer());

            List<MemberCorpsInfo> array = new List<PROTO_CORPS.MemberCorpsInfo>();
            for (int index = Corps_Update_All_Obj.players.Count - 1; index >= 0; index--)
            {
                array.Add(Corps_Update_All_Obj.players[index]);
            }
            Corps_Update_All_Obj.players.Clear();
            Corps_Update_All_Obj.players.AddRange(array);
        }

    }

    /// <summary>
    /// 销毁战队
    /// </summary>
    public static void DestoryTeam()
    {
        // Clears the team state but keeps Corps_Update_Config_Obj, CurrentAuthority and
        // RequestJoinCurrentPage; the information scene is notified before it is closed.
        Corps_Update_All_Obj = null;
        IsCreateFightTeam = false;
        Corps_Commond_Apply_List_Obj = null;
        Corps_Commond_Change_Type_Obj = null;
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.Destory);
        FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamInformation);
    }
    /// <summary>
    /// 战队公告
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Command_Message(PROTO_CORPS.TSM_CORPS_COMMOND_MESSAGE msg)
    {
        // A result of 0 means the announcement change succeeded; any other value only shows the
        // failure message.
        if (msg.result == 0)
        {
            Corps_Update_All_Obj.message = msg.message;
            FightTeamSceneManager.CloseScene(FightTeamSceneType.AnnouncementDialog);
            FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.Announcement);
        }
        else
        {
            DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("xiugaigonggaoshibai"));
        }
    }
    /// <summary>
    /// 入队申请列表
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Command_Apply_List(PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_LIST msg)
    {
        // Stored whole so the join-request scene can read it when refreshed.
        Corps_Commond_Apply_List_Obj = msg;
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.RequestJoinTeam, FightTeamUIDataType.RequestJoinTeam);
    }
    /// <summary>
    /// 入队方式
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Command_Change_Type(PROTO_CORPS.TSM_CORPS_COMMOND_CHANGE_TYPE msg)
    {
        // Stored even when no team snapshot exists; the join type itself is only applied when one
        // does.
        Corps_Commond_Change_Type_Obj = msg;
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        // Here a positive ret means success, unlike the announcement reply where 0 does; on
        // success the new type is shown by name and the settings scene closes.
        if (msg.ret > 0)
        {
            Corps_Update_All_Obj.type = msg.type;
            FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamSetting);
            DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("zhanduileixing"), FightTeamUtil.ConvertCorpsJoinTypeToName((PROTO_CORPS.CORPS_JOIN_TYPE)msg.type)));
        }
        else
        {
            DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("xiugaijiaruleixing"));
        }
    }
    /// <summary>
    /// 应答，主动推送入队列表
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Command_Apply_Exe(PROTO_CORPS.TSM_CORPS_COMMOND_APPLY_EXE msg)
    {
        // The reply's contents are not read; the current page of the join-request list is
        // requested again so the list reflects the handled request.
        FightTeamMessageSender.SendRequestJoinList(RequestJoinCurrentPage);
    }
    /// <summary>
    /// 战队成员请离
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Member_Del(PROTO_CORPS.TSM_CORPS_MEMBER_DEL msg)
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        String memberId = msg.id;
        // The team name is read before DestoryTeam, which nulls the snapshot, so it can still be
        // used in the message.
        String teamName = Corps_Update_All_Obj.name;
        if (memberId.Equals(TankNetDataHolder.sPlayer.SummonerID))
        {
            // When the removed id is the local player, the whole team state is dropped instead of
            // editing the roster.
            DestoryTeam();
            DepotMessage.SendGameMessage(211, string.Format("{0}{1}{2}", Str.L("你已被请离"), teamName, Str.L("战队")));
        }
        else
        {
            List<PROTO_CORPS.MemberCorpsInfo> members = Corps_Update_All_Obj.players;
            // Removes only the first entry with a matching id, after announcing its name; an
            // unknown id removes nothing but still re-sorts and sends the RemoveMember update.
            for (int index = 0; index < members.Count; index++)
            {
                if (members[index].id.Equals(memberId))
                {
                    DepotMessage.SendGameMessage(211, string.Format("{0}{1}", members[index].name, Str.L("已被请离战队")));
                    members.Remove(members[index]);
                    break;
                }
            }
            SortTeamMember();
            FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.RemoveMember, memberId);
        }
    }
    /// <summary>
    /// 成员退出
    /// </summary>
    /// <param name="msg"></param>
    public static void Corps_Quit(PROTO_CORPS.TSM_CORPS_QUIT msg)
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        // Same flow as Corps_Member_Del, including reading the team name first; only the messages
        // differ.
        String memberId = msg.id;
        String teamName = Corps_Update_All_Obj.name;
        if (memberId.Equals(TankNetDataHolder.sPlayer.SummonerID))
        {
            DestoryTeam();
            DepotMessage.SendGameMessage(211, Str.L("你已退出战队"));
        }
        else
        {
            List<PROTO_CORPS.MemberCorpsInfo> members = Corps_Update_All_Obj.players;
            for (int index = 0; index < members.Count; index++)
            {
                if (members[index].id.Equals(memberId))
                {
                    DepotMessage.SendGameMessage(211, string.Format("{0}{1}", members[index].name, Str.L("已退出战队")));
                    members.Remove(members[index]);
                    break;
                }
            }
            SortTeamMember();
            FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.RemoveMember, memberId);
        }
    }

    /// <summary>
    /// 战队解散
    /// </summary>
    public static void Corps_DissLove()
    {
        // The message is sent before DestoryTeam clears the team state.
        DepotMessage.SendGameMessage(211, Str.L("战队已经解散"));
        DestoryTeam();
    }

    /// <summary>
    /// Linear search by id; returns null when there is no snapshot or no match.
    /// </summary>
    public static PROTO_CORPS.MemberCorpsInfo GetTeamMember(string memberId)
    {
        if (Corps_Update_All_Obj == null)
        {
            return null;
        }

        List<PROTO_CORPS.MemberCorpsInfo> members = Corps_Update_All_Obj.players;
        for (int index = 0; index < members.Count; index++)
        {
            if (members[index].id.Equals(memberId))
            {
                return members[index];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取队长
    /// </summary>
    /// <returns></returns>
    public static PROTO_CORPS.MemberCorpsInfo GetTeamleader()
    {
        if (Corps_Update_All_Obj == null)
        {
            return null;
        }

        List<PROTO_CORPS.MemberCorpsInfo> members = Corps_Update_All_Obj.players;
        for (int index = 0; index < members.Count; index++)
        {
            // The first member with corps_level 1 is taken as the leader; null if none has it.
            if (members[index].corps_level == 1)
            {
                return members[index];
            }
        }
        return null;
    }
    /// <summary>
    /// 晋升战队队员
    /// </summary>
    /// <param name="msg"></param>
    public static void Member_Appoint(PROTO_CORPS.TSM_CORPS_COMMOND_MEMBER_APPOINT msg)
    {
        string memberId = msg.id;
        uint appoint = msg.appoint;
        string teamName = Corps_Update_All_Obj.name;

        MemberCorpsInfo member = GetTeamMember(memberId);
        // If the member is not in the roster nothing happens, not even a failure message.
        if (member == null) return;
        // Results above 1 count as success. appoint 1 sets corps_level 3 and appoint 0 sets 2; any
        // other appoint value changes no level but still re-sorts and refreshes.
        if (msg.result > 1)
        {
            if (appoint == 1)
            {
                member.corps_level = 3; // 副队长
            }
            else if (appoint == 0)
            {
                member.corps_level = 2; // 队员
            }

            // When the local player is the one changed, they get their own message and
            // CurrentAuthority is re-read from the new level; on demotion the announcement,
            // join-request and settings scenes are closed.
            if (memberId.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                if (appoint == 1)
                {
                    DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("beitishengduizhang"), teamName));
                }
                else if (appoint == 0)
                {
                    DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("beijiangweiduiyuan"), teamName));
                    // 当前被降为队员时，关闭队员申请列表
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.AnnouncementDialog);
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.RequestJoinTeam);
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamSetting);
                }
                UpdataCurrentAuthority();
            }
            else
            {
                if (appoint == 1)
                {
                    DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("tishengduizhang"), member.name));
                }
                else if (appoint == 0)
                {
                    DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("jiangweiduiyuan"), member.name));
                }
            }
            SortTeamMember();
            FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.TeamInformation);
        }
        else
        {
            if (appoint == 1)
            {
                DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("tishengduizhangshibai"), member.name));
            }
            else if (appoint == 0)
            {
                DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("jiangweiduiyuanshibai"), member.name));
            }
        }
    }
    /// <summary>
    /// 队员增加
    /// </summary>
    /// <param name="msg"></param>
    public static void Member_Add(PROTO_CORPS.TSM_CORPS_MEMBER_ADD msg)
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        // Each new member is added, sorted and pushed to the scene one at a time; the first id
        // already in the roster ends the loop, so entries after it in the same message are not
        // added.
        for (int index = 0; index < msg.member.Count; index++)
        {
            MemberCorpsInfo tempMember = GetTeamMember(msg.member[index].id);
            if (tempMember != null)
            {
                break;
            }
            Corps_Update_All_Obj.players.Add(msg.member[index]);
            SortTeamMember();
            FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.AddMember, msg.member[index]);
        }
    }
    /// <summary>
    /// 队伍人数更新
    /// </summary>
    /// <param name="msg"></param>
    public static void Update_Number(PROTO_CORPS.TSM_CORPS_UPDATE_NUMBER msg)
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        // Only the stored count changes; the player list is left as it is.
        Corps_Update_All_Obj.number = msg.number;
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.UpdateMemberCount, msg.number);
    }
    /// <summary>
    /// 战队排行更新
    /// </summary>
    /// <param name="msg"></param>
    public static void Updata_Rank(PROTO_CORPS.TSM_CORPS_UPDATE_RANK msg)
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        Corps_Update_All_Obj.rank = msg.rank;
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.UpdataTeamRank, msg.rank);
    }
    /// <summary>
    /// 战队积分更新
    /// </summary>
    /// <param name="msg"></param>
    public static void Updata_Point(PROTO_CORPS.TSM_CORPS_UPDATE_POINT msg)
    {

        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        Corps_Update_All_Obj.total_point = msg.point;
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.UpdataPoint, msg.point);
    }

    /// <summary>
    /// 战队配置更新
    /// </summary>
    public static void Update_Config(PROTO_CORPS.TSM_CORPS_UPDATE_CONFIG msg)
    {
        // Stored regardless of team state, and DestoryTeam does not clear it.
        Corps_Update_Config_Obj = msg;
    }

    /// <summary>
    /// 队员状态更新
    /// </summary>
    /// <param name="msg"></param>
    public static void Update_Member_Game_State(PROTO_CORPS.TSM_CORPS_UPDATE_MEMBER_GAME_STATE msg)
    {
        if (Corps_Update_All_Obj == null)
        {
            return;
        }

        string memberId = msg.id;
        uint gameState = msg.game_state;
        PROTO_CORPS.MemberCorpsInfo tempMember = null;
        List<PROTO_CORPS.MemberCorpsInfo> members = Corps_Update_All_Obj.players;
        // The loop does not stop at a match, so with duplicate ids the last matching entry is the
        // one updated.
        for (int index = 0; index < members.Count; index++)
        {
            if (members[index].id.Equals(memberId))
            {
                tempMember = members[index];
            }
        }

        if (tempMember != null)
        {
            // The roster is re-sorted after the state change, and the changed member is passed to
            // the scene.
            tempMember.player_state = gameState;
            SortTeamMember();
            FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.UpdateState, tempMember);
        }
    }

    public static void Update_RoleInfo(PROTO_FRIEND.TSM_FRIEND_DETAIL msg)
    {
        FightTeamSceneManager.UpdataRoleInfo(msg);
    }

    public static void Member_Transfer(PROTO_CORPS.TSM_CORPS_MEMBER_TRANSFER msg)
    {
        string memberId = msg.id;
        PROTO_CORPS.MemberCorpsInfo tempMember = null;
        // Transfer to the local player: only when CurrentAuthority is FTA_TeamMember is the player
        // raised to level 1 and the old leader set to 2; when it is FTA_Captain a failure message
        // is shown, and any other authority changes nothing.
        if (memberId.Equals(TankNetDataHolder.sPlayer.SummonerID))
        {
            if (CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_TeamMember)
            {
                PROTO_CORPS.MemberCorpsInfo oldLeader = GetTeamleader();
                tempMember = GetTeamMember(TankNetDataHolder.sPlayer.SummonerID);
                if (tempMember != null)
                {
                    tempMember.corps_level = 1; // 队长
                    DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("zijichengweiduiyuan"));
                }
                // The old leader was looked up before the player was set to level 1, so roster
                // order does not affect which entry is demoted.
                tempMember = oldLeader;
                if (tempMember != null)
                {
                    tempMember.corps_level = 2; // 队员
                }
            }
            else if (CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain)
            {
                DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("tishengweiduizhangshibai"));
            }

        }
        else
        {
            // Transfer to someone else: if the local player is captain they are first set to level
            // 2, then the target is set to level 1.
            if (CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain)
            {
                tempMember = GetTeamMember(TankNetDataHolder.sPlayer.SummonerID);
                if (tempMember != null)
                {
                    tempMember.corps_level = 2; // 队员
                    DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("chengweiduiyuan"));
                }
            }

            tempMember = GetTeamMember(memberId);
            if (tempMember != null)
            {
                tempMember.corps_level = 1; // 队长
                DepotMessage.SendGameMessage(211, string.Format(FightTeamlanguage.GetResource("yitishengweiduizhang"), tempMember.name));
            }
        }

        // Re-reads the local player's level so CurrentAuthority follows the edits above, then
        // re-sorts. The member passed to the scene is the last one assigned: the old leader in the
        // first branch, the new leader in the second, or null if none was found.
        UpdataCurrentAuthority();
        SortTeamMember();
        FightTeamSceneManager.UpdataScene(FightTeamSceneType.TeamInformation, FightTeamUIDataType.TeamInformation, tempMember);
    }
}
