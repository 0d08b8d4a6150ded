/*
 * Builds and refreshes the login screen's server list and picks which server is shown as selected.
 * Start registers this component as a UI-update observer and schedules AutoFreshServerList every
 * five seconds. UpdateUI stores incoming lists in GlobalNetDataHolder.sServerList and calls
 * UpdateServerMsg, which reuses or instantiates one row per server under the UIGrid child and
 * destroys leftover rows. Selectable rows start a ping coroutine. When it finishes, it writes the
 * row label and selects the server whose id matches the saved last-login id, or falls back once to
 * the first server not under maintenance. OnDestroy unregisters the observer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PROTO_SHARE;
/*****************************************************/
namespace TankUnity
{
    public class OnReceiveServerList : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Values 1 to 5 are the same numbers ServerStatusColor switches on.
        /// </summary>
        enum RoomStatus
        {
            maintain = 1,
            free = 2,
            normal = 3,
            busy = 4,
            full = 5,
        }

        GameObject baseObject;
        public GameObject m_UIGridObject;
        /// <summary>
        /// UpdateServerMsg assigns the GlobalNetDataHolder.sServerList reference here, so both
        /// names refer to the same list.
        /// </summary>
        public List<TRoomSvrInfo> items = new List<TRoomSvrInfo>();
        /// <summary>
        /// Delay before the first automatic refresh and also the interval between refreshes, in
        /// seconds.
        /// </summary>
        float m_FreshServerListTime = 5.0f;
        string m_CurSerStatus;
        /// <summary>
        /// Set inside SetDefaultFirstSever and never cleared, so the fallback selection is applied
        /// at most once per component instance.
        /// </summary>
        bool isSetDefaultFirstSever = false;
        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
            // The method is named by string, so renaming AutoFreshServerList stops the timer
            // without a compile error.
            InvokeRepeating("AutoFreshServerList", m_FreshServerListTime, m_FreshServerListTime);
        }

        void OnDestroy()
        {

            // Pairs with the registration in Start so the manager stops delivering messages to a
            // destroyed component.
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == MessageType.RESPONSE_LOGIN)
            {
                if (Msg.mCmd == (ushort)LoginBackCommand.GAME_SERVER_LIST)
                {
                    // The 'as' cast yields null when the payload is not a List<TRoomSvrInfo>. The
                    // global list is then overwritten with null and the rebuild is skipped.
                    GlobalNetDataHolder.sServerList = Msg.mObj as List<TRoomSvrInfo>;

                    if (GlobalNetDataHolder.sServerList != null)
                    {
                        UpdateServerMsg();
                    }
                }
                //2.0 刷新serverList
                else if (Msg.mCmd == (ushort)LoginBackCommand.FreshServersList)
                {
                    GlobalNetDataHolder.sServerList = Msg.mObj as List<TRoomSvrInfo>;

                    if (GlobalNetDataHolder.sServerList != null)
                    {
                        UpdateServerMsg();
                    }
                }
                //2.0 刷新serverList中当前的配置
                else if (Msg.mCmd == (ushort)LoginBackCommand.RefreshLastServerIndex)
                {
                    // Only copies the already built row at sServerIndex into the header label and
                    // sprite; no rows are rebuilt.
                    RefreshLastSelectServer();
                }
            }
        }
        //自动刷新频道信息
        void AutoFreshServerList()
        {
            // Refresh requests are sent only after ResCheckUI reports that the resource check has
            // finished.
            if (ResCheckUI.s_ResChecked)
                LoginManager.ProcessLoginFreshServersList();
        }
        /// <summary>
        /// 按照之前的情况，如果组件多了删除组件，少了则实例化
        /// </summary>
        void UpdateServerMsg()
        {
            // Stops ping coroutines from a previous rebuild so their late results do not write
            // into rows that are about to be reused or renamed.
            StopAllCoroutines();
            baseObject = this.transform.FindChild("UIGrid").gameObject;
            items = GlobalNetDataHolder.sServerList;
            string m_ServerName = null;
            for (int i = 0; i < items.Count; i++)
            {
                Transform obj = null;
                GameObject ServerListItem = null;
                // Rows are found by the name SelectItem_<index>, so row i from an earlier rebuild
                // is reused for server i instead of being instantiated again.
                obj = baseObject.transform.FindChild("SelectItem_" + i);
                if (obj)
                {
                    ServerListItem = obj.gameObject;
                }
                else
                {
                    ServerListItem = ResourceManager.LoadResource<GameObject>("ui/Scence_ServersSelect_ui/SeverListItem");
                    ServerListItem = (GameObject)Instantiate(ServerListItem);
                }
                if (ServerListItem)
                {
                    ServerListItem.transform.parent = baseObject.transform;
                    ServerListItem.name = "SelectItem_" + i.ToString();
                    // Rows are stacked 70 units apart downward: row 0 sits at y 0 and row 3 at y
                    // -210.
                    ServerListItem.transform.localPosition = new Vector3(15.0f, -i * 70.0f, 0.0f);
                    ServerListItem.transform.localScale = new Vector3(1, 1, 1);
                    UILabel m_TextLabel = ServerListItem.transform.FindChild("Label").GetComponent<UILabel>();
                    UISprite m_Sprite = ServerListItem.transform.FindChild("ItemSprite").GetComponent<UISprite>();
                    OnClickServerList m_OnClickServerList = ServerListItem.GetComponent<OnClickServerList>();
                    // Cycles six sprite names by index: row 0 gets '1', row 5 gets '6', and row 7
                    // gets '2'.
                    if (i % 6 == 0)
                    {
                        m_Sprite.spriteName = "1";
                    }
                    else if (i % 6 == 1)
                    {
                        m_Sprite.spriteName = "2";
                    }
                    else if (i % 6 == 2)
                    {
                        m_Sprite.spriteName = "3";
                    }
                    else if (i % 6 == 3)
                    {
                        m_Sprite.spriteName = "4";
                    }
                    else if (i % 6 == 4)
                    {
                        m_Sprite.spriteName = "5";
                    }
                    else
                    {
                        m_Sprite.spriteName = "6";
                    }
                    // Three of the five handled states write their final label here and start no
                    // ping. Only the two states that record the server id on the row also offer it
                    // as the first-time default and leave the label to the ping coroutine.
                    if (items[i].estatus == ERoomSvrStatus.ERoomSvrStatus_Goodex)
                    {
                        m_CurSerStatus = Str.L("火爆");
                        m_TextLabel.text = "[ff0000]" + items[i].name + " " + m_CurSerStatus;
                    }
                    else if (items[i].estatus == ERoomSvrStatus.ERoomSvrStatus_Good)
                    {
                        m_CurSerStatus = Str.L("流畅");
                        // The coloured text is held back and passed to the ping coroutine, which
                        // writes it to the row label after the ping ends.
                        m_ServerName = "[97ed00]" + items[i].name + " " + m_CurSerStatus;
                        // Has an effect only while no last-login server is saved, so the first
                        // selectable server in list order becomes the stored default.
                        ConfigDefaultServerInFirstTime(items[i].id.ToString(), m_ServerName, m_Sprite.spriteName);
                        m_OnClickServerList.m_ServiceID = items[i].id;
                        // The ping starts only when the server lists a gateway and the grid object
                        // is active in the hierarchy. Otherwise the row label keeps whatever text
                        // it already had.
                        if ((items[i].gateways.Count > 0) && m_UIGridObject.activeInHierarchy)
                            StartCoroutine(GetRoomPingValue(items[i].gateways[0].ip, ServerListItem, m_ServerName, 0, m_OnClickServerList.m_ServiceID));
                    }
                    else if (items[i].estatus == ERoomSvrStatus.ERoomSvrStatus_Full)
                    {
                        m_CurSerStatus = Str.L("爆满");
                        m_TextLabel.text = "[ff0000]" + items[i].name + " " + m_CurSerStatus;
                    }
                    else if (items[i].estatus == ERoomSvrStatus.ERoomSvrStatus_Maintain)
                    {
                        m_CurSerStatus = Str.L("维护");
                        m_TextLabel.text = "[666666]" + items[i].name + " " + m_CurSerStatus;
                    }
                    else if (items[i].estatus == ERoomSvrStatus.ERoomSvrStatus_Middle)
                    {
                        m_CurSerStatus = Str.L("良好");
                        m_ServerName = "[ffc600]" + items[i].name + " " + m_CurSerStatus;
                        ConfigDefaultServerInFirstTime(items[i].id.ToString(), m_ServerName, m_Sprite.spriteName);
                        m_OnClickServerList.m_ServiceID = items[i].id;
                        if ((items[i].gateways.Count > 0) && m_UIGridObject.activeInHierarchy)
                            StartCoroutine(GetRoomPingValue(items[i].gateways[0].ip, ServerListItem, m_ServerName, 0, m_OnClickServerList.m_ServiceID));
                    }

                }
            }
            // Removes rows whose index is at or beyond the new server count. Unity's DestroyObject
            // is deferred to the end of the frame, so childCount stays stable while this loop
            // runs. The saved last-login server is then cleared because the list shrank.
            if (baseObject.transform.childCount > items.Count && baseObject.transform.childCount != 0)
            {
                //如果当前childCont多余所拥有的服务器的条目，删除不属于的内容
                for (int i = items.Count; i < baseObject.transform.childCount; i++)
                {
                    Transform obj = baseObject.transform.FindChild("SelectItem_" + i);
                    DestroyObject(obj.gameObject);
                }
                DelDefaultServerInFirstTime();
            }
        }
        void RefreshLastSelectServer()
        {
            // The header copies the label text of the row at sServerIndex, so this must run after
            // UpdateServerMsg has built that row.
            GameObject SelectItem = this.transform.FindChild("UIGrid/SelectItem_" + GlobalNetDataHolder.sServerIndex.ToString()).gameObject;
            if (SelectItem)
            {
                UILabel SelectItemLabel = SelectItem.transform.FindChild("Label").GetComponent<UILabel>();
                GameObject ServerName = this.transform.parent.FindChild("ServerListBgLabel").gameObject;
                UILabel m_ServerName = ServerName.GetComponent<UILabel>();
                m_ServerName.text = SelectItemLabel.text;
                // The header sprite is restored only when ConfigDefaultServerInFirstTime has saved
                // a last-login sprite name.
                if (PlayerPrefs.HasKey(GlobalConfig.Key_Last_Login_ServerSprite))
                {
                    UISprite ButtonSprite = this.transform.parent.FindChild("ServerListSprite").gameObject.GetComponent<UISprite>();
                    ButtonSprite.spriteName = GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_ServerSprite);
                    ButtonSprite.enabled = true;
                }
            }
        }
        /// <summary>
        /// 显示默认的serverName到UI中去更新首次的进入界面
        /// </summary>
        /// <param name="m_SeriveName"></param>
        /// <param name="m_SeriveLogo"></param>
        void DisplayDefaultServerName(string m_SeriveName, string m_SeriveLogo)
        {
            // Fills the header label and sprite, which are siblings of this object under its
            // parent. DelDefaultServerInFirstTime calls this with nulls to blank them.
            GameUtil.LogError("m_ServerName" + m_SeriveName + ",m_ServerLogoID" + m_SeriveLogo, true);

            this.transform.parent.FindChild("ServerListBgLabel").GetComponent<UILabel>().text = m_SeriveName;
            UISprite m_Sprite = this.transform.parent.FindChild("ServerListSprite").GetComponent<UISprite>();
            m_Sprite.spriteName = m_SeriveLogo;
            m_Sprite.enabled = true;
        }
        public IEnumerator GetRoomPingValue(string m_ip, GameObject m_Object,string m_Contents, int m_type, int m_ServerID)
        {
            // Wraps GetRoomPing so the outer coroutine completes only when the nested ping routine
            // does.
            yield return StartCoroutine(GetRoomPing(m_ip, m_Object, m_Contents, m_type, m_ServerID));
        }
       /// <summary>
       ///  原来的Ping
       /// </summary>
        public IEnumerator GetRoomPing(string m_ip, GameObject m_Object, string m_Contents, int m_type, int m_ServerID)
        {
            float m_CurPingTime = -1;
            Ping ping = new Ping(m_ip);
            // Yielding a bool value only waits one frame; it does not wait for the ping to
            // complete.
            yield return ping.isDone;
            // This fixed one-second wait is what bounds the ping. If no reply has come by then,
            // isDone is false and time stays -1, so the check after the block still updates the
            // row.
            yield return new WaitForSeconds(1.0f);
            if (ping.isDone)
            {
                // ping.time is the round trip in milliseconds, or -1 when no reply arrived.
                m_CurPingTime = ping.time;
                if(m_CurPingTime != -1) {
                     DisplayPingValue(m_Object, m_CurPingTime, m_type, m_Contents, m_ServerID);
                 }
                 else
                 {
                     GameUtil.LogError("GetRoomPing is ERROR!!  = " + m_Object.name, true);
                     DisplayPingValue(m_Object, ping.time, m_type, m_Contents, m_ServerID);
                 }
            }
            // Covers a ping that had not finished after the wait. A ping that finished with time
            // -1 also reaches DisplayPingValue above, so that row is updated twice.
            if (ping.time == -1)
            {
                DisplayPingValue(m_Object, ping.time, m_type, m_Contents, m_ServerID);
            }
        }
        void DisplayPingValue(GameObject m_Object, float m_Ping, int m_type,string m_Contents,int m_ServerID)
        {

            string m_LastServer = null;
            UILabel m_ServerNameLanle;
            // A value of 1 means the object itself holds the label. Both callers in this class
            // pass 0, so the label is looked up on the row's 'Label' child.
            if (m_type == 1)
            {
                m_ServerNameLanle = m_Object.GetComponent<UILabel>();
            }
            else
            {
                m_ServerNameLanle = m_Object.transform.FindChild("Label").GetComponent<UILabel>();
            }
            if (m_Ping < 0)
            {
                m_ServerNameLanle.text = m_Contents;
            }
            else
            {
                m_ServerNameLanle.text = m_Contents;
			}
            #region lastid

            // Decides the selection once this row's ping ends. If the row's server id equals the
            // saved last-login id, the number after '_' in the row name becomes sServerIndex, so
            // 'SelectItem_4' sets 4, and the login manager refreshes the header. Otherwise the
            // one-time fallback runs.
            if (PlayerPrefs.HasKey(GlobalConfig.Key_Last_Login_Server))
            {
                m_LastServer = GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_Server);
                if (m_LastServer.Equals(m_ServerID.ToString()))
                {
                    string m_idex = m_Object.name;
                    m_idex = m_idex.Substring(m_idex.IndexOf("_") + 1);
                    GlobalNetDataHolder.sServerIndex = int.Parse(m_idex);
                    LoginManager.RefreshDisplayerServerList();
                }
                else
                {
                    SetDefaultFirstSever();
                }
            }
            else
            {
                SetDefaultFirstSever();
            }
            #endregion
        }
        string ServerStatusColor(int status)
        {

            // Maps a numeric status to the NGUI colour tag used in row labels: 4 and 5 red, 2
            // green, 1 grey, and 3 or any other value yellow.
            switch (status)
            {
                case 4:
                    return "[ff0000]";
                case 2:
                    return "[97ed00]";
                case 5:
                    return "[ff0000]";
                case 1:
                    return "[666666]";
                case 3:
                    return "[ffc600]";
                default: return "[ffc600]";
            }
        }

        void SetDefaultFirstSever()
        {
            // Runs at most once per instance, and only after a server list has been received.
            if (GlobalNetDataHolder.sServerList != null && !isSetDefaultFirstSever)
            {
                isSetDefaultFirstSever = true;
                TRoomSvrInfo m_roomInfo = null;
                // Takes the first server not under maintenance, in list order. If every server is
                // under maintenance, m_roomInfo stays null and the label is left unchanged.
                for (int i = 0; i < GlobalNetDataHolder.sServerList.Count; i++)
				{
                    if (GlobalNetDataHolder.sServerList[i].estatus != ERoomSvrStatus.ERoomSvrStatus_Maintain) 
					{
                        m_roomInfo = GlobalNetDataHolder.sServerList[i];
                        break;
                    }
                }


                GameObject ServerName = this.transform.parent.FindChild("ServerListBgLabel").gameObject;
                if (ServerName)
                {
                    UILabel m_ServerName = ServerName.GetComponent<UILabel>();
                    if (m_ServerName && m_roomInfo != null)
                    {
                        // The status enum is cast to int, so the colour follows the enum's numeric
                        // value.
                        m_ServerName.text = ServerStatusColor((int)m_roomInfo.estatus) + m_roomInfo.name;
                    }
                }

            
                if (PlayerPrefs.HasKey(GlobalConfig.Key_Last_Login_ServerSprite))
                {
                    UISprite ButtonSprite = this.transform.parent.FindChild("ServerListSprite").gameObject.GetComponent<UISprite>();
                    ButtonSprite.spriteName = GlobalConfig.GetConfigString(GlobalConfig.Key_Last_Login_ServerSprite);
                    ButtonSprite.enabled = true;
                }
            }
        }
        /// <summary>
        /// 第一次进入游戏经过自动分配游戏服务
        /// </summary>
        /// <param name="m_ServerID"></param>
        public void ConfigDefaultServerInFirstTime(string m_ServerID,string m_ServerName,string m_ServerLogoID)
        {
            // Runs only while no last-login server id is saved. It persists the id, sprite name
            // and display name, then shows them in the header.
            if (!PlayerPrefs.HasKey(GlobalConfig.Key_Last_Login_Server))
            {
                GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Server, m_ServerID);
                GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_ServerSprite, m_ServerLogoID);
                string m_Name = m_ServerName;
                // Removes the colour tag, then cuts after the first space only when that space
                // lies beyond the position the ']' had in the original string. '[97ed00]Frontline
                // Busy' becomes 'Frontline ' (space at 9, after 7), while '[97ed00]Alpha Busy'
                // stays 'Alpha Busy' (space at 5).
                int index = m_Name.IndexOf("]");
                if (index > 0)
                {
                    m_Name = m_Name.Substring(index + 1);
                }
                int index1 = m_Name.IndexOf(" ");
                if (index1 > index)
                {
                    m_Name = m_Name.Substring(0,index1 + 1);
                }
                GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_serverName, m_Name);
                DisplayDefaultServerName(m_ServerName,m_ServerLogoID);
            }
        }
        /// <summary>
        /// 如果反馈当前最近进入的服务都找不到时，就删除之前服务器
        /// </summary>
        public void DelDefaultServerInFirstTime()
        {
            // Called when the list shrinks. It deletes only the saved server id and keeps the
            // saved sprite and name, then blanks the header, so the next rebuild's
            // ConfigDefaultServerInFirstTime stores a new default.
            if (PlayerPrefs.HasKey(GlobalConfig.Key_Last_Login_Server))
            {
                PlayerPrefs.DeleteKey(GlobalConfig.Key_Last_Login_Server);
                DisplayDefaultServerName(null, null);
            }
        }
    }

}
