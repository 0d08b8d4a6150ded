/*
 * Wraps a message type, command and payload into a MessageObject and passes it to the handler, if
 * one is supplied; with a null handler OnMessageObject does nothing.
 */
using System;
using TankUnity.Net;

namespace TankUnity.Common
{
    public static class TankNetUtil
    {
        public static MessageObject GetMessageObject(int type, int cmd, object obj)
        {
            return new MessageObject {mType = type, mCmd = cmd, mObj = obj};
        }

        public static void OnMessageObject(Action<MessageObject> onMsgObj, byte type, byte cmd, object data)
        {
            if (onMsgObj != null)
            {
                onMsgObj(GetMessageObject(type, cmd, data));
            }
        }
    }
}
