/*
 * Checks the role name locally, sends it to the depot server, and listens for the server's answer
 * while the create screen is enabled.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 创建角色界面的“创建”按钮：名字（手输的，或 OnClickRamName 随机生成的，都在 m_NameLabel 上）
    /// 发给车库服务器（TCM_ROOM_CREATESUMMONER）。空名字和含屏蔽字的名字不发送，提示玩家；
    /// 服务器拒绝时显示它的错误。角色建好（服务器发来玩家数据）后创建角色界面关闭。
    /// </summary>
    public class OnClickCreateRole : MonoBehaviour, IUIUpdate
    {
        public UILabel m_NameLabel;

        void OnEnable()
        {
            // Observation stops on disable, so replies that arrive after the screen closes are not
            // handled here.
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDisable()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        void OnClick()
        {
            string lName = m_NameLabel.text.Trim();
            if (lName.Length == 0)
            {
                DepotMessage.ShowErrorMessage(Str.L("请输入角色名"));
                return;
            }
            // 屏蔽字替换后与原名不同，说明含有屏蔽字
            if (!lName.Equals(TrieFilter.Instance().Replace(lName, '*')))
            {
                DepotMessage.ShowErrorMessage(Str.L("角色名包含非法字符!"));
                return;
            }
            DepotMessage.SendToServerCreateRole(lName);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != MessageConst.GAME_DATA_UPDATE)
            {
                return;
            }
            if (Msg.mCmd == MessageConst.ROOM_CREATEROLE_ERROR)
            {
                // A body that isn't a string is passed on as null.
                DepotMessage.ShowErrorMessage(Msg.mObj as string);
            }
            else if (Msg.mCmd == MessageConst.ROOM_UPDATE_ALL && DepotMessage.isCreateRole)
            {
                // The flag is cleared first, so later full updates, which also use
                // ROOM_UPDATE_ALL, don't close the screen again; without the flag the update is
                // ignored here.
                DepotMessage.isCreateRole = false;
                if (MainUI.s_MainUI)
                {
                    MainUI.s_MainUI.HidenCreateRoleUI();
                }
            }
        }
    }
}
