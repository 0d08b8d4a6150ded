/*
 * Sends a roulette query covering all roulette types when the button is clicked. As a registered
 * UI-update observer, it also totals the free-draw counts from the server's free-times message
 * into a static counter. The instance registers in Start and unregisters on destroy. For the same
 * lifetime it keeps a static reference to itself, which Show checks before sending.
 */
using UnityEngine;
using PROTO_ROULETTE;


namespace TankUnity
{
    public class OnClickLotteryButton : MonoBehaviour,IUIUpdate
    {
        //免费抽奖次数
        public static int mLotteryTemis=0;
        
        public GameObject mLotteryBtnObj;
        
        public UILabel mTimeslabel;

        public static OnClickLotteryButton mOnClickLotteryButton=null;

        void Awake()
        {
            mOnClickLotteryButton=this;
        }

        void OnDestroy()
        {
            mOnClickLotteryButton=null;
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        // Use this for initialization
        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }


        //通过这个方法控制界面和请求
        public  bool Show()
        {
            // Returns false only when no instance is awake; otherwise it returns true whether or
            // not a request was sent.
            if (null == mOnClickLotteryButton)
                return false;
            LotteryShow();
            return true;
        }

        private void LotteryShow()
        {
            // No request is sent until the lottery-open data has arrived.
            if (TankNetDataHolder.mChouJiangOpen==null)
                return;
            //请求数据
            PROTO_ROULETTE.TCM_ROULETTE requestMsg = new PROTO_ROULETTE.TCM_ROULETTE();
            requestMsg.etype = PROTO_ROULETTE.ERouletteType.ERT_ALL;
            MessageObject localMessage = new MessageObject();
            localMessage.mType = 66;
            localMessage.mCmd = 1;
            localMessage.mObj = requestMsg;
            GameManager.SendMessage(SendType.Send_Depot, localMessage);
        }

         void OnClick()
         {
             Show();

         }

        public void UpdateUI(MessageObject Msg)
        {
            // Only messages of type 1002 with command 245 change the counter; every other message
            // is ignored.
            if (Msg.mType != 1002)return;
            if (Msg.mCmd == 245) //今日免费次数
            {
                TSM_FREETIMES msg=(TSM_FREETIMES)Msg.mObj;
                if (msg==null)
                {
                    Debug.Log("********************  车库抽奖按钮免费次数消息为空  ********************");
                    return;
                }
                // If any of the nine entries is missing, the counter is reset to 0, whereas a null
                // message leaves the previous count in place.
                if (msg.freetimes1==null||msg.freetimes2==null||msg.freetimes3==null||msg.freetimes1_10==null||msg.freetimes2_10==null||msg.freetimes3_10==null||msg.refresh1==null||msg.refresh2==null||msg.refresh3==null)
                {
                    Debug.Log("********************  车库抽奖按钮免费次数消息为空  ********************");
                    mLotteryTemis = 0;
                    return;
                }

                // Each give and vip value across all nine entries is cast to int and summed. For
                // example, give 1 and vip 0 on three entries, with zeros elsewhere, gives 3.
                mLotteryTemis = ((int)msg.freetimes1.give + (int)msg.freetimes1.vip +
                               (int)msg.freetimes2.give + (int)msg.freetimes2.vip +
                               (int)msg.freetimes3.give + (int)msg.freetimes3.vip +
                               (int)msg.freetimes1_10.give + (int)msg.freetimes1_10.vip +
                               (int)msg.freetimes2_10.give + (int)msg.freetimes2_10.vip +
                               (int)msg.freetimes3_10.give + (int)msg.freetimes3_10.vip +
                               (int)msg.refresh1.give + (int)msg.refresh1.vip +
                               (int)msg.refresh2.give + (int)msg.refresh2.vip +
                               (int)msg.refresh3.give + (int)msg.refresh3.vip);
            }
        }
    }
}
