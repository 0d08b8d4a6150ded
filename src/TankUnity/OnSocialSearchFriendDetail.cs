/*
 * Drives a friend-search panel that shows one result item. OnEnable clears the input, the result
 * text and the stored role, and hides the item. Refresh shows either a not-found message or the
 * item filled from a TCltFriendInfo, and it remembers that role's id and name. SendAddFriend uses
 * the remembered id to look up the existing relation in TankNetDataHolder.sFriendsList, and then
 * sends an append request, shows a bubble message, or sends a move request. Refresh therefore has
 * to run before SendAddFriend; otherwise the id is empty and nothing is sent.
 */
using UnityEngine;
using System;

namespace TankUnity
{
    public class OnSocialSearchFriendDetail : MonoBehaviour
    {
        private UIInput mInput;
        private UILabel mResult;

        // friendItem
        private UISprite mItemBg;

        private UISprite mJunxianIcon;
        private UILabel mJunxianName;
        private UILabel mJunxianLv;
        private UILabel mRoleName;
        private UILabel mRoleStatus;
        private UISprite mVipLv;
        private UILabel mYanfaLv;
        private UISprite mDuiZhang;
        private UISprite mPingBi;
        private Transform mSelected;
        private UISprite mSelectedGou;

        private Transform mFriend;
        private string mRoleId;
        private string mName;

        /// <summary>
        /// Caches the result item's widgets. The "junxian" group is optional, but its two widgets
        /// are used unguarded in Refresh.
        /// </summary>
        void Awake()
        {
            mInput = transform.FindChild("Input").GetComponent<UIInput>();
            mResult = transform.FindChild("Result").GetComponent<UILabel>();

            mFriend = transform.FindChild("friendItem");

            Transform transSearch = transform.FindChild("friendItem");
            if (transSearch)
            {
                mItemBg = transSearch.FindChild("baseBG").GetComponent<UISprite>();

                Transform junxian = transSearch.FindChild("junxian");
                if(junxian)
                {
                    mJunxianIcon = junxian.FindChild("Icon").GetComponent<UISprite>();
                    mJunxianName = junxian.FindChild("Name").GetComponent<UILabel>();
                }

                mJunxianLv = transSearch.FindChild("JunxianLv").GetComponent<UILabel>();
                mRoleName = transSearch.FindChild("RoleName").GetComponent<UILabel>();
                mRoleStatus = transSearch.FindChild("Status").GetComponent<UILabel>();
                mVipLv = transSearch.FindChild("Vip/vipLv").GetComponent<UISprite>();
                mYanfaLv = transSearch.FindChild("YanfaLv").GetComponent<UILabel>();
                mDuiZhang = transSearch.FindChild("DuiZhang").GetComponent<UISprite>();
                mPingBi = transSearch.FindChild("PingbiBG").GetComponent<UISprite>();
                mSelected = transSearch.FindChild("Selected");
                if(mSelected)
                {
                    mSelectedGou = mSelected.FindChild("Checkmark").GetComponent<UISprite>();
                }
            }
        }

        void OnEnable()
        {
            Init();
        }

        /// <summary>
        /// Clearing mRoleId stops a result from a previous opening of the panel from being sent by
        /// SendAddFriend.
        /// </summary>
        void Init()
        {
            mRoleId = string.Empty;
            mName = string.Empty;

            mInput.text = string.Empty;
            mResult.text = Str.L("搜索结果");
            mFriend.gameObject.SetActive(false);
        }

