/*
 * A click handler that always sets the static isCreateTeam flag, then reopens the main
 * invitation-fight scene, but only when that scene exists and reports its room as created.
 */
using UnityEngine;
using PROTO_CHALLENGE_ROOM;

class OnClickInvitFight : MonoBehaviour
{
    public static bool isCreateTeam = false;
    void OnClick()
    {
        isCreateTeam = true;
        InvitationFightMainScene tempMainScene = InvitationFightSceneManager.GetScene(InvitationFightSceneBase.InvitationFightSceneType.Main) as InvitationFightMainScene;
        if (tempMainScene != null && tempMainScene.IsRoomCreateSuccess)
            InvitationFightSceneManager.OpenScene(InvitationFightSceneBase.InvitationFightSceneType.Main);
    }
}
