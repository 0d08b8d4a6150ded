/*
 * Awake wires the menu and buttons and draws the team once. After that, every FightTeamManager
 * update redraws the screen, except the destroy notice, which instead closes the menu and every
 * dialog opened from here. A row click opens the menu for anyone but the player. Menu actions read
 * the chosen member through Selected, and the ones that change rank or membership go through
 * Confirm, so the request is sent only after the player agrees. The announcement dialog is wired
 * once per opening and filters its text before sending.
 */
using System.Collections.Generic;
using UnityEngine;
using TankUnity;
using FightTeamGridEvents;

/// <summary>
/// 战队信息界面（FightTeamSceneType.TeamInformation）：战队名 TeamName、人数 Number、积分 Point、排名 Rank、
/// 公告 Announcement 与队员列表（Grid 下一行一个 MemberInfoItem），随 FightTeamManager 的更新重画。
/// 点别人的一行弹出菜单 Menu（FightTeamMenu，按自己与他的权限），任命、降级、请离、移交队长先问确认框；
/// 队长与副队长另有公告（AnnouncementDialog 的 Input、Confirm）、入队申请（RequestJoinTeam）与设置（TeamSetting）的按钮。
/// </summary>
public class FightTeamInformation : MonoBehaviour, IFightTeamDataInterface
{
    private FightTeamMenu mMenu;

    void Awake()
    {
        // Menu items are bound to this screen's handlers, and the menu starts hidden until a row
        // is clicked.
        mMenu = new FightTeamMenu(transform.FindChild("Menu"));
        mMenu.SetCallback(AddFriendOnClick, InfoOnClick, PrivateChatOnClick, UpgradeViceCaptainOnClick, DemoteMemberOnClick, KickoutOnClick, TransferTeamleaderOnClick);
        mMenu.Hide();
        SetButton("CloseButton", CloseOnClick);
        SetButton("AnnouncementButton", AnnouncementOnClick);
        SetButton("RequestButton", RequestOnClick);
        SetButton("SettingButton", SettingOnClick);
        // Draws from whatever team data is already held, so the screen is filled before any
        // further update arrives.
        ShowTeam();
    }

    private void SetButton(string Name, UIPressed.Pressed Callback)
    {
        FightTeamUtil.CreateObjecPressedDelegate(transform.FindChild(Name)).onPress = Callback;
    }

