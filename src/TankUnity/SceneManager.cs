/*
 * Turns a scene change into a local message through the two static senders, which differ only in
 * the event id. ReceiveMessage stores the target name and whether it is a battlefield scene in
 * static fields, then loads the fixed loading scene. The loading scene reads those statics, so
 * they must be set before LoadLevel is called.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 场景切换：切换请求作为本地消息（GameMessageType.Game_Change_Scene）发出，由这里记下目标场景，
    /// 然后进入加载场景，由其中的 AsynLoadScene 异步加载目标场景（战场场景另有战场的加载界面）。
    /// </summary>
    public class SceneManager : IMessageProcesser
    {
        public const string LOADING_SCENE = "LoadingScene";

        /// <summary>
        /// Read by the loading scene to learn which scene to load next. It keeps its last value
        /// until the next change message.
        /// </summary>
        public static string sSceneToLoad = string.Empty;
        //正在加载的是战场场景
        public static bool s_LoadAreaScene = false;

        public SceneManager()
        {
        }

        public static void SendChangeSceneMessage(string SceneName)
        {
            MessageObject Msg = new MessageObject((int)GameMessageType.Game_Change_Scene, (int)GameMessageEvent.Scene_Change, SceneName);
            GameManager.SendMessage(SendType.Send_Game, Msg);
        }

        public static void SendAreaChangeSceneMessage(string SceneName)
        {
            MessageObject Msg = new MessageObject((int)GameMessageType.Game_Change_Scene, (int)GameMessageEvent.Scene_Change_Area, SceneName);
            GameManager.SendMessage(SendType.Send_Game, Msg);
        }

        /// <summary>
        /// Msg.mObj must be a string for both change events. Any other object throws
        /// InvalidCastException here, before any state changes.
        /// </summary>
        public void ReceiveMessage(MessageObject Msg)
        {
            if (Msg.mType != (int)GameMessageType.Game_Change_Scene)
            {
                return;
            }

            if (Msg.mCmd == (int)GameMessageEvent.Scene_Change || Msg.mCmd == (int)GameMessageEvent.Scene_Change_Area)
            {
                sSceneToLoad = (string)Msg.mObj;
                // Both events share the same steps, and only this flag records which sender was
                // used.
                s_LoadAreaScene = (Msg.mCmd == (int)GameMessageEvent.Scene_Change_Area);
                GameUtil.Log("Change Scene : " + sSceneToLoad, true);
                Application.LoadLevel(LOADING_SCENE);
            }
            else if (Msg.mCmd == (int)GameMessageEvent.Scene_ALL_Done)
            {
                // This event is only logged; it changes no state.
                GameUtil.Log("Scene All Done : " + (string)Msg.mObj, true);
            }
        }
    }
}
