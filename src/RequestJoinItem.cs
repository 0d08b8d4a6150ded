/*
 * Fills one row of the join-request list from a RequestJoinItemData and turns presses on its
 * Accept and Reject children into grid events carrying that data. Unlike the member row it uses no
 * state color, and only the standings text puts a colon after its caption.
 */
using UnityEngine;
using TankUnity;

/// <summary>
/// 战队玩家申请信息的的Item
/// </summary>
public class RequestJoinItem : FightTeamGridItem {

    // 准备显示到列表上数据信息
    RequestJoinItemData requestJoinItemData;
    UILabel NameLabel;
    UILabel VIPLabel;
    UILabel ResearchLevel;
    UILabel Standings;
    UIImageButton acceptBtn;

    protected override void Disposed(Transform parent) {

    }

    /// <summary>
    /// If ItemData is not a RequestJoinItemData, nothing is set up and no press handlers are
    /// attached, so the row does not respond.
    /// </summary>
    protected override void InitPropertys() {
        requestJoinItemData = ItemData as RequestJoinItemData;
        if (requestJoinItemData != null) {
            NameLabel = FightTeamUtil.SetUILabelText(ItemObject.transform, "Name", requestJoinItemData.MemberName);
            VIPLabel = FightTeamUtil.SetUILabelText(ItemObject.transform, "VIPLevel", FightTeamlanguage.GetResource("VIP") + requestJoinItemData.VIPLevel);
            ResearchLevel = FightTeamUtil.SetUILabelText(ItemObject.transform, "ResearchLevel", FightTeamlanguage.GetResource("zongyanfa") + requestJoinItemData.ResearchLevel);
            Standings = FightTeamUtil.SetUILabelText(ItemObject.transform, "Standings", FightTeamlanguage.GetResource("zhanji") + ":" + requestJoinItemData.Standings);

            Transform tmpObj;

            if ((tmpObj = ItemObject.transform.FindChild("Accept")) != null) {
                acceptBtn = tmpObj.GetComponent<UIImageButton>();

                var pressed = FightTeamUtil.CreateObjecPressedDelegate(tmpObj);
                pressed.onPress = AcceptOnClick;
            }

            if ((tmpObj = ItemObject.transform.FindChild("Reject")) != null) {
                var pressed = FightTeamUtil.CreateObjecPressedDelegate(tmpObj);
                pressed.onPress = RejectOnClick;
            }
        }
    }

    /// <summary>
    /// Raises RequestItemAcceptOnClick through the base OnInit; acting on the request is left to
    /// whoever handles that event.
    /// </summary>
    private void AcceptOnClick() {
        if (acceptBtn != null) {
            acceptBtn.isEnabled = true;
        }
        OnInit(this, FightTeamGridEvents.FTG_EventType.RequestItemAcceptOnClick, requestJoinItemData);
    }

    private void RejectOnClick() {
        OnInit(this, FightTeamGridEvents.FTG_EventType.RequestItemRejectOnClick, requestJoinItemData);
    }
}
