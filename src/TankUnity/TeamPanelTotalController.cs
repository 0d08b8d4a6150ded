/*
 * Top-level switch for the squad screen. On Game-type messages posted through GameManager it
 * activates one sub-panel and deactivates the others. Command 275 shows the team panel when
 * TeamPanelController.sData is set and the not-in-team panel otherwise, and 276 shows the creation
 * panel. Other commands return to the main panel, open the add panel, or close the add and
 * confirmation panels while resetting the static open flags those panels keep. The static sConfig
 * holds the squad limits read by the creation and team panels.
 */
using UnityEngine;

namespace TankUnity
{
     //战队主管理器
    public class TeamPanelTotalController : MonoBehaviour, IUIUpdate
    {
        public GameObject mCreatePanel;
        public GameObject mNotTeamPanel;
        public GameObject mManagerPanel;
        public GameObject mTeamPanel;
        public GameObject mSurePanel;
        public GameObject mAddPanel;

        public GameObject mSheJiaoPanel;
        public GameObject mSheJiaoBgPanel;
        public GameObject mMainPanel;
        public static bool sCreate;
        /// <summary>
        /// Null until assigned; read for gold, level, member and league limits.
        /// </summary>
        public static PROTO_CORPS.TSM_CORPS_UPDATE_CONFIG sConfig = null;
        private void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        private void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        private void Start()
        {
        }

        /// <summary>
        /// Posts 275 so this controller picks the panel matching current membership.
        /// TeamPanelController posts the same command when the local player leaves.
        /// </summary>
        public static void OpenPanel()
        {
            MessageObject Mesg = new MessageObject((int)ProtoType.Game, 275, null);
            GameManager.SendMessage(SendType.Send_Game, Mesg);  
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == (int)ProtoType.Game)
            {
                if(Msg.mCmd == 275)  //不在战队或者在战队
                {
                    if (TeamPanelController.sData == null) //不在战队
                    {
                        mNotTeamPanel.gameObject.SetActive(true);
                        mCreatePanel.gameObject.SetActive(false);
                        mManagerPanel.gameObject.SetActive(false);
                        mTeamPanel.gameObject.SetActive(false);
                        mSurePanel.gameObject.SetActive(false);
                        mAddPanel.gameObject.SetActive(false);
                    }
                    else  //在战队
                    {
                        mNotTeamPanel.gameObject.SetActive(false);
                        mCreatePanel.gameObject.SetActive(false);
                        mManagerPanel.gameObject.SetActive(false);
                        mTeamPanel.gameObject.SetActive(true);
                        mSurePanel.gameObject.SetActive(false);
                        mAddPanel.gameObject.SetActive(false);
                    }
                }
                else if (Msg.mCmd == 276) //创建战队界面
                {
                    mNotTeamPanel.gameObject.SetActive(false);
                    mCreatePanel.gameObject.SetActive(true);
                    mManagerPanel.gameObject.SetActive(false);
                    mTeamPanel.gameObject.SetActive(false);
                    mSurePanel.gameObject.SetActive(false);
                    mAddPanel.gameObject.SetActive(false);
                }
                else if (Msg.mCmd == 277)
                {
                    mMainPanel.SetActive(true);
                    mSheJiaoPanel.SetActive(false);
                    // Once cleared, TeamPanelController's static handlers stop posting updates and
                    // count unread chat instead.
                    TeamPanelController.sTeamPanelOpen = false;
                }
                else if (Msg.mCmd == 281)  //添加好友
                {
                    // Uses exact equality, so limit 20 with 20 members blocks the add panel. It
                    // reads sData.number and therefore needs membership.
                    if (sConfig.limit_number == TeamPanelController.sData.number)
                    {
                        DepotMessage.SendGameMessage(211, Str.L("战队人员已满,无法再邀请玩家"));
                        return;
                    }

                    // The add panel is not reactivated while it reports itself open.
                    if (AddPanelController.sAddPanelOpen)
                    {
                        return;
                    }
                    mAddPanel.gameObject.SetActive(true);
                }
                else if (Msg.mCmd == 282)
                {
                    mAddPanel.gameObject.SetActive(false);
                    // The flag is reset together with the deactivation so that command 281 can
                    // open the panel again.
                    AddPanelController.sAddPanelOpen = false;
                }
                else if (Msg.mCmd == 280)
                {
                    // Clears the confirmation panel's open flag as it is hidden.
                    SurePanelController.sSurePanelOpen = false;
                    mSurePanel.gameObject.SetActive(false);
                }
            }
        }
    }
}
