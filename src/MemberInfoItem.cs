/*
 * Fills one row of the team member list from a MemberInfoItemData. InitPropertys casts the item
 * data, shows the captain or vice-captain mark, wires a press handler and calls SetText.
 * UpdateState later stores a new state and repaints the row. SetText picks a color tag and sprite
 * set from State, and presses are forwarded to the grid owner through OnInit with the row's data.
 */
using UnityEngine;
using TankUnity;
/// <summary>
/// 战队成员的Item
/// </summary>
public class MemberInfoItem : FightTeamGridItem {

    MemberInfoItemData memberInfoItemData;
    UILabel NameLabel;
    UILabel VIPLabel;
    UILabel ResearchLevel;
    UILabel Standings;
    GameObject teamLaedObj;

    // 控制图片是否是灰色
    UIImageButton uiImageButton;
    UISprite uiSprite;

    protected override void Disposed(Transform parent) {

    }

    protected override void InitPropertys() {
        memberInfoItemData = ItemData as MemberInfoItemData;
        if (memberInfoItemData != null) {
            Transform captainTransform = this.ItemObject.transform.FindChild("Captain");
            // Level 1 turns on the Captain mark and level 3 the ViceCaptain mark; nothing here
            // turns either mark off.
            if (captainTransform != null && memberInfoItemData.Level == 1) {
                captainTransform.gameObject.SetActive(true);
            }

            Transform viceCaptainTransform = this.ItemObject.transform.FindChild("ViceCaptain");
            if (viceCaptainTransform != null && memberInfoItemData.Level == 3) {
                viceCaptainTransform.gameObject.SetActive(true);
            }

            // 背景图片，在线时正常显示，离线时变为灰色
            Transform background = this.ItemObject.transform.FindChild("Background");
            if (background != null) {
                uiSprite = background.gameObject.GetComponent<UISprite>();
            }

            uiImageButton = ItemObject.GetComponent<UIImageButton>();
            UIPressed pressed = FightTeamUtil.CreateObjecPressedDelegate(this.ItemObject.transform);
            pressed.onPress = onPressedCallback;
            SetText();


        }
    }

    /// <summary>
    /// Assumes InitPropertys already set memberInfoItemData from a matching item type; otherwise
    /// this assignment throws a NullReferenceException.
    /// </summary>
    public override void UpdateState(uint state) {
        memberInfoItemData.State = state;
        SetText();
    }

    private void SetText() {
        string stateText = "";
        // Any nonzero State takes the first branch. For example, State 2 with VIPLevel 5 makes the
        // VIP label read [a0b9cd]VIP5, while State 0 puts the [b1b1b1] tag in front instead.
        if (memberInfoItemData.State != 0) {
            stateText = "[a0b9cd]";
        } else {
            stateText = "[b1b1b1]";
        }
        NameLabel = FightTeamUtil.SetUILabelText(ItemObject.transform, "Name", stateText + memberInfoItemData.MemberName);
        VIPLabel = FightTeamUtil.SetUILabelText(ItemObject.transform, "VIPLevel", stateText + FightTeamlanguage.GetResource("VIP") + memberInfoItemData.VIPLevel);
        ResearchLevel = FightTeamUtil.SetUILabelText(ItemObject.transform, "ResearchLevel", stateText + FightTeamlanguage.GetResource("zongyanfa") + memberInfoItemData.ResearchLevel);
        Standings = FightTeamUtil.SetUILabelText(ItemObject.transform, "Standings", stateText + FightTeamlanguage.GetResource("zhanji") + memberInfoItemData.Standings);

        // The sprite swap needs both the item's UIImageButton and the Background sprite. If either
        // was not found, the row keeps its sprites and only the text color changes. State 0 uses
        // the gray normal and disabled sprites, matching the offline case in the comment above the
        // Background lookup.
        if (uiImageButton != null && uiSprite != null) {
            if (memberInfoItemData.State != 0) {
                uiImageButton.normalSprite = "item_normal";
                uiImageButton.pressedSprite = "item_press";
                uiImageButton.hoverSprite = "item_press";
                uiImageButton.disabledSprite = "item_normal";

                uiSprite.spriteName = "item_normal";
            } else {
                uiImageButton.normalSprite = "item_gray";
                uiImageButton.pressedSprite = "item_press";
                uiImageButton.hoverSprite = "item_press";
                uiImageButton.disabledSprite = "item_gray";

                uiSprite.spriteName = "item_gray";
            }
        }

    }

    private void onPressedCallback() {
        OnInit(this, FightTeamGridEvents.FTG_EventType.MemberInfoOnClick, memberInfoItemData);
    }

}
