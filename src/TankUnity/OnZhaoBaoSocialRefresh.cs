/*
 * Runs the pop-up action menu for a player entry in the Zhaobao panel. As a registered UI update
 * observer, it handles messages of type 1002. Command 266 stores the clicked player's NameInfo,
 * toggles the menu next to the selected UI element, and shows the team invite button only when
 * CheckIsCamp passes for the local player. Command 267 carries an action number and acts on the
 * stored player: it opens a private chat, sends a friend request or friend move, or adds the
 * player to the corps. Checks on the room code version can block each action.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

using PROTO_CORPS;
using PROTO_FRIEND;
using PROTO_CHAT;
using TwoParam = System.Collections.Generic.KeyValuePair<object, object>;
using MultiParam = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, object>>;
namespace TankUnity
{ 
    /// <summary>
    /// m_PuTong, m_VIP and m_JinBiTank are inspector strings, each sent as game message 211 when
    /// the panel closes after an arena return.
    /// </summary>
    public class OnZhaoBaoSocialRefresh : MonoBehaviour, IUIUpdate
    {
        public string m_PuTong = string.Empty;
        public string m_VIP = string.Empty;
        public string m_JinBiTank = string.Empty;

        /// <summary>
        /// mNameInfo and mPopObject are filled only by command 266, so every 267 action assumes
        /// that a 266 has already arrived.
        /// </summary>
        private NameInfo mNameInfo;
        private GameObject mPopObject;
        private GameObject mZdYaoQingObject;
        private GameObject m_CurTank;
        private GameObject m_CurZhanBaoCamera;
        private GameObject mLight;
        private GameObject mZhaobaoPanel;
        void Start()
        {

        }

        /// <summary>
        /// Registering in Awake and unregistering in OnDestroy ties the observer entry to the
        /// component's lifetime.
        /// </summary>
        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        void CloseZhaobaoPanel()
        {
            // The arena-return work runs once, because the flag is cleared right after the three
            // messages; a later close goes straight to hiding the panel.
            if (DepotMessage.isArenaReturn)
            {
                AudioCommon.PlayGetReward();
                if (m_PuTong != null)
                {
                    DepotMessage.SendGameMessage(211,
                    m_PuTong);
                }

                if (m_VIP != null)
                {
                    DepotMessage.SendGameMessage(211,
                    m_VIP);
                }

                if (m_JinBiTank != null)
                {
                    DepotMessage.SendGameMessage(211, m_JinBiTank);
                }
                DepotMessage.isArenaReturn = false;
                // Takes down the showcase: destroys the displayed tank, then disables the camera
                // with its RenderTank and the light; any object not found is skipped.
                m_CurTank = GameObject.Find("ShowZhanBaoTank/CurZhanBaoTank");
                if (m_CurTank)
                {
                    GameObject.Destroy(m_CurTank);
                }

                m_CurZhanBaoCamera = GameObject.Find("ZhanBaoTankCamera");
                if (m_CurZhanBaoCamera)
                {
                    m_CurZhanBaoCamera.GetComponent<Camera>().enabled = false;
                    m_CurZhanBaoCamera.GetComponent<RenderTank>().enabled = false;
                }

                mLight = GameObject.Find("ZhanBaoTankLight");
                if (mLight)
                {
                    mLight.GetComponent<Light>().enabled = false;
                }
            }

            // The panel is this object's parent and is cached on the first close; MainUIEnable
            // depends on this cache.
            if (!mZhaobaoPanel)
            {
                mZhaobaoPanel = transform.parent.gameObject;
            }
            mZhaobaoPanel.gameObject.SetActive(false);
        }

        void MainUIEnable()
        {
            // The main UI is shown only after CloseZhaobaoPanel has cached mZhaobaoPanel, which is
            // why case 1 closes the panel before calling this.
            if (mZhaobaoPanel && MainUI.s_MainUI)
            {
                MainUI.s_MainUI.Show();
            }
        }

        public void UpdateUI(MessageObject Msg)
        {
            if(Msg.mType == 1002)
            {
                /// popmenu
                if (Msg.mCmd == 266)
                {
                    // The player stored here is the target of every later 267 action.
                    mNameInfo = (NameInfo)Msg.mObj;

                    // Menu objects are found lazily by child name and cached, so UpPanle and
                    // 3ZDYaoqingButton must exist under this object.
                    if (!mPopObject)
                    {
                        mPopObject = transform.FindChild("UpPanle").gameObject;
                    }


                    if (!mZdYaoQingObject)
                    {
                        mZdYaoQingObject = mPopObject.transform.FindChild("3ZDYaoqingButton").gameObject;
                    }
                    // The invite button is visible only when CheckIsCamp is true for the local
                    // player's SummonerID.
                    mZdYaoQingObject.SetActive(TeamPanelController.CheckIsCamp(TankNetDataHolder.sPlayer.SummonerID));


                    // Each 266 toggles the menu, so a click on any entry while the menu is open
                    // closes it.
                    mPopObject.SetActive(!mPopObject.activeSelf);

                    // 获取当前UICamera选中的UI元素，选中的元素为按钮
                    if (UICamera.selectedObject == null) return;
                    // The menu is placed slightly left of and below the selected element but keeps
                    // its own z; for example, an element at (1.0, 0.5, 0) with the menu at z 2
                    // gives (0.75, 0.4, 2).
                    Vector3 itemObjectPosition = UICamera.selectedObject.transform.position;
                    itemObjectPosition.x -= 0.25f;
                    itemObjectPosition.y -= 0.1f;
                    itemObjectPosition.z = mPopObject.transform.position.z;
                    mPopObject.transform.position = itemObjectPosition;

                    // 手柄选中
                    if (JoyStick.JSHub.sEnableJs && mPopObject.activeInHierarchy)
                    {
                        // SetMenu runs only when the toggle has just made the menu visible, not on
                        // the toggle that hides it.
                        transform.gameObject.transform.FindChild("UpPanle").
                            GetComponent<JoyStick.Function.ZhanBaoMenuPanel>().SetMenu();
                    }
                }else if (Msg.mCmd == 267)
                {
                    // mObj must be a boxed int, or the cast throws; 0 and unlisted values do
                    // nothing.
                    int type = (int)Msg.mObj;
                    switch (type)
                    {
                        case 0:
                            break;
                        case 1:
                            {
                                // Chat is blocked when the trimmed room code version is v1.0.1,
                                // and the early return leaves the menu as it is.
                                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1"))
                                {
                                    DepotMessage.SendGameMessage(211, Str.L("此功能暂未开放"));
                                    return;
                                }

                                CloseZhaobaoPanel();
                                // A friend gets the social panel opened on that player; anyone
                                // else gets a private chat request sent as a room message.
                                if (TankNetDataHolder.CheckIsInFriendList(mNameInfo.uId))
                                {
                                    SocialUIPanel.mIns.Show(mNameInfo.uId);
                                }
                                else
                                {
                                    TCM_FRIEND_PRIVATE_CHAT data = new TCM_FRIEND_PRIVATE_CHAT();
                                    data.szID = mNameInfo.uId;

                                    DepotMessage.SendRoomMessage(11, 63, data);
                                }

                                // Afterwards the team panel and the menu are hidden and the main
                                // UI comes back.
                                if (TeamUIPanel.s_TeamUIPanel) TeamUIPanel.s_TeamUIPanel.Hiden();
                                mPopObject.SetActive(false);
                                MainUIEnable();
                            }
                            break;
                        case 2:
                            {
                                // Friend actions are blocked in both v1.0.1 and v1.0.3.
                                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") ||
                                    GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
                                {
                                    DepotMessage.SendGameMessage(211, Str.L("此功能暂未开放"));
                                    return;
                                }
                                // The relation code picks the request: 1 sends an append, 2 only
                                // reports, 3 sends a move at once, and any other value passes the
                                // same move body to a second confirmation.
                                uint socialType = TankNetDataHolder.GetSocialRelationType(mNameInfo.uId);

                                if (socialType == 1)// add friend
                                {
                                    TCM_FRIEND_APPEND body = new TCM_FRIEND_APPEND();
                                    body.szID = mNameInfo.uId;
                                    body.eType = 2u;

                                    DepotMessage.SendRoomMessage(2, 63, body);
                                }
                                else if (socialType == 2)// is friend
                                {
                                    string msg = Str.L("你与X已经是好友关系");
                                    // Every X in the localized text is replaced by the player's
                                    // name, so translations must keep that placeholder.
                                    msg = msg.Replace("X", mNameInfo.name);

                                    DepotMessage.SendGameMessage(211, msg);
                                }
                                else if (socialType == 3)
                                {
                                    TCM_FRIEND_MOVE body = new TCM_FRIEND_MOVE();
                                    body.szID = mNameInfo.uId;
                                    body.eType = 2u;

                                    DepotMessage.SendRoomMessage(3, 63, body);
                                }
                                else
                                {
                                    TCM_FRIEND_MOVE body = new TCM_FRIEND_MOVE();
                                    body.szID = mNameInfo.uId;
                                    body.eType = 2u;

                                    // ShowSecondConfirm gets the same 3 and 63 numbers that the
                                    // direct move in relation 3 uses.
                                    string text = Str.L("是否取消屏蔽并加为好友");
                                    DepotMessage.ShowSecondConfirm(text,
                                        3,
                                        63, body);
                                }
                                mPopObject.SetActive(false);
                            }
                            break;
                        case 3:
                            {
                                // The same version gate as the friend action.
                                if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") ||
                                    GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
                                {
                                    DepotMessage.SendGameMessage(211, Str.L("此功能暂未开放"));
                                    return;
                                }
                                // The corps member-add request goes through
                                // GameManager.SendMessage on the depot channel, with command 3 and
                                // type 67, not through SendRoomMessage.
                                TCM_CORPS_COMMOND_MEMBER_ADD data = new TCM_CORPS_COMMOND_MEMBER_ADD();

                                data.id = mNameInfo.uId;

                                MessageObject Msg2 = new MessageObject();
                                Msg2.mCmd = 3;
                                Msg2.mType = 67;
                                Msg2.mObj = data;

                                GameManager.SendMessage(SendType.Send_Depot, Msg2);
                                mPopObject.SetActive(false);

                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
