/*
 * ReceiveMessage maps each incoming command to a data type and hands it to the main scene through
 * InvitationFightSceneManager. Chat is the exception: it is stored in ChatMessageList and sent to
 * the chat scene. The main scene opens only on the first room message, guarded by its
 * IsRoomCreateSuccess flag, which CloseScene also checks. Each Send method builds one request and
 * wraps it with family 71; outgoing command numbers are their own series and do not match the
 * incoming ones.
 */
using System.Collections.Generic;
using TankUnity;
using PROTO_CHALLENGE_ROOM;

/// <summary>
/// 邀请战（约战房间）发往车库服务器的请求，协议族 71（PROTO_CHALLENGE_ROOM）；
/// ChatMessageList 是房间里收到的聊天（TSM_CHALLENGE_CHAT），聊天界面打开时按顺序显示。
/// </summary>
public static class InvitationFightManager
{
    public const int FAMILY_CHALLENGE_ROOM = 71;

    /// <summary>
    /// Appended on every chat message, even when no chat scene exists to show it.
    /// </summary>
    public static List<TSM_CHALLENGE_CHAT> ChatMessageList = new List<TSM_CHALLENGE_CHAT>();

    /// <summary>
    /// 车库服务器发来的约战消息（邀请战界面的 InvitationFightSceneManager 收下转来）交给邀请战的界面：收到的约战与房间邀请排进房间主界面的
    /// 邀请队列；房间建好（TSM_CHALLENGE_CREATE_REPLY，自己是房主）或收到房间信息时打开房间；
    /// 其余的更新房间与聊天界面。
    /// </summary>
    public static void ReceiveMessage(int Cmd, object Obj)
    {
        // Command numbers not listed are ignored.
        switch (Cmd)
        {
            case 1:     //TSM_CHALLENGE_CONFIRM_DEST：有人向自己发起约战
                // Both kinds of invite travel as InviteInfoData, with isFightInvite telling which
                // payload field is filled.
                InviteInfoData lFight = new InviteInfoData();
                lFight.isFightInvite = true;
                lFight.invitFightData = Obj as TSM_CHALLENGE_CONFIRM_DEST;
                UpdateMain(InvitationFightSceneBase.InvitationFightDataType.InvitedFightState, lFight);
                break;
            case 3:     //TSM_CHALLENGE_ROOM_INVITE：邀请进入房间
                InviteInfoData lInvite = new InviteInfoData();
                lInvite.isFightInvite = false;
                lInvite.invitData = Obj as TSM_CHALLENGE_ROOM_INVITE;
                UpdateMain(InvitationFightSceneBase.InvitationFightDataType.InvitedFightState, lInvite);
                break;
            case 13:    //TSM_CHALLENGE_CREATE_REPLY：房间建好，自己是房主
                // The cast yields null when no scene manager is alive, and then nothing happens
                // for this reply.
                InvitationFightMainScene lMain = InvitationFightSceneManager.GetScene(InvitationFightSceneBase.InvitationFightSceneType.Main) as InvitationFightMainScene;
                if (lMain != null)
                {
                    lMain.CreatManagerData();
                    OpenRoom(lMain);
                }
                break;
            case 2:     //TSM_CHALLENGE_ROOM_INFO
                // Room data is passed to the main scene before OpenRoom, so the room is filled
                // when it is first shown.
                UpdateMain(InvitationFightSceneBase.InvitationFightDataType.UpdateRoomInfo, Obj);
                OpenRoom(InvitationFightSceneManager.GetScene(InvitationFightSceneBase.InvitationFightSceneType.Main) as InvitationFightMainScene);
                break;
            // These commands forward the server object unchanged; the main scene interprets it by
            // data type.
            case 4: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.AddPlayerInfo, Obj); break;      //TSM_CHALLENGE_ROOM_ADD_PLAYER
            case 5: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.RemovePlayerInfo, Obj); break;   //TSM_CHALLENGE_ROOM_KICK_REPLY
            case 6: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.UpdatePlayerInfo, Obj); break;   //TSM_CHALLENGE_ROOM_READY_REPLY
            case 7: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.GameStart, Obj); break;          //TSM_CHALLENGE_ROOM_GO_REPLY
            case 8: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.QuitRoom, Obj); break;           //TSM_CHALLENGE_ROOM_QUIT_REPLY
            case 9: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.UpdateTankInfo, Obj); break;     //TSM_CHALLENGE_CHANGE_TANK_REPLY
            case 10: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.UpdateMapInfo, Obj); break;     //TSM_CHALLENGE_CHANGE_MAP_REPLY
            case 14: UpdateMain(InvitationFightSceneBase.InvitationFightDataType.ChangeRule, Obj); break;        //TSM_CHALLENGE_LEACHER_CHANGE
            case 11:    //TSM_CHALLENGE_CHAT
                // Stored before the chat scene is updated.
                ChatMessageList.Add(Obj as TSM_CHALLENGE_CHAT);
                InvitationFightSceneManager.UpdataScene(InvitationFightSceneBase.InvitationFightSceneType.Chat, InvitationFightSceneBase.InvitationFightDataType.AddChatMsg, Obj);
                break;
        }
    }

    private static void UpdateMain(InvitationFightSceneBase.InvitationFightDataType DataType, object Obj)
    {
        // Goes through the scene manager, so updates are silently lost while no manager is alive.
        InvitationFightSceneManager.UpdataScene(InvitationFightSceneBase.InvitationFightSceneType.Main, DataType, Obj);
    }

    //第一次收到房间的消息时打开房间
    private static void OpenRoom(InvitationFightMainScene Main)
    {
        // Example: the create reply opens the room and sets the flag; a later ROOM_INFO finds the
        // flag set and only updates.
        if (Main != null && !Main.IsRoomCreateSuccess)
        {
            // Set before OpenScene, so anything reacting to the opening already sees the room as
            // created.
            Main.IsRoomCreateSuccess = true;
            InvitationFightSceneManager.OpenScene(InvitationFightSceneBase.InvitationFightSceneType.Main);
        }
    }

    private static void Send(int Cmd, object Obj)
    {
        // Every request shares family 71, and Cmd selects the message: for example, start is 0 and
        // chat is 12.
        GameManager.SendMessage(SendType.Send_Depot, new MessageObject(FAMILY_CHALLENGE_ROOM, Cmd, Obj));
    }

    /// <summary>
    /// 向一个玩家发起约战，带上自己出战的坦克与地图（0 为不指定）。
    /// </summary>
    public static void SendChallengeStart(string PlayerId, string TankId, uint MapId)
    {
        TCM_CHALLENGE_START lMsg = new TCM_CHALLENGE_START();
        lMsg.player_id = PlayerId;
        lMsg.tank_id = TankId;
        lMsg.map_id = MapId;
        Send(0, lMsg);
    }

    public static void SendChallengeAccept(string PlayerId, string TankId)
    {
        TCM_CHALLENGE_ACCEPT lMsg = new TCM_CHALLENGE_ACCEPT();
        lMsg.player_id = PlayerId;
        lMsg.tank_id = TankId;
        // Accepting a challenge names the challenger and the tank to fight with.
        Send(1, lMsg);
    }

    public static void SendChallengeRefuse(string PlayerId)
    {
        TCM_CHALLENGE_REFUSE lMsg = new TCM_CHALLENGE_REFUSE();
        lMsg.player_id = PlayerId;
        Send(2, lMsg);
    }

    /// <summary>
    /// 邀请选中的好友进入自己的房间。
    /// </summary>
    public static void SendRoomInvitList(List<string> PlayerIds)
    {
        TCM_CHALLENGE_ROOM_INVITE lMsg = new TCM_CHALLENGE_ROOM_INVITE();
        // The ids are appended to the message's own list, so one request invites several players.
        lMsg.player_id_list.AddRange(PlayerIds);
        Send(3, lMsg);
    }

    public static void SendInvitAccept(string PlayerId, uint RoomId, string TankId)
    {
        TCM_CHALLENGE_ROOM_INVITE_YES lMsg = new TCM_CHALLENGE_ROOM_INVITE_YES();
        lMsg.player_id = PlayerId;
        lMsg.room_id = RoomId;
        lMsg.tank_id = TankId;
        Send(4, lMsg);
    }

    public static void SendInvitRefuse(string PlayerId, uint RoomId)
    {
        TCM_CHALLENGE_ROOM_INVITE_NO lMsg = new TCM_CHALLENGE_ROOM_INVITE_NO();
        lMsg.player_id = PlayerId;
        lMsg.room_id = RoomId;
        Send(5, lMsg);
    }

    public static void SendKickPlayer(string PlayerId)
    {
        TCM_CHALLENGE_ROOM_KICK lMsg = new TCM_CHALLENGE_ROOM_KICK();
        lMsg.player_id = PlayerId;
        Send(6, lMsg);
    }

    public static void SendPlayerStateReady(uint State)
    {
        TCM_CHALLENGE_ROOM_READY lMsg = new TCM_CHALLENGE_ROOM_READY();
        lMsg.state = State;
        // State is sent as given; its values are not checked here.
        Send(7, lMsg);
    }

    /// <summary>
    /// 房主开始战斗（回复 TSM_CHALLENGE_ROOM_GO_REPLY）。
    /// </summary>
    public static void SendGameStart()
    {
        // No body: the command alone asks the server to start.
        Send(8, null);
    }

    /// <summary>
    /// 退出房间（回复 TSM_CHALLENGE_ROOM_QUIT_REPLY）。
    /// </summary>
    public static void SendQuitRoom()
    {
        Send(9, null);
    }

    public static void SendTankChange(string TankId)
    {
        TCM_CHALLENGE_CHANGE_TANK lMsg = new TCM_CHALLENGE_CHANGE_TANK();
        lMsg.tank_id = TankId;
        Send(10, lMsg);
    }

    public static void SendMapChange(uint MapId)
    {
        TCM_CHALLENGE_CHANGE_MAP lMsg = new TCM_CHALLENGE_CHANGE_MAP();
        lMsg.map_id = MapId;
        Send(11, lMsg);
    }

    public static void SendChatMessage(string Content)
    {
        TCM_CHALLENGE_CHAT lMsg = new TCM_CHALLENGE_CHAT();
        lMsg.content = Content;
        // Nothing is added to ChatMessageList when sending; entries come only from incoming
        // command 11.
        Send(12, lMsg);
    }
}
