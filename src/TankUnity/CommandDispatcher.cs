/*
 * Fans each message out to a list of registered processors, and is itself one, so dispatchers can
 * be nested. SendMessage loops straight back into ReceiveMessage. ReceiveMessage walks a snapshot
 * of the list, so observers may register or unregister during delivery. An exception in one
 * observer is logged and does not stop delivery to the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class CommandDispatcher : IMessageProcesser
    {
        /// <summary>
        /// Delivery follows registration order. Each instance appears at most once.
        /// </summary>
        private List<IMessageProcesser> mCommandProcessers = new List<IMessageProcesser>();

        public CommandDispatcher()
        {
            
        }

        public void SendMessage(MessageObject Msg)
        {
            /*实际是传给Nwt的。。所以我们需要自己转接一下，下同*/
            ReceiveMessage(Msg);
        }

        /// <summary>
        /// Message 转移监听
        /// </summary>
        /// <param name="Msg"></param>
        public void ReceiveMessage(MessageObject Msg)
        {
            /*让观察者们去回应事件*/
            IMessageProcesser[] observers = mCommandProcessers.ToArray();
            // Iterating a copy prevents the list-changed exception when a handler alters
            // registrations. An observer added during delivery first receives the next message.
            for (int i = 0; i < observers.Length; i++)
            {
                // An observer unregistered while the message is handed out does not get it.
                if (!mCommandProcessers.Contains(observers[i]))
                {
                    continue;
                }
                try
                {
                    observers[i].ReceiveMessage(Msg);
                }
                catch (Exception e)
                {
                    GameUtil.LogError(">>>>>>>>>>>[Message Dispatcher]<<<<<<<<<<" + e.Message,true);
                    GameUtil.LogError(e.StackTrace, true);
                }
            }
        }

        /// <summary>
        /// 注册观察者 进行消息侦听
        /// </summary>
        /// <param name="Observer"></param>
        public void RegisterMessageObserver(IMessageProcesser Observer)
        {
            /*监听服务器事件转接器*/
            for(int i=0;i<mCommandProcessers.Count;i++)
            {
                // Compared by reference, so registering the same object twice does nothing and
                // keeps its original position.
                if(mCommandProcessers[i] == Observer)
                {
                    return;
                }
            }

            //Add a new 
            mCommandProcessers.Add(Observer);
            GameUtil.Log(String.Format("Register class : {0}", Observer.GetType()),true);
        }

        /// <summary>
        /// Logs before searching, so unregistering an unknown object still writes the line. Only
        /// the first match is removed, which is enough because registration rejects duplicates.
        /// </summary>
        public void UnRegisterMessageObserver(IMessageProcesser Observer)
        {
            GameUtil.Log(String.Format("UnRegister class : {0}", Observer.GetType()),true);
            for(int i =0;i<mCommandProcessers.Count;i++)
            {
                if(mCommandProcessers[i] == Observer)
                {
                    mCommandProcessers.RemoveAt(i);
                    return;
                }
            }
        }

    }
}
