/*
 * Holds a type code, a command code and a payload object together; the parameterless constructor
 * sets both codes to -1 and the payload to null.
 */
using UnityEngine;
using System;

namespace TankUnity.Net
{
    public class MessageObject
    {
        public MessageObject()
        {
            mType = -1;
            mCmd = -1;
            mObj = null;
        }
        public MessageObject(int Type, int Cmd, object Obj)
        {
            mType = -1;
            mCmd = -1;
            mObj = null;
           
            mType = Type;
            mCmd = Cmd;
            mObj = Obj;
        }
        public int mType;
        public int mCmd;
        public System.Object mObj;
    }
}
