/*
 * Drives the team join-type settings panel. Init finds the label and wires the close, left, right
 * and confirm buttons, and UpdateData loads the current join type from FightTeamManager. The arrow
 * buttons step a pending value, and Confirm sends that value through FightTeamMessageSender only
 * when it differs from the loaded one. Two fields hold the loaded and pending types, and the label
 * is refreshed from one of them after each change.
 */
using UnityEngine;

/// <summary>
/// 战队设置界面的包装
/// </summary>
public class FightTeamSetting : MonoBehaviour, IFightTeamDataInterface {

    // 显示加入类型的标签
    private UILabel joinType;

    // 自身的Transform缓存
    private Transform transformCache;

    // 当前的队伍加入类型
    private PROTO_CORPS.CORPS_JOIN_TYPE currentJoinType;

    // 新的战队加入类型
    private PROTO_CORPS.CORPS_JOIN_TYPE currentNewJoinType;

    void Start() {
    }

    void Update() {
    }

    /// <summary>
    /// 战队设置界面初始化
    /// </summary>
    public void Init() {
        // Each call adds new UIPressed components through CreateObjecPressedDelegate, so Init is
        // meant to run once per panel. If UpdateData has not run yet, the label shows the name for
        // the enum's default zero value.
        transformCache = this.gameObject.transform;
        Transform tmpObj;

        if ((tmpObj = transformCache.FindChild("CloseButton")) != null) {
            TankUnity.UIPressed tmpPressed = TankUnity.FightTeamUtil.CreateObjecPressedDelegate(tmpObj);
            tmpPressed.onPress = CloseOnClick;
        }

        if ((tmpObj = transformCache.FindChild("JoinType")) != null) {
            joinType = tmpObj.GetComponent<UILabel>();
            if (joinType != null) {
                joinType.text = TankUnity.FightTeamUtil.ConvertCorpsJoinTypeToName(currentJoinType);
            }
        }

        if ((tmpObj = transformCache.FindChild("LeftButton")) != null) {
            TankUnity.UIPressed tmpPressed = TankUnity.FightTeamUtil.CreateObjecPressedDelegate(tmpObj);
            tmpPressed.onPress = LeftButtonOnPress;
        }

        if ((tmpObj = transformCache.FindChild("RightButton")) != null) {
            TankUnity.UIPressed tmpPressed = TankUnity.FightTeamUtil.CreateObjecPressedDelegate(tmpObj);
            tmpPressed.onPress = RightButtonOnPress;
        }

        if ((tmpObj = transformCache.FindChild("Confirm")) != null) {
            TankUnity.UIPressed tmpPressed = TankUnity.FightTeamUtil.CreateObjecPressedDelegate(tmpObj);
            tmpPressed.onPress = ConfirmButtonOnPress;
        }
    }

    /// <summary>
    /// Steps the pending type down by one integer value and stops at CORPS_JOIN_DIRECT, relying on
    /// the enum's numeric order. A value the converter does not know shows as empty text.
    /// </summary>
    public void LeftButtonOnPress() {
        if (joinType != null) {
            if (currentNewJoinType != PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT) {
                currentNewJoinType -= 1;
            }
            joinType.text = TankUnity.FightTeamUtil.ConvertCorpsJoinTypeToName(currentNewJoinType);
        }
    }

    /// <summary>
    /// Mirror of LeftButtonOnPress: steps up by one and stops at CORPS_JOIN_DISABLE.
    /// </summary>
    public void RightButtonOnPress() {
        if (joinType != null) {
            if (currentNewJoinType != PROTO_CORPS.CORPS_JOIN_TYPE.CORPS_JOIN_DISABLE) {
                currentNewJoinType += 1;
            }
            joinType.text = TankUnity.FightTeamUtil.ConvertCorpsJoinTypeToName(currentNewJoinType);
        }
    }

    /// <summary>
    /// 确认修改战队加入类型
    /// </summary>
    private void ConfirmButtonOnPress() {
        // An unchanged selection shows the no-change text through DepotMessage with code 211 and
        // sends nothing. currentJoinType is not updated here, so it stays the loaded value until
        // UpdateData runs again.
        if (currentNewJoinType == currentJoinType) {
            TankUnity.DepotMessage.SendGameMessage(211, FightTeamlanguage.GetResource("meiyourenhegaibian"));
            return;
        }
        FightTeamMessageSender.SendTeamSetting(currentNewJoinType);
    }

    private void CloseOnClick() {
        FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamSetting, false);
    }

    /// <summary>
    /// 更新战队设置界面数据
    /// </summary>
    public void UpdateData(FightTeamUIDataType dataType, object data) {
        // 设置战队设置信息
        if (dataType == FightTeamUIDataType.InitCurrentJoinType) {
            // Reads the type from the shared FightTeamManager object rather than from the data
            // argument. It also resets the pending value, so pressing Confirm without touching the
            // arrows counts as no change.
            currentJoinType = (PROTO_CORPS.CORPS_JOIN_TYPE)FightTeamManager.Corps_Update_All_Obj.type;
            currentNewJoinType = currentJoinType;
            if (joinType != null) {
                joinType.text = TankUnity.FightTeamUtil.ConvertCorpsJoinTypeToName(currentJoinType);
            }
        }
    }
}
