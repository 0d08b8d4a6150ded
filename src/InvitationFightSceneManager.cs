/*
 * Awake creates one instance of each scene type, initialises them in two passes and registers for
 * UI updates, of which only family 71 is passed on to InvitationFightManager. The static methods
 * reach the scenes through the single live instance, so every open, close and update does nothing
 * while none exists. Closing a sub-scene normally returns to the room's main scene once the room
 * exists.
 */
using System.Collections.Generic;
using UnityEngine;
using TankUnity;

/// <summary>
/// 邀请战界面管理：挂在邀请战界面的根节点上（场景里的 UI Root (2D)/Camera/InvitationFight），
/// 创建各界面（根节点即它们的 parentTransCache），每帧调用它们的 Update；
/// 打开、关闭界面和服务器数据更新都经过这里；车库服务器的约战消息（协议族 71）由它收下，交给
/// InvitationFightManager.ReceiveMessage。没有根节点时界面不存在，GetScene 返回 null。
/// </summary>
public class InvitationFightSceneManager : MonoBehaviour, IUIUpdate
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; if two instances exist, the latest Awake wins.
    /// </summary>
    private static InvitationFightSceneManager sInstance = null;

    private Dictionary<InvitationFightSceneBase.InvitationFightSceneType, InvitationFightSceneBase> mScenes;

    void Awake()
    {
        sInstance = this;
        mScenes = new Dictionary<InvitationFightSceneBase.InvitationFightSceneType, InvitationFightSceneBase>();
        mScenes[InvitationFightSceneBase.InvitationFightSceneType.Main] = new InvitationFightMainScene();
        mScenes[InvitationFightSceneBase.InvitationFightSceneType.Friend] = new InvitationFightFriendScene();
        mScenes[InvitationFightSceneBase.InvitationFightSceneType.Chat] = new InvitationFightChatScene();
        mScenes[InvitationFightSceneBase.InvitationFightSceneType.ChangeTank] = new InvitationFightChangeTankScene();
        mScenes[InvitationFightSceneBase.InvitationFightSceneType.ChangeMap] = new InvitationFightChangeBattleMapScene();
        mScenes[InvitationFightSceneBase.InvitationFightSceneType.NotifyPanel] = new InvitationNotifyPanel();
        // 全部登记后再初始化：聊天界面初始化时要找主界面
        foreach (InvitationFightSceneBase lScene in mScenes.Values)
        {
            // Every scene shares this root and finds its own child under it.
            lScene.parentTransCache = transform;
            lScene.Awake();
        }
        foreach (InvitationFightSceneBase lScene in mScenes.Values)
        {
            lScene.InitScene();
        }
        // Registered last, so messages cannot reach the scenes before they are initialised.
        GameManager.RegisterUIUpdateObserver(this);
    }

    public void UpdateUI(MessageObject Msg)
    {
        if (Msg.mType == InvitationFightManager.FAMILY_CHALLENGE_ROOM)
        {
            InvitationFightManager.ReceiveMessage(Msg.mCmd, Msg.mObj);
        }
    }

    void Update()
    {
        // Drives each scene's Update every frame, whether it is shown or not.
        foreach (InvitationFightSceneBase lScene in mScenes.Values)
        {
            lScene.Update();
        }
    }

    void OnDestroy()
    {
        GameManager.UnRegisterUIUpdateObserver(this);
        // Checked so that a newer instance which already replaced sInstance is not cleared.
        if (sInstance == this)
        {
            sInstance = null;
        }
    }

    public static InvitationFightSceneBase GetScene(InvitationFightSceneBase.InvitationFightSceneType Type)
    {
        InvitationFightSceneBase lScene = null;
        if (sInstance != null)
        {
            // A missing entry leaves lScene null.
            sInstance.mScenes.TryGetValue(Type, out lScene);
        }
        return lScene;
    }

    public static void OpenScene(InvitationFightSceneBase.InvitationFightSceneType Type)
    {
        InvitationFightSceneBase lScene = GetScene(Type);
        if (lScene != null)
        {
            lScene.Show();
        }
    }

    /// <summary>
    /// Keep：只收起这个界面，其余的保持原样；否则关掉房间的一个子界面（好友、坦克、地图）就回到房间主界面，
    /// 房间还在的话。
    /// </summary>
    public static void CloseScene(InvitationFightSceneBase.InvitationFightSceneType Type, bool Keep)
    {
        InvitationFightSceneBase lScene = GetScene(Type);
        if (lScene == null)
        {
            return;
        }
        lScene.Hide();
        // Example: closing Friend after the room was created hides it and shows Main again;
        // closing Main, or passing Keep, never reopens anything.
        if (!Keep && Type != InvitationFightSceneBase.InvitationFightSceneType.Main)
        {
            InvitationFightMainScene lMain = GetScene(InvitationFightSceneBase.InvitationFightSceneType.Main) as InvitationFightMainScene;
            if (lMain.IsRoomCreateSuccess)
            {
                lMain.Show();
            }
        }
    }

    public static void CloseScene(InvitationFightSceneBase.InvitationFightSceneType Type)
    {
        // The one-argument form always returns to the room when possible.
        CloseScene(Type, false);
    }

    public static void UpdataScene(InvitationFightSceneBase.InvitationFightSceneType Type, InvitationFightSceneBase.InvitationFightDataType DataType, object Data)
    {
        InvitationFightSceneBase lScene = GetScene(Type);
        if (lScene != null)
        {
            lScene.UpdateScene(DataType, Data);
        }
    }
}