    public void UpdateData(FightTeamUIDataType dataType, object data)
    {
        if (dataType == FightTeamUIDataType.Destory)
        {
            // 不在战队了：从这里打开的界面一起关掉
            mMenu.Hide();
            FightTeamSceneManager.CloseScene(FightTeamSceneType.FightTeamMessageBox);
            FightTeamSceneManager.CloseScene(FightTeamSceneType.AnnouncementDialog);
            FightTeamSceneManager.CloseScene(FightTeamSceneType.RequestJoinTeam);
            FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamSetting);
            return;
        }
        // Every other data type redraws the whole screen, including the member grid.
        ShowTeam();
    }

    private void ShowTeam()
    {
        PROTO_CORPS.TSM_CORPS_UPDATE_ALL lTeam = FightTeamManager.Corps_Update_All_Obj;
        // With no team data yet, the previous labels and rows stay as they are.
        if (lTeam == null)
        {
            return;
        }
        FightTeamUtil.SetUILabelText(transform, "TeamName", lTeam.name);
        FightTeamUtil.SetUILabelText(transform, "Number", FightTeamlanguage.GetResource("zhanduirenshu") + ":" + lTeam.number);
        FightTeamUtil.SetUILabelText(transform, "Point", FightTeamlanguage.GetResource("zhanduijifen") + ":" + lTeam.total_point);
        FightTeamUtil.SetUILabelText(transform, "Rank", FightTeamlanguage.GetResource("zhanduipaiming") + ":" + lTeam.rank);
        FightTeamUtil.SetUILabelText(transform, "Announcement", lTeam.message);

        // 公告、入队申请与设置只给队长和副队长
        bool lLeader = FightTeamManager.CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain
            || FightTeamManager.CurrentAuthority == FightTeamAuthority.FT_Authority.FTA_ViceCaptain;
        // The buttons are hidden, not just disabled, so plain members cannot open these screens at
        // all.
        transform.FindChild("AnnouncementButton").gameObject.SetActive(lLeader);
        transform.FindChild("RequestButton").gameObject.SetActive(lLeader);
        transform.FindChild("SettingButton").gameObject.SetActive(lLeader);

        // Each member becomes a MemberInfoItemData row; FillGrid throws the old rows away, so
        // members who left disappear on the next redraw.
        List<FightTeamGridItemDatabase> lRows = new List<FightTeamGridItemDatabase>();
        foreach (PROTO_CORPS.MemberCorpsInfo lMember in lTeam.players)
        {
            MemberInfoItemData lRow = new MemberInfoItemData();
            lRow.Id = lMember.id;
            lRow.MemberName = lMember.name;
            lRow.Level = lMember.corps_level;
            lRow.State = lMember.player_state;
            lRow.VIPLevel = lMember.vip_level;
            lRow.ResearchLevel = lMember.rd_level;
            lRow.Standings = lMember.point;
            lRows.Add(lRow);
        }
        FightTeamGridItem.FillGrid<MemberInfoItem>(transform.FindChild("Grid"), "MemberInfoItem", lRows, OnGridEvent);
    }

    private void OnGridEvent(FightTeamGridItem gridItem, FTG_EventType eventType, FightTeamGridItemDatabase itemData)
    {
        // 自己的一行没有菜单
        if (!itemData.Id.Equals(TankNetDataHolder.sPlayer.SummonerID))
        {
            // The player's authority and whether this member is already a friend go to the menu
            // along with the row.
            mMenu.Show(gridItem, itemData, FightTeamManager.CurrentAuthority, TankNetDataHolder.CheckIsInFriendList(itemData.Id));
        }
    }

    /// <summary>
    /// 菜单选中的队员；菜单随即收起。
    /// </summary>
    private MemberInfoItemData Selected()
    {
        // Hidden first, so every menu action closes the menu whatever it does next.
        mMenu.Hide();
        return (MemberInfoItemData)mMenu.GetCurrentItemData();
    }

    private void AddFriendOnClick()
    {
        PROTO_FRIEND.TCM_FRIEND_APPEND lData = new PROTO_FRIEND.TCM_FRIEND_APPEND();
        lData.szID = Selected().Id;
        lData.eType = (uint)GameSocialRelation.SGSR_FRIEND;
        DepotMessage.SendRoomMessage(2, 63, lData);
    }

    private void InfoOnClick()
    {
        // 回来的玩家信息（63:10）打开战队的玩家信息框
        FightTeamManager.IsFromFigthTeamOpen = true;
        DepotMessage.UILeague_RoleInfoPanel(Selected().Id);
    }

    private void PrivateChatOnClick()
    {
        string lId = Selected().Id;
        // 好友直接打开聊天，别人先发私聊请求
        if (TankNetDataHolder.CheckIsInFriendList(lId))
        {
            SocialUIPanel.mIns.Show(lId);
            return;
        }
        PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT lData = new PROTO_FRIEND.TCM_FRIEND_PRIVATE_CHAT();
        lData.szID = lId;
        // Non-friends get a private chat request sent; no chat window is opened here.
        DepotMessage.SendRoomMessage(11, 63, lData);
    }

    private void UpgradeViceCaptainOnClick()
    {
        MemberInfoItemData lMember = Selected();
        // The member is captured in the closure, so the confirmation acts on the one chosen now,
        // even if the menu selection changes before the player answers; this promotion passes 1 to
        // SendAppoint, and the demotion below passes 0.
        Confirm("quedingrenming", lMember.MemberName, delegate { FightTeamMessageSender.SendAppoint(lMember.Id, 1); });
    }

    private void DemoteMemberOnClick()
    {
        MemberInfoItemData lMember = Selected();
        Confirm("quedingjiangji", lMember.MemberName, delegate { FightTeamMessageSender.SendAppoint(lMember.Id, 0); });
    }

    private void KickoutOnClick()
    {
        MemberInfoItemData lMember = Selected();
        Confirm("tichuduiyuan", lMember.MemberName, delegate { FightTeamMessageSender.SendKick(lMember.Id); });
    }

    private void TransferTeamleaderOnClick()
    {
        MemberInfoItemData lMember = Selected();
        Confirm("jiangduiyuantishengduizhang", lMember.MemberName, delegate { FightTeamMessageSender.SendTransfer(lMember.Id); });
    }

    /// <summary>
    /// 确认框（FightTeamMessageBox）问 FightTeamlanguage 的 Text（{0} 是队员名），确定后才做 Callback。
    /// </summary>
    private void Confirm(string Text, string Name, UIPressed.Pressed Callback)
    {
        GameObject lBox = FightTeamSceneManager.OpenScene(FightTeamSceneType.FightTeamMessageBox);
        // The {0} in the looked-up text is replaced by the member name, and null is passed as the
        // third argument.
        lBox.GetComponent<FightTeamMessageBox>().Show(Callback, string.Format(FightTeamlanguage.GetResource(Text), Name), null);
    }

    private void AnnouncementOnClick()
    {
        Transform lDialog = FightTeamSceneManager.OpenScene(FightTeamSceneType.AnnouncementDialog).transform;
        Transform lConfirm = lDialog.FindChild("Confirm");
        // 已经打开着的对话框不再接一次按钮
        if (lConfirm.IsCreatePressedDelegate())
        {
            return;
        }
        UIInput lInput = lDialog.FindChild("Input").GetComponent<UIInput>();
        // The input starts with the team's current announcement.
        lInput.text = FightTeamManager.Corps_Update_All_Obj.message;
        // The closure reads lInput.text when Confirm is pressed, so the edited text is sent, not
        // the pre-filled one.
        FightTeamUtil.CreateObjecPressedDelegate(lConfirm).onPress = delegate { SendAnnouncement(lInput.text); };
        FightTeamUtil.CreateObjecPressedDelegate(lDialog.FindChild("CloseButton")).onPress = delegate { FightTeamSceneManager.CloseScene(FightTeamSceneType.AnnouncementDialog); };
    }

    /// <summary>
    /// 空白或含有屏蔽字的公告不发；修改成功后 FightTeamManager 关掉对话框。
    /// </summary>
    private void SendAnnouncement(string Text)
    {
        // Whitespace-only text counts as empty: "   " trims to length 0 and only shows a message.
        if (Text.Trim().Length == 0)
        {
            DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("qingshurugonggaoxinxi"));
            return;
        }
        // If masking blocked words with '*' changes the text at all, it contains one, and it is
        // rejected.
        if (TrieFilter.Instance().Replace(Text, '*') != Text)
        {
            DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("feifagonggao"));
            return;
        }
        FightTeamMessageSender.SendAnnouncement(Text);
    }

    private void RequestOnClick()
    {
        FightTeamSceneManager.OpenScene(FightTeamSceneType.RequestJoinTeam);
        // The list opens on the page FightTeamManager last stored, not necessarily the first.
        FightTeamMessageSender.SendRequestJoinList(FightTeamManager.RequestJoinCurrentPage);
    }

    private void SettingOnClick()
    {
        FightTeamSceneManager.OpenScene(FightTeamSceneType.TeamSetting);
    }

    private void CloseOnClick()
    {
        FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamInformation);
    }
}
