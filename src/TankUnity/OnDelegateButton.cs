/*
 * Acts on press, not on release. It invokes onSelectedBtn with MIndex and then sends a tank detail
 * message carrying the tankid of the UIResearchTank on a sibling named "TankItem". onSelectedBtn
 * must be set, because it is called without a null check.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnDelegateButton:MonoBehaviour
    {
        public delegate void OnSelectedBtn(int selectIndex);

        public OnSelectedBtn onSelectedBtn;

        public int MIndex { get; set; }

        void OnPress(bool isPressed)
        {
            if (!isPressed)
                return;
            onSelectedBtn(MIndex);

			MessageObject messageObject = new MessageObject();
			messageObject.mType = (int)eClient2UIMainMsg.eClient2UIMainCanSendMsgId;
			messageObject.mCmd = (int)eClient2UIMainMsg.eClient2UIMainSendTankXiangQingMsg;

            UIResearchTank tank = transform.parent.FindChild("TankItem").GetComponent<UIResearchTank>();

            int resid = tank.tankid;

            messageObject.mObj = resid;

            GameManager.SendMessage(SendType.Send_Game, messageObject);    
        }
    }
}
