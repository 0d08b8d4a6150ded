/*
 * Fans each message out to a list of registered interface observers. Registration ignores null and
 * duplicates, so each observer gets a message once.
 */
using System;
using System.Collections.Generic;

namespace TankUnity
{
    /// <summary>
    /// 界面消息的分发者：作为处理器注册在 GameManager 上，把收到的每条消息（本地的和服务器的）
    /// 交给所有注册的 IUIUpdate 界面。
    /// </summary>
    public class UIManager : IMessageProcesser
    {
        private List<IUIUpdate> mUIObservers = new List<IUIUpdate>();

        public UIManager()
        {
        }

        public void RegisterUIUpdateObserver(IUIUpdate Observer)
        {
            if (Observer == null || mUIObservers.Contains(Observer))
            {
                return;
            }
            mUIObservers.Add(Observer);
        }

        public void UnRegisterUIUpdateObserver(IUIUpdate Observer)
        {
            mUIObservers.Remove(Observer);
        }

        /// <summary>
        /// 界面在更新时可能注册或注销界面（打开、关闭面板），所以按当时的一份拷贝分发；
        /// 分发中已经注销的界面不再收到这条消息。一个界面出错不影响其他界面。
        /// </summary>
        public void ReceiveMessage(MessageObject Msg)
        {
            // Example: if the first observer closes a panel that unregisters the third, the
            // Contains check skips the third. An observer registered during the loop waits for the
            // next message.
            IUIUpdate[] Observers = mUIObservers.ToArray();
            for (int i = 0; i < Observers.Length; i++)
            {
                // Each Contains scans the live list, so one dispatch costs roughly the square of
                // the observer count.
                if (!mUIObservers.Contains(Observers[i]))
                {
                    continue;
                }
                try
                {
                    Observers[i].UpdateUI(Msg);
                }
                catch (Exception e)
                {
                    GameUtil.LogError(">>>>>>>>>>>[UI Update]<<<<<<<<<<" + e.Message, true);
                    GameUtil.LogError(e.StackTrace, true);
                }
            }
        }
    }
}