        public void Refresh(PROTO_FRIEND.TCltFriendInfo tInfo,FriendItemType type)
        {
			// Without a friendItem child, Refresh does nothing, and the result label keeps its
			// previous text.
			if(!mFriend)
			{
				return;
			}
            // A null record means the search found no player. The previous mRoleId is kept.
            if (null == tInfo)
            {
                mFriend.gameObject.SetActive(false);
                mResult.text = Str.L("搜索结果") + "\n" + Str.L("玩家不存在");
            }
            else
            {
                mResult.text = Str.L("搜索结果");

                mRoleId = tInfo.szID;
                mName = tInfo.szName;
                if (mDuiZhang)
                {
                    mDuiZhang.gameObject.SetActive(false);
                }

                if (mPingBi)
                {
                    mPingBi.gameObject.SetActive(false);
                }

                if (mSelected)
                {
                    mSelected.gameObject.SetActive(false);
                }

                // Clamps the level to at least 1 before indexing, and writes the clamped value
                // back into the caller's object. For level 1 the rank name comes from index 0 and
                // the icon sprite name is "197".
                if (tInfo.uLevel <= 0)
                {
                    tInfo.uLevel = 1;
                }
                mJunxianName.text = DataManager.TankRankName[Convert.ToInt32(tInfo.uLevel) - 1].ToString();
                mJunxianIcon.spriteName = (tInfo.uLevel + 196) + "";

                mYanfaLv.text = Str.L("研发等级:") + tInfo.uDevelop;
                mJunxianLv.text = string.Empty;

                // A VIP level of zero or below hides the whole Vip parent; level 3 shows the
                // sprite "v3".
                if (tInfo.uVipLevel <= 0)
                {
                    mVipLv.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    mVipLv.spriteName = "v" + tInfo.uVipLevel;
                    mVipLv.transform.parent.gameObject.SetActive(true);
                }
                
                mRoleStatus.text = string.Empty;
                
                // NGUI colour markup: the [RRGGBB] prefix tints the name and "[-]" ends the tint,
                // with one colour for online players and another for offline ones.
                if (tInfo.bOnline)
                {
                    mRoleName.text = "[8DC556]" + tInfo.szName + "[-]";
                }
                else
                {
                    mRoleName.text = "[A4A4A4]" + tInfo.szName + "[-]";
                }

                // friendItem must carry a SocialFriendItem, because its type is set without a null
                // check.
                SocialFriendItem items = mFriend.GetComponent<SocialFriendItem>();
                items.mType = type;
                mFriend.gameObject.SetActive(true);
            }
        }

        public void SendAddFriend()
        {
            if (string.IsNullOrEmpty(mRoleId))
            {
                return;
            }

            // Relation codes come from CheckRoleRelation. Code 1 sends an append request through
            // GameManager, code 2 only shows a message, and codes 3 and 4 send a move request
            // through DepotMessage. Any other code does nothing.
            switch (CheckRoleRelation(mRoleId))
            {
                case 1:
                    PROTO_FRIEND.TCM_FRIEND_APPEND cm_Data = new PROTO_FRIEND.TCM_FRIEND_APPEND();
                    cm_Data.szID = mRoleId;
                    cm_Data.eType = 2;

                    MessageObject data = new MessageObject();
                    data.mType = (int)PROTO_FRIEND.CMD_CHILD_TYPE.TCm_Friend;
                    data.mCmd = (int)PROTO_FRIEND.TFRIEND_CMD.GSC_FRIEND_APPEND;
                    data.mObj = cm_Data;
                    GameManager.SendMessage(SendType.Send_Depot, data);
                    break;
                case 2:
                    // The localized text contains "X" as a placeholder, which is replaced with the
                    // remembered name.
                    string hernear = Str.L("你与X已经是好友关系");
                    hernear = hernear.Replace("X", mName);
                    DepotMessage.SendGameMessage((int)BUBBLE.BubbleCanvas, hernear);
                    break;
                case 3:
                case 4:
                    PROTO_FRIEND.TCM_FRIEND_MOVE friend_MOVE = new PROTO_FRIEND.TCM_FRIEND_MOVE();
                    friend_MOVE.szID = mRoleId;
                    friend_MOVE.eType = 2;
                    DepotMessage.SendRoomMessage((int)RoomClient.SendType.SendType_Game, (int)PROTO_FRIEND.CMD_CHILD_TYPE.TCm_Friend, friend_MOVE);
                    break;
            }
        }

        /// <summary>
        /// Scans the friend list linearly for an exact id match and returns the first match's
        /// eType. A null list or no match returns 1, which leads SendAddFriend down the append
        /// path.
        /// </summary>
        private uint CheckRoleRelation(string sId)
        {
            if (null == TankNetDataHolder.sFriendsList)
            {
                return 1;
            }

            for (int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
            {
                if (TankNetDataHolder.sFriendsList[i].szID.Equals(sId))
                {
                    return TankNetDataHolder.sFriendsList[i].eType;
                }
            }
            return 1;
        }
    }
}
