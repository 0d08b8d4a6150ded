/*
 * Handles a corps invitation. Command 293 under message type 1002 stores the invitation and shows
 * the confirmation panel, and a later command 294 sends an accept message naming the inviting
 * captain, then hides the panel. The component stays registered as a UI update observer from Awake
 * until OnDestroy.
 */
namespace TankUnity
{
    using UnityEngine;
    public class TipSurePanelController:MonoBehaviour,IUIUpdate
    {
        public GameObject mTipPanel;
        private PROTO_CORPS.TSM_CORPS_INVITE_FRIEND mData;

        private void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }
	    void Start () {
	        // Falls back to the child named SurePanel when no panel was assigned in the inspector.
	        if (this.mTipPanel == null)
	        {
                mTipPanel = gameObject.transform.FindChild("SurePanel").gameObject;
	        }
	    }
        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == 1002)
            {
                if (Msg.mCmd == 293)
                {
                    // Kept so the 294 branch can read CaptainID, which means a 294 relies on a 293
                    // having arrived first.
                    mData = (PROTO_CORPS.TSM_CORPS_INVITE_FRIEND)Msg.mObj;
                    mTipPanel.gameObject.SetActive(true);
                    // The text reads the captain name, then the localized invitation phrase, then
                    // the corps name.
                    mTipPanel.transform.FindChild("Des").gameObject.GetComponent<UILabel>().text = string.Format("{0}{1}{2}",mData.CaptainName,Str.L("邀请你加入"),mData.CorpsName);
                }
                else if (Msg.mCmd == 294)//发送同意消息
                {
                    PROTO_CORPS.TCM_CORPS_ACCEPT_INVITE data = new PROTO_CORPS.TCM_CORPS_ACCEPT_INVITE();
                    data.whoID = mData.CaptainID;
                    MessageObject obj = new MessageObject();
                    obj.mCmd = (ushort)PROTO_CORPS.CorpsCommand.CORPS_ACCEPT_INVITE;
                    obj.mType = (ushort)Proto.ServerType.CorpsServer;
                    obj.mObj = data;
                    //发送 
                    GameManager.SendMessage(SendType.Send_Depot,obj);
                    mTipPanel.gameObject.SetActive(false);
                }
            }
        }
    }
}
