/// <summary>
/// Holds two challenge protocol payloads, a fight confirmation and a room invite, plus a boolean
/// flag.
/// </summary>
internal class InviteInfoData
{
    public PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CONFIRM_DEST invitFightData;

    public bool isFightInvite;

    public PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_ROOM_INVITE invitData;
}
