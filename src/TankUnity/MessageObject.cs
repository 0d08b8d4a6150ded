/*
 * Carries a message's type and command codes with an optional payload; the parameterless
 * constructor leaves both codes at -1.
 */
using UnityEngine;

namespace TankUnity
{
    public class MessageObject
    {
        public object mObj = null;
        public int mType = -1;
        public int mCmd = -1;

        public MessageObject(int Type, int Cmd, object Obj = null)
        {
            mType = Type;
            mCmd = Cmd;
            mObj = Obj;
        }
        public MessageObject()
        {
        }
    }
}
