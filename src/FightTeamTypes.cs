/*
 * 战队界面类型
 */
public enum FightTeamSceneType
{
    CreateTeam = 0,
    RequestJoinTeam = 1,
    TeamInformation = 2,
    AnnouncementDialog = 3,
    TeamSetting = 4,
    TeamMain = 5,
    TeamSerach = 6,
    FightTeamMessageBox = 7,
    RoleInfoDialog = 8,
}

/*
 * 战队数据类型
 */
public enum FightTeamUIDataType
{
    /// <summary>
    /// These values are separate from FightTeamSceneType even where the names match, such as
    /// TeamInformation.
    /// </summary>
    TeamInformation = 0,
    Announcement = 1,
    RequestJoinTeam = 2,
    TeamSetting = 3,
    AddMember = 4,
    RemoveMember = 5,
    UpdateMemberCount = 6,
    UpdataTeamRank = 7,
    UpdataPoint = 8,
    UpdateState = 9,
    Destory = 10,
    SetCurrentAuthority = 11,
    InitCurrentJoinType = 12,
}

/// <summary>
/// Fight team views implement this to receive updates; dataType tells the implementer what to cast
/// the untyped data argument to.
/// </summary>
public interface IFightTeamDataInterface
{
    void UpdateData(FightTeamUIDataType dataType, object data);
}
