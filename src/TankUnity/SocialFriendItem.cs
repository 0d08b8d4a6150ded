/*
 * Shows one player row filled from either a friend record or a team-member record, both going
 * through Show, and turns a click into an action picked by the row's type. Team-member rows send
 * this row to open the member menu, friend rows send it as the selected friend, and invite rows
 * pass the click on to their checkbox, whose state GetCheck later reads.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 好友、战队成员列表中的一行（预制 ui/Social/friendItem）：子物体 Name、Level 是文字，
    /// Checkbox 是邀请时的勾选框，Bg 是选中时的底图。战队成员行点击时打开成员菜单，好友行点击时选中这个好友，
    /// 邀请列表的行点击时勾选、取消勾选。
    /// </summary>
    public class SocialFriendItem : MonoBehaviour
    {
        /// <summary>
        /// Set by Init from the record's id and empty until then.
        /// </summary>
        public string mID = string.Empty;
        public FriendItemType mType = FriendItemType.CommonFriend;

        private string mName = string.Empty;

        /// <summary>
        /// A missing child or a child without a UILabel leaves the text as it was instead of
        /// throwing.
        /// </summary>
        private void SetLabel(string Child, string Text)
        {
            Transform Trans = transform.FindChild(Child);
            if (Trans != null)
            {
                UILabel Label = Trans.GetComponent<UILabel>();
                if (Label != null)
                {
                    Label.text = Text;
                }
            }
        }

        /// <summary>
        /// Every field and label is overwritten, so a row can be refilled for another player. The
        /// checkbox is shown only for TeamAddFriend rows, and the selection background is always
        /// reset to unselected.
        /// </summary>
        private void Show(string Id, string Name, int Level, FriendItemType Type)
        {
            mID = Id;
            mName = Name;
            mType = Type;
            SetLabel("Name", Name);
            SetLabel("Level", Level.ToString());
            Transform Check = transform.FindChild("Checkbox");
            if (Check != null)
            {
                Check.gameObject.SetActive(Type == FriendItemType.TeamAddFriend);
            }
            SetBg(false);
        }

        public void Init(PROTO_FRIEND.TCltFriendInfo data, FriendItemType Type)
        {
            // The unsigned level is cast to int before it is turned into text.
            Show(data.szID, data.szName, (int)data.uLevel, Type);
        }

        public void Init(PROTO_CORPS.MemberCorpsInfo data, FriendItemType Type)
        {
            Show(data.id, data.name, (int)data.level, Type);
        }

        public string GetName()
        {
            return mName;
        }

        /// <summary>
        /// 邀请列表中是否勾选了这一行。
        /// </summary>
        public bool GetCheck()
        {
            Transform Check = transform.FindChild("Checkbox");
            if (Check == null)
            {
                return false;
            }
            UICheckbox Box = Check.GetComponent<UICheckbox>();
            // Reads false when there is no Checkbox child or no UICheckbox on it.
            return Box != null && Box.isChecked;
        }

        public void SetBg(bool bSelected)
        {
            Transform Bg = transform.FindChild("Bg");
            if (Bg != null)
            {
                Bg.gameObject.SetActive(bSelected);
            }
        }

        void OnClick()
        {
            if (mType == FriendItemType.TeamMember)
            {
                MessageObject Msg = new MessageObject((int)GameMessageType.Game_UI_Message, (int)GameMessageEvent.UI_Team_ListMenuOpen, this);
                GameManager.SendMessage(SendType.Send_Game, Msg);
            }
            else if (mType == FriendItemType.CommonFriend)
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Social_ModifySelectFriend, this);
            }
            else if (mType == FriendItemType.TeamAddFriend)
            {
                //邀请列表的一行：点这一行同点它的勾选框（手柄的 A 按在行上）
                Transform Check = transform.FindChild("Checkbox");
                if (Check != null)
                {
                    // DontRequireReceiver keeps the call from logging an error when nothing on the
                    // checkbox handles OnClick.
                    Check.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
}
