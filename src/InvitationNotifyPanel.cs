/*
 * UpdateScene stores the latest InviteInfoData and writes who sent which invite. The buttons hand
 * that stored invite to the registered callbacks and do nothing while either the invite or the
 * callback is missing.
 */
using UnityEngine;
using TankUnity;

/// <summary>
/// 收到邀请的提示框（邀请战界面根节点下的 NotifyPanel）：Content 写着谁发来的什么邀请，
/// ConfirmButton 接受、CancelButton 拒绝，按钮把这条邀请交给房间主界面设的回调。
/// </summary>
class InvitationNotifyPanel : InvitationFightSceneBase
{
    /// <summary>
    /// Both buttons report through this signature, receiving the invite shown at the time of the
    /// press.
    /// </summary>
    public delegate void InviteCallbackHandler(InviteInfoData data);

    private GameObject gameObjectCache = null;
    private UILabel contentLabel = null;

    private InviteCallbackHandler confirmCallback;
    private InviteCallbackHandler concelCallback;

    //当前显示的邀请
    private InviteInfoData inviteData = null;

    public override void InitScene()
    {
        Transform transformCache = parentTransCache.FindChild("NotifyPanel");
        gameObjectCache = transformCache.gameObject;
        contentLabel = transformCache.FindChild("Content").GetComponent<UILabel>();
        // Pressing a button does not hide the panel or clear the stored invite.
        FightTeamUtil.CreateObjecPressedDelegate(transformCache.FindChild("ConfirmButton")).onPress = OnConfirmBtnClick;
        FightTeamUtil.CreateObjecPressedDelegate(transformCache.FindChild("CancelButton")).onPress = OnCancelBtnClick;
    }

    public void ConfirmCallback(InviteCallbackHandler callback)
    {
        // Replaces any earlier callback; only one listener is kept.
        confirmCallback = callback;
    }

    public void ConcelCallback(InviteCallbackHandler callback)
    {
        concelCallback = callback;
    }

    public override void UpdateScene(InvitationFightDataType dataType, object obj)
    {
        if (dataType != InvitationFightDataType.InvitedFightState)
        {
            return;
        }
        // A newer invite replaces the shown one. An object that is not InviteInfoData clears it,
        // so the buttons stop acting, and the label keeps its old text.
        inviteData = obj as InviteInfoData;
        if (inviteData == null)
        {
            return;
        }
        // isFightInvite picks which payload holds the sender id.
        if (inviteData.isFightInvite)
        {
            contentLabel.text = string.Format(Str.L("{0}向你发起约战"), GetPlayerName(inviteData.invitFightData.player_id));
        }
        else
        {
            contentLabel.text = string.Format(Str.L("{0}邀请你加入约战房间"), GetPlayerName(inviteData.invitData.player_id));
        }
    }

    //好友显示名字，其他玩家显示编号
    private string GetPlayerName(string playerId)
    {
        PROTO_FRIEND.TCltFriendInfo friend = TankNetDataHolder.FindFriend(playerId);
        // Example: a friend's id shows their name, while an unknown id is shown as the id itself.
        return friend != null ? friend.szName : playerId;
    }

    private void OnConfirmBtnClick()
    {
        if (confirmCallback != null && inviteData != null)
        {
            confirmCallback(inviteData);
        }
    }

    private void OnCancelBtnClick()
    {
        if (concelCallback != null && inviteData != null)
        {
            concelCallback(inviteData);
        }
    }

    public override void Show()
    {
        gameObjectCache.SetActive(true);
    }

    public override void Hide()
    {
        gameObjectCache.SetActive(false);
    }
}
