/*
 * Common contract for the challenge-room scenes, which are plain objects driven by
 * InvitationFightSceneManager. The manager sets parentTransCache, calls Awake on every scene, then
 * InitScene on every scene, then Update each frame, and routes Show, Hide and UpdateScene to them.
 */
using UnityEngine;

/// <summary>
/// 邀请战（约战房间）各界面的基类：房间主界面、好友邀请、聊天、更换坦克、更换地图、邀请提示。
/// 界面不是挂在物体上的脚本，由 InvitationFightSceneManager 创建，parentTransCache 是邀请战界面的根节点，
/// 每个界面在其下找自己的节点。
/// </summary>
public abstract class InvitationFightSceneBase
{
    /// <summary>
    /// 界面类型
    /// </summary>
    public enum InvitationFightSceneType
    {
        Main = 0,
        Friend = 1,
        Chat = 2,
        ChangeTank = 3,
        ChangeMap = 4,
        NotifyPanel = 5,
    }

    /// <summary>
    /// 服务器数据更新的类型（UpdateScene 的 obj 是对应的服务器消息）
    /// </summary>
    public enum InvitationFightDataType
    {
        UpdateRoomInfo = 0,     //TSM_CHALLENGE_ROOM_INFO：房间的全部玩家与地图
        AddPlayerInfo = 1,      //TSM_CHALLENGE_ROOM_ADD_PLAYER：加入的玩家
        RemovePlayerInfo = 2,   //TSM_CHALLENGE_ROOM_KICK_REPLY：被踢出的玩家
        UpdatePlayerInfo = 3,   //TSM_CHALLENGE_ROOM_READY_REPLY：准备状态
        UpdateTankInfo = 4,     //TSM_CHALLENGE_CHANGE_TANK_REPLY：更换坦克
        UpdateMapInfo = 5,      //TSM_CHALLENGE_CHANGE_MAP_REPLY：更换地图
        ChangeRule = 6,         //TSM_CHALLENGE_LEACHER_CHANGE：更换队长
        QuitRoom = 7,           //TSM_CHALLENGE_ROOM_QUIT_REPLY：退出房间
        GameStart = 8,          //TSM_CHALLENGE_ROOM_GO_REPLY：开始游戏
        InvitedFightState = 9,  //InviteInfoData：收到的邀请
        AddChatMsg = 10,        //TSM_CHALLENGE_CHAT：聊天
    }

    /// <summary>
    /// 邀请战界面的根节点
    /// </summary>
    public Transform parentTransCache;

    /// <summary>
    /// Called after parentTransCache is set but before InitScene; other scenes may not be
    /// initialised yet.
    /// </summary>
    public virtual void Awake()
    {
    }

    /// <summary>
    /// Runs once all scenes exist, so a scene may look another one up here.
    /// </summary>
    public abstract void InitScene();

    public abstract void Show();

    public abstract void Hide();

    /// <summary>
    /// 每帧调用
    /// </summary>
    public virtual void Update()
    {
    }

    /// <summary>
    /// The type of obj depends on dataType as listed in InvitationFightDataType, and each scene
    /// casts it itself.
    /// </summary>
    public abstract void UpdateScene(InvitationFightDataType dataType, object obj);
}
