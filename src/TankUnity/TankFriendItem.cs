/*
 * Drives one row of a friend or corps-member picker. Both Init overloads fill the same widgets
 * from different record types, store a sort key in the GameObject name and reset the tick box.
 * Clicking toggles the tick and background sprite, and reports the row through the optional
 * callback only when it becomes ticked. SelectAll ticks or unticks only online rows, and
 * OnClickSendAskFriend later reads m_Selected and m_FriendID.
 */
using UnityEngine;
using PROTO_FRIEND;
using PROTO_CORPS;
namespace TankUnity
{
    public class TankFriendItem : MonoBehaviour
    {
        /// <summary>
        /// Callback that receives the row that was just ticked.
        /// </summary>
        public delegate void SelectedEventHandler(TankFriendItem selectedItem);

        public UISprite m_JunXianIcon;
        public UILabel mJunxianName;//添加军衔标签
        public UILabel m_RoleName;
        public UICheckbox m_Selected;
        public UILabel m_Status;
        public GameObject m_Vip;
        public UISprite m_VipLevel;
        public UILabel m_YanFaLevel;
        public string m_FriendID;
        public UISprite m_BG;

        /// <summary>
        /// Set by Init; SelectAll skips rows where this is false.
        /// </summary>
        bool isOnline = false;

        SelectedEventHandler onSelectCallback;

        public void Init(MemberCorpsInfo _info)
        {
            m_FriendID = _info.id;

            m_JunXianIcon.spriteName = "" + (196 + _info.level);

            // Sort key: 10000 when online, 20000 when online in state 2, 30000 when offline, plus
            // 15 minus the VIP level; online in state 1 with VIP 3 gives 10012.
            uint tSort = 0;
            isOnline = _info.player_state != 0;
            m_Status.text = string.Empty;
            if (isOnline == true)
            {
                tSort += 10000;
                if (_info.player_state == 1)
                {
                }
                else if (_info.player_state == 2)
                {
                    tSort += 10000;
                }
                // The name is wrapped in an NGUI color tag that differs for online and offline
                // players.
                m_RoleName.text = "[8DC556]" + _info.name + "[-]";
            }
            else
            {
                tSort += 30000;
                m_RoleName.text = "[A4A4A4]" + _info.name + "[-]";
            }
            if (mJunxianName != null)
                mJunxianName.text = DataManager.TankRankName[System.Convert.ToInt32(_info.level) - 1].ToString();
            m_YanFaLevel.text = Str.L("研发等级：") + _info.rd_level;
            if (_info.vip_level <= 0)
            {
                m_Vip.transform.gameObject.SetActive(false);
            }
            else
            {
                m_VipLevel.spriteName = "v" + _info.vip_level;
                m_Vip.transform.gameObject.SetActive(true);
                m_VipLevel.MakePixelPerfect();
            }
            tSort += 10 + 5 - (_info.vip_level);

            // The key becomes the GameObject name, so any ordering of rows by name follows it.
            name = tSort + "";

            // Every Init starts the row unticked, and UpdateSelect then syncs the background.
            m_Selected.isChecked = false;

            UpdateSelect();
        }
        public void Init(PROTO_CORPS.MemberCorpsInfo tInfo, SelectedEventHandler selectedCallback)
        {
            Init(tInfo);
            this.onSelectCallback = selectedCallback;
        }

        /// <summary>
        /// Same steps as the corps overload, reading online state from bOnline and the second state
        /// from eFightStatus.
        /// </summary>
        public void Init(TCltFriendInfo tInfo)
        {
            m_FriendID = tInfo.szID;

            m_JunXianIcon.spriteName = "" + (196 + tInfo.uLevel);

            uint tSort = 0;
            isOnline = tInfo.bOnline;
            if (tInfo.bOnline == true)
            {
                tSort += 10000;
                if (tInfo.eFightStatus == 1)
                {
                }
                else if (tInfo.eFightStatus == 2)
                {
                    tSort += 10000;
                }
                m_RoleName.text = "[8DC556]" + tInfo.szName + "[-]";
            }
            else
            {
                tSort += 30000;
                m_RoleName.text = "[A4A4A4]" + tInfo.szName + "[-]";
            }
            if( mJunxianName != null )
                mJunxianName.text = DataManager.TankRankName[System.Convert.ToInt32(tInfo.uLevel) - 1].ToString();
            m_YanFaLevel.text = Str.L("研发等级:") + tInfo.uDevelop;
            if (tInfo.uVipLevel <= 0)
            {
                m_Vip.transform.gameObject.SetActive(false);
            }
            else
            {
                m_VipLevel.spriteName = "v" + tInfo.uVipLevel;
                m_Vip.transform.gameObject.SetActive(true);
                m_VipLevel.MakePixelPerfect();
            }

            tSort += 10 + 5 - (tInfo.uVipLevel);

            name = tSort + "";

            m_Selected.isChecked = false;

            UpdateSelect();
        }

        public void Init(TCltFriendInfo tInfo, SelectedEventHandler selectedCallback)
        {
            Init(tInfo);
            this.onSelectCallback = selectedCallback;
        }

        void OnClick()
        {
            // The callback fires only when the row becomes ticked, not when it is unticked.
            m_Selected.isChecked = !m_Selected.isChecked;
            UpdateSelect();
            if (m_Selected.isChecked && onSelectCallback != null)
            {
                onSelectCallback(this);
            }
        }

        void UpdateSelect()
        {
            // Rows without a background sprite only keep their tick state.
            if (m_BG != null)
            {
                if (m_Selected.isChecked)
                {
                    m_BG.spriteName = "SFriendItemBgDown";
                }
                else
                {
                    m_BG.spriteName = "SFriendItemBgUp";
                }
            }
        }

        public void SetSelectedState(bool isSelected)
        {
            m_Selected.isChecked =  isSelected;
            UpdateSelect();
        }

        public void SelectAll(bool select)
        {
            // Offline rows keep their tick, so select-all only picks players who are online.
            if (isOnline)
            {
                m_Selected.isChecked = select;
                UpdateSelect();
            }
        }
    }
}
