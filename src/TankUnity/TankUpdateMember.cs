/*
 * Drives one member slot in the member level-up screen. Awake binds child widgets by name, Init
 * stores a TankMemberData and draws it, and a click toggles the slot's own selection flag. Every
 * selection change asks OnMemberUpdate's level-up panel to recompute money and the exp bar.
 * Turning a slot on under one specific room code version also sends a devour-value request for
 * members whose m_CastReal is false. A member that is already deployed is not toggled by a click;
 * the click opens the level-up panel's select panel and hands it this slot.
 */
using UnityEngine;
using System;

namespace TankUnity
{
    public class TankUpdateMember : MonoBehaviour
    {
        private TankMemberData m_data;
        private UISprite m_Icon;
        private UILabel m_IName;
        private UILabel m_Level;
        private UISprite m_Select;
        private UISprite m_Wear;
        /// <summary>
        /// Set in the Inspector. m_QFlag may be left empty because Refresh checks it, while
        /// m_Quality and m_IconType are used without checks.
        /// </summary>
        public UISprite m_IconType;
        public UISprite m_Quality;
        public UISprite m_QFlag;

        /// <summary>
        /// The slot's selection, kept apart from m_data.m_Select, which marks a deployed member.
        /// </summary>
        public bool m_bSelect = false;

        // Use this for initialization
        void Awake()
        {
            // GetComponentsInChildren also returns this object's own Transform. Names must match
            // exactly, and a later match overwrites an earlier one.
            Transform[] sChilds = this.GetComponentsInChildren<Transform>();
            for (int i = 0, length = sChilds.Length; i < length; ++i)
            {
                if (sChilds[i].name.Equals("Icon"))
                {
                    this.m_Icon = sChilds[i].GetComponent<UISprite>();
                }

                if (sChilds[i].name.Equals("Select"))
                {
                    this.m_Select = sChilds[i].GetComponent<UISprite>();
                }
                else if (sChilds[i].name.Equals("Name"))
                {
                    this.m_IName = sChilds[i].GetComponent<UILabel>();
                }
                else if (sChilds[i].name.Equals("Level"))
                {
                    this.m_Level = sChilds[i].GetComponent<UILabel>();
                }
                else if (sChilds[i].name.Equals("Wear"))
                {
                    this.m_Wear = sChilds[i].GetComponent<UISprite>();
                }
            }
        }

        public void Init(TankMemberData data)
        {
            this.m_data = data;
            this.Refresh();
            this.UpdateSelect();
        }

        public TankMemberData GetData()
        {
            return this.m_data;
        }

        public void Refresh()
        {
            // An empty slot hides every widget and makes the selection highlight fully
            // transparent.
            if (this.m_data == null)
            {
                this.m_Icon.gameObject.SetActive(false);
                this.m_IName.gameObject.SetActive(false);
                this.m_Level.gameObject.SetActive(false);
                this.m_Select.color = new Color32(0, 0, 0, 0);
                this.m_Quality.gameObject.SetActive(false);
                this.m_Wear.gameObject.SetActive(false);
                this.m_IconType.gameObject.SetActive(false);
                if (this.m_QFlag)
                {
                    this.m_QFlag.gameObject.SetActive(false);
                }
                return;
            }

            this.m_Icon.spriteName = this.m_data.m_Icon;
            this.m_IName.text = this.m_data.m_Name;
            this.m_IName.color = TankMemberUntil.GetColorForQuality(this.m_data.m_Quality);
            this.m_Level.text = this.m_data.m_Level + string.Empty;
            // Quality and level are drawn as number strings; for example, quality 3 uses sprite
            // "3".
            this.m_Quality.spriteName = string.Empty + this.m_data.m_Quality;       //品质
            this.m_Wear.gameObject.SetActive(this.m_data.m_Select);                 //是否已经出战
            this.m_IconType.spriteName = TankMemberUntil.GetCareerIcon(this.m_data.m_Career);   //工作类型
            //Q标签设置（品质为0或已出战的不显示）
            if (this.m_QFlag)
            {
                if (this.m_data.m_Quality == 0 || this.m_data.m_Select)
                {
                    this.m_QFlag.gameObject.SetActive(false);
                }
                else
                {
                    this.m_QFlag.gameObject.SetActive(true);
                    this.m_QFlag.spriteName = "Q" + this.m_data.m_Quality;
                    this.m_QFlag.MakePixelPerfect();                   
                }
            }
        }

        //成员点击响应(发送TMC_MEMBER_DEVOUR消息给gameserver)
        void OnClick()
        {
            if (this.m_data == null)
            {
                return;
            }
            // A deployed member that is not yet selected opens the select panel and registers this
            // slot there instead of toggling. If it is already selected, the click deselects it
            // directly.
            if (this.m_data.m_Select && !this.m_bSelect)
            {
                OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp.m_SelectPanel.SetActive(true);
                OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp.m_ClickSelect.m_Member = this;

                return;
            }
            this.m_bSelect = !this.m_bSelect;
            this.UpdateSelect();
        }

        void UpdateSelect()
        {
            if (!this.m_bSelect)
            {
                // The highlight is toggled through alpha only: 0 hides it, 255 shows it.
                this.m_Select.color = new Color32(0, 0, 0, 0);
            }
            else
            {
                this.m_Select.color = new Color32(255, 255, 255, 255);
            }

            m_Select.MakePixelPerfect();
            // These refresh on every change, including Init, so the totals follow deselection too.
            OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp.RefreshMoney();
            OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp.RefreshExpBar();

            // The request goes out only when selecting, only for that room code version, and only
            // for members without m_CastReal.
            if (this.m_bSelect && GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.7"))
            {
                if (!this.m_data.m_CastReal)
                {
                    MessageObject msg = new MessageObject();
                    PROTO_MEMBER.TCM_MEMBER_DEVOUR_VALUE devour = new PROTO_MEMBER.TCM_MEMBER_DEVOUR_VALUE();
                    msg.mCmd = 4;
                    msg.mType = 40;
                    msg.mObj = devour;
                    devour.Id = this.m_data.m_ItemID;
                    //发送消息给gameserver
                    GameManager.SendMessage(SendType.Send_Depot, msg);
                }
            }
        }

        public bool GetSelected()
        {
            return this.m_bSelect;
        }

        /// <summary>
        /// Unlike OnClick, this sets the flag without the deployment check, and it still refreshes
        /// the totals and may send the request.
        /// </summary>
        public void SetSelect(bool bSelect)
        {
            this.m_bSelect = bSelect;
            this.UpdateSelect();
        }

    }
}
