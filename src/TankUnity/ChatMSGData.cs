/*
 * Holds the chat history shared by the chat screens as static state, plus helpers for laying out
 * message labels. AddMsg wraps each record and appends it to a history queue kept near
 * MaxMsgCount. It then passes the record to SaveMsgs, which keeps the three newest in two short
 * queues. The text-only overload builds a nameless record and takes the same path. The other
 * methods map channel types and VIP levels to tags, colours and padding, and measure text at a
 * fixed width per character.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace TankUnity
{
    public class ChatMSGData : MonoBehaviour
    {
        /// <summary>
        /// Every stored message enters both short queues, and each keeps only its three newest
        /// entries.
        /// </summary>
        static public Queue<ChatMsg> m_ChatBroMsgList = new Queue<ChatMsg>();
        static public Queue<ChatMsg> m_CopyChatBroMsgList = new Queue<ChatMsg>();
        /// <summary>
        /// Full history across all channels, which the chat screen replays when it rebuilds. It may
        /// reach MaxMsgCount + 1 entries here, and the screen's per-frame check trims it back to
        /// MaxMsgCount.
        /// </summary>
        static public Queue<ChatMsg> m_ChatAllMsgList = new Queue<ChatMsg>();
        static public int curSelectChannle = 0;

        static public int curMsgTotalLines = 0; 
        /// <summary>
        /// Pixel width and height given to every character; GetLength and the name-collider sizing
        /// both multiply by these.
        /// </summary>
        public const float cFontX = 18f;
        public const float cFontY = 18f;
        /// <summary>
        /// Gap between wrapped lines of one message; cJianGe is added once after each message, so a
        /// 2-line message takes 18*2 + 6*1 + 6 = 48.
        /// </summary>
        public const float cFongJianGe = 6f;
        public const float cJianGe = 6f;
        public const int MaxMsgCount = 50;
        static public string curSelName;
        /// <summary>
        /// Its x is passed to the screen's name-collider sizing as the name width counted in
        /// characters.
        /// </summary>
        public static Vector2 mTextNameSize ;
        public static UIPanel basePanel;
        public static GameObject baseOb;
        static public UILabel mMsgText;

        /// <summary>
        /// Types 1 and 2 both give the private tag, and any type above 4 gives an empty string.
        /// </summary>
        static public string TitleSet(uint t_Type)
        {
            switch (t_Type)
            {
                case 0:
                     return Str.L("[大厅]");
                case 1:
                    return Str.L("[私聊]");
                case 2:
                    return Str.L("[私聊]");
                case 3:
                    return Str.L("[军团]");
                case 4:
                    return Str.L("[系统]");
            }
            return string.Empty;
        }
        /// <summary>
        /// Wraps the text, kept in square brackets, in a colour tag closed by [-] as NGUI markup
        /// expects; type 3 with "Ann" gives "[8FBE72][Ann][-]". Type 4 and any other type give an
        /// empty string, not the bare text.
        /// </summary>
        static public string ColorSet(uint t_Type, string str)
        {
            switch (t_Type)
            {
                //t_Type = 0-1-2其中之一时，字体颜色改变
                case 0:
                    return "[A0A486]["+str+"][-]";
                case 1:
                    return "[3788AE][" + str + "][-]";
                case 2:
                    return "[3788AE][" + str + "][-]";
                case 3:
                    return "[8FBE72][" + str + "][-]";
            }
            return string.Empty;
        }
        //存储一条区分频道频道的消息存储
        static public void SaveMsgs(ChatMsg data)
        {
            // Entries arrive one at a time, so a single Dequeue keeps each queue at three: the
            // fourth message raises the count to 4 and the oldest is dropped.
            m_ChatBroMsgList.Enqueue(data);
            m_CopyChatBroMsgList.Enqueue(data);
            //判断传过来的语音是否大于3，如果大于3则删除多余的语音
            if (m_ChatBroMsgList.Count > 3)
            {
                m_ChatBroMsgList.Dequeue();
            }
            if (m_CopyChatBroMsgList.Count > 3)
            {
                m_CopyChatBroMsgList.Dequeue();
            }
        }

        static public void AddMsg(PROTO_CHAT.TSM_CHAT tMsg, bool tTip)
        {
            ChatMsg msgData = new ChatMsg();
            msgData.isTips = tTip;
            msgData.serverData = tMsg;
            //判断传过来的消息是否大于50，如果大于50则删除多余的消息
            m_ChatAllMsgList.Enqueue(msgData);
            // The limit is MaxMsgCount + 1, so up to 51 entries stay here; the 52nd drops the
            // oldest.
            if (m_ChatAllMsgList.Count > MaxMsgCount+1)
            {
                m_ChatAllMsgList.Dequeue();
            }
            SaveMsgs(msgData);
        }

        /// <summary>
        /// Builds a record with empty Id and Name and Vip 0, so text-only notices take the same
        /// path as server records. Convert.ToUInt32 throws an OverflowException for a negative
        /// type.
        /// </summary>
        static public void AddMsg(string tMsg , int type,bool tTip)
        {
            ChatMsg msgData = new ChatMsg();
            msgData.isTips = tTip;
            PROTO_CHAT.TSM_CHAT tData = new PROTO_CHAT.TSM_CHAT();
            tData.Id = string.Empty;
            tData.Name = string.Empty;
            tData.Type =Convert.ToUInt32(type);
            tData.Vip = 0;
            tData.Text = tMsg;
            msgData.serverData = tData;
            AddMsg(tData,tTip);
        }



        //打印 一条消息前面空的格子数
        static public string GetSapceNum(uint vip)
        {
            // Returns a fixed padding string for VIP levels 1 to 15 and a fallback for any higher
            // level. Level 0 gets an empty string.
            if (vip > 0)
            {
                if (vip == 1)
                {
                    return "　　　";
                }
                else if (vip == 2)
                {
                    return "　　　";
                }
                if (vip == 3)
                {
                    return "　　　";
                }
                else if (vip == 4)
                {
                    return "　　　" ;
                }
                else if (vip == 5)
                {
                    return "　　　";
                }
                else if (vip == 6)
                {
                    return "　　　";
                }
                else if (vip == 7)
                {
                    return "　　　";
                }
                else if (vip == 8)
                {
                    return "　　　";
                }
                else if (vip == 9)
                {
                    return "　　　";
                }
                else if (vip == 10)
                {
                    return "　　　 ";
                }
                else if (vip == 11)
                {
                    return "　　　";
                }
                else if (vip == 12)
                {
                    return "　　　 ";
                }
                else if (vip == 13)
                {
                    return "　　　 ";
                }
                else if (vip == 14)
                {
                    return "　　　 " ;
                }
                else if (vip == 15)
                {
                    return "　　　 ";
                }
                    return "      ";//6个空格
            }
            return string.Empty;
        }

        /// <summary>
        /// The offset is counted in character cells: 4 for types 0 and 1, 7 for type 2 and 0 for
        /// any other type.
        /// </summary>
        static public float GetBeginIndex(uint type)
        {
            //想字行开始出入的空格个数
            float mIBeginIndex = 0;
            switch (type)
            {
                //表示大厅
                case 0:
                    mIBeginIndex = 4;
                    break;
                //表示私聊
                case 1:
                    mIBeginIndex = 4;
                    break;
                //表示军团
                case 2:
                    mIBeginIndex = 7;
                    break;
                default:
                    break;
            }
            return mIBeginIndex;
        }


        //计算出str实际占用多少像素的距离
        static public float GetLength(string str,float off)
        {
            // Every character counts the same, cFontX + off, whatever its glyph; "abc" with off 2
            // gives 3 * 20 = 60.
            if (str.Length == 0)
            {
                return 0;
            }
            float mValue = 0;
            for (int i = 0; i < str.Length; i++)
            {
                mValue += cFontX+ off;
            }
            return mValue;
        }


        //计算出Name有多长
        static public float GetNameLength(string name , float off)
        {
            return GetLength(name,off);
        }

        /// <summary>
        /// Levels share colours in pairs, with 0 to 2 and 13 to 15 as groups of three; levels above
        /// 15 return an empty string.
        /// </summary>
        static public string GetRoleNameColor(uint vip)
        {
            switch (vip)
            {
                case 0:
                case 1:
                case 2:
                    return "[B8BAB7]";
                case 3:
                case 4:
                    return "[A8FF00]";
                case 5:
                case 6:
                    return "[409DDF]";
                case 7:
                case 8:
                    return "[B557BF]";
                case 9:
                case 10:
                    return "[F4C900]";
                case 11:
                case 12:
                    return "[FF5E5E]";
                case 13:
                case 14:
                case 15:
                    return "[FFA508]";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The channel selection, curSelName and the panel references are left as they are.
        /// </summary>
        static public void SafeFree()
        {
            if (m_ChatBroMsgList != null)
            {
                m_ChatBroMsgList.Clear();
            }


            if (m_ChatAllMsgList != null)
            {
                m_ChatAllMsgList.Clear();
            }

            if (m_CopyChatBroMsgList != null)
            {
                m_CopyChatBroMsgList.Clear();
            }

            mMsgText = null;
            curMsgTotalLines = 0;
        }
    }
}
