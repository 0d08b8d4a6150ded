/*
 * Opens a private chat on click by sending the chat event with RoleId; RoleName is only held for
 * whoever fills the tab.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 快捷聊天的一个页签（OnSocialKuaiJieChatUpdate 填写）：点击时打开与这个玩家的私聊。
    /// </summary>
    public class SocialKuaiJieChatItem : MonoBehaviour
    {
        public string RoleId;
        public string RoleName;

        void OnClick()
        {
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_social_FriendChat, RoleId);
        }
    }
}
