/*
 * Wires a lottery screen button: Start fills any unassigned panel fields by scene path, and
 * OnClick, only while LotteryUI.mLotteryButControl is true, acts by type, either setting
 * LotteryUI.mBD and sending game message 250, or hiding the detail panel; both branches clear
 * LotteryUI.mUpdateMoney.
 */
using UnityEngine;

namespace TankUnity
{
    public class LotteryOnClose : MonoBehaviour
    {
        public GameObject mLotteryPanel;
        public GameObject mDetailPanel;	
        /// <summary>
        /// Values other than 0 and 1 make OnClick do nothing.
        /// </summary>
        public int type;
	
        // Use this for initialization
        void Start()
        {
            if (null == mLotteryPanel)
            {
                mLotteryPanel = GameObject.Find("LotteryPanel/CenterAnchor").gameObject;
            }
            if (null == mDetailPanel)
            {
                mDetailPanel = GameObject.Find("LotteryPanel/CenterAnchor/DetailPanel").gameObject;
            }
        }
	
        // Update is called once per frame
        void Update()
        {
	
        }

        public void OnClick()
        {
            if(!LotteryUI.mLotteryButControl)
            {
                return;
            }
            switch (type)
            {
            	case 0:
					LotteryUI.mBD = true;
					DepotMessage.SendGameMessage(250);
					LotteryUI.mUpdateMoney = false;
                    break;
                case 1:
                    if (mDetailPanel.activeSelf)
                    {
                        mDetailPanel.SetActive(false);
                    }
					LotteryUI.mUpdateMoney = false;
                    break;
            }
            
        }
    }
}
