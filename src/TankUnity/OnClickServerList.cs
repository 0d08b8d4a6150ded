/*
 * One click handler has two roles, told apart by whether GameUtil.GetComponentUp finds an
 * OnReceiveServerList for the button. A list row matches its m_ServiceID against
 * GlobalNetDataHolder.sServerList and stores the matched index as the selection. It saves the id,
 * name and row sprite through GlobalConfig, refreshes the login display and closes the list.
 * ShowList keeps the list's active state and its joystick controller in step.
 */
using UnityEngine;
using PROTO_SHARE;

namespace TankUnity
{
    /// <summary>
    /// 选服按钮。服务器列表的一行（OnReceiveServerList 给流畅、良好的服务器填上 m_ServiceID）：
    /// 点击后这个服务器成为所选的服务器，也是下次启动默认的服务器，登录按钮上显示它，列表关闭。
    /// 不在列表中的按钮（打开服务器列表的按钮、列表的关闭按钮）：点击显示或隐藏 m_ServerList。
    /// </summary>
    public class OnClickServerList : MonoBehaviour
    {
        //服务器 id；0 表示这一行不能选（维护、爆满、火爆）
        public int m_ServiceID = 0;
        //打开、关闭的服务器列表
        public GameObject m_ServerList;

        void OnClick()
        {
            // When no OnReceiveServerList is found, the button is a toggle outside the list and
            // only flips the visibility of m_ServerList.
            OnReceiveServerList lList = GameUtil.GetComponentUp<OnReceiveServerList>(gameObject);
            if (lList == null)
            {
                if (m_ServerList)
                {
                    ShowList(m_ServerList, !m_ServerList.activeSelf);
                }
                return;
            }
            // Rows with id 0 cannot be chosen, and with no received server list there is nothing
            // to match against.
            if (m_ServiceID == 0 || GlobalNetDataHolder.sServerList == null)
            {
                return;
            }
            for (int i = 0; i < GlobalNetDataHolder.sServerList.Count; i++)
            {
                TRoomSvrInfo lInfo = GlobalNetDataHolder.sServerList[i];
                if (lInfo.id != m_ServiceID)
                {
                    continue;
                }
                // The selection is stored as the index into sServerList, not the id; if an id
                // appears twice, the first match wins.
                GlobalNetDataHolder.sServerIndex = i;
                //下次启动默认选这个服务器
                GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_Server, m_ServiceID.ToString());
                GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_serverName, lInfo.name);
                // The row's ItemSprite child, when it exists and has a UISprite, supplies the
                // sprite name saved with the server.
                Transform lSprite = transform.FindChild("ItemSprite");
                if (lSprite != null && lSprite.GetComponent<UISprite>() != null)
                {
                    GlobalConfig.SetConfig(GlobalConfig.Key_Last_Login_ServerSprite, lSprite.GetComponent<UISprite>().spriteName);
                }
                LoginManager.RefreshDisplayerServerList();
                if (lList.m_UIGridObject)
                {
                    ShowList(lList.m_UIGridObject, false);
                }
                return;
            }
        }

        //手柄版本：列表打开时由手柄操作（JoyStick.Login.ServerList），关闭时交回登录界面
        private static void ShowList(GameObject List, bool Show)
        {
            List.SetActive(Show);
            JoyStick.Login.ServerList lPad = List.GetComponent<JoyStick.Login.ServerList>();
            if (lPad != null)
            {
                lPad.EnableObject(Show);
            }
        }
    }
}
