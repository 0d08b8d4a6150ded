/*
 * Every data update rebuilds the grid from FightTeamManager's stored apply list, one
 * RequestJoinItem row per applicant, and sets the count label. A row's event is turned straight
 * into an accept or reject request for that applicant.
 */
using System.Collections.Generic;
using UnityEngine;
using TankUnity;
using FightTeamGridEvents;

/// <summary>
/// 入队申请界面（FightTeamSceneType.RequestJoinTeam，战队信息界面打开它并请求一页申请）：申请的玩家在
/// Grid 下一行一个 RequestJoinItem，Count 是申请数。同意、拒绝发 TCM_CORPS_COMMOND_APPLY_EXE，
/// 服务器应答后 FightTeamManager 再取这一页申请。
/// </summary>
public class FightTeamRequestJoin : MonoBehaviour, IFightTeamDataInterface
{
    void Awake()
    {
        FightTeamUtil.CreateObjecPressedDelegate(transform.FindChild("CloseButton")).onPress = CloseOnClick;
    }

    public void UpdateData(FightTeamUIDataType dataType, object data)
    {
        // dataType and data are not read; the screen always redraws from the stored list.
        List<PROTO_CORPS.MemberCorpsInfo> lPlayers = FightTeamManager.Corps_Commond_Apply_List_Obj.players;
        FightTeamUtil.SetUILabelText(transform, "Count", string.Format(FightTeamlanguage.GetResource("qingqiuzongshu"), lPlayers.Count));
        List<FightTeamGridItemDatabase> lRows = new List<FightTeamGridItemDatabase>();
        foreach (PROTO_CORPS.MemberCorpsInfo lPlayer in lPlayers)
        {
            RequestJoinItemData lRow = new RequestJoinItemData();
            lRow.Id = lPlayer.id;
            lRow.MemberName = lPlayer.name;
            lRow.VIPLevel = lPlayer.vip_level;
            lRow.ResearchLevel = lPlayer.rd_level;
            lRow.Standings = lPlayer.point;
            lRows.Add(lRow);
        }
        // Rows are replaced each time, so handled applicants vanish once the refreshed list
        // arrives.
        FightTeamGridItem.FillGrid<RequestJoinItem>(transform.FindChild("Grid"), "RequestJoinItem", lRows, OnGridEvent);
    }

    private void OnGridEvent(FightTeamGridItem gridItem, FTG_EventType eventType, FightTeamGridItemDatabase itemData)
    {
        // Only RequestItemAcceptOnClick sends 1; any other row event sends 0, the reject.
        FightTeamMessageSender.SendApplyExe(itemData.Id, eventType == FTG_EventType.RequestItemAcceptOnClick ? 1u : 0u);
    }

    private void CloseOnClick()
    {
        FightTeamSceneManager.CloseScene(FightTeamSceneType.RequestJoinTeam);
    }
}
