using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 社交: opens the social screen (PanelUI.SocialPanel_26), on a friend's private chat when
    /// given the friend's id (GameMessageEvent UI_social_FriendChat).
    /// </summary>
    public class SocialUIPanel : MonoBehaviour
    {
        public static SocialUIPanel mIns = null;

        void Awake()
        {
            mIns = this;
        }

        void OnDestroy()
        {
            if (mIns == this)
            {
                mIns = null;
            }
        }

        public void Show()
        {
            PanelUIController.GetUI().GoToPanelUI(PanelUI.SocialPanel_26, true);
        }

        public void Show(string FriendId)
        {
            Show();
            DepotMessage.SendGameMessage(264, FriendId);
        }
    }
}
