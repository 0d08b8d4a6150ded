/*
 * Drives one activity tab button: it shows the tab's icon and a corner badge counting entries with
 * draw status 4, and on click sends a request that depends on the tab kind in mISelfType. Init
 * sets up a normal activity tab (kind 1) and InitUC sets up the channel gift tab (kind 3). Kind 2
 * sends a roulette request. Both initializers assign mActiveType.
 */
using UnityEngine;

namespace TankUnity
{
    public class ActivityTypeItem : MonoBehaviour
    {
        private UISprite bg;
        private GameObject cornerObj;
        private UILabel cornerTips;
        private UISprite news;

        public PROTO_TASK_INFO.ActiveType mActiveType;
        private int mCount;

        public int mISelfType;

        private float timeUpdate = 0;
        private int timeAdd = 0;

        void Awake()
        {
            bg = this.transform.FindChild("baseBG").GetComponent<UISprite>();
            cornerObj = this.transform.FindChild("CornerOb").gameObject;
            cornerTips = cornerObj.transform.FindChild("Label").GetComponent<UILabel>();
            news = this.transform.FindChild("new").GetComponent<UISprite>();
        }
        public void Init(PROTO_TASK_INFO.ActiveType aType)
        {
            mISelfType = 1;
            mActiveType = aType;
            // Both branches end with the "new" marker hidden and its sprite enabled, so the marker
            // is never visible right after Init.
            if (aType.type == (uint)ActiveTaskType.ACTIVE_MARK)
            {
                bool active = false;
                news.gameObject.SetActive(active);
                news.enabled = true;
            }
            else
            {
                if (news.gameObject.activeSelf)
                {
                    news.gameObject.SetActive(false);
                }
                news.enabled = true;
            }

            uint res = 0;
            // Share tabs always use icon 5; other tabs use imgid minus one, so imgid 3 gives
            // "ATypeUpIcon2".
            if (aType.type != (int)ActiveTaskType.ACTIVE_SHARE)
            {
                res = aType.imgid - 1;
            }
            else
            {
                res = 5;
            }

            if (bg)
            {
                bg.spriteName = "ATypeUpIcon" + res;
            }

            mCount = 0;
            // Only entries with drawstatus equal to 4 add to the badge count.
            for (int i = 0; i < aType.vecInfo.Count; i++)
            {
                if (aType.vecInfo[i].drawstatus == 4)
                {
                    mCount++;
                }
            }
            if (mCount > 0)
            {
                cornerObj.SetActive(true);
                // Counts from 1 to 98 are shown as numbers; 99 or more show "99+".
                cornerTips.text = mCount < 99 ? mCount + "" : "99+";
            }
            else
            {
                cornerTips.text = string.Empty;
                cornerObj.SetActive(false);
            }
        }

        public void InitUC()
        {
            mISelfType = 3;
            // 选中、角标的刷新对每个页签都读 mActiveType
            mActiveType = new PROTO_TASK_INFO.ActiveType();
            mActiveType.type = (uint)ActiveTypeE.UCACTIVITY;
            news.gameObject.SetActive(false);
            cornerObj.SetActive(false);
            news.enabled = true;
            bg.spriteName = "ATypeUpIcon" + 7;
        }

        void OnClick()
        {
            if (mISelfType == 1)
            {
                DepotMessage.SendGameMessage(222, mActiveType);
            }
            else if (mISelfType == 2)
            {
                // For these two room code versions, the tab only posts message 211 with a
                // localized "not open yet" text and sends no request.
                if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
                {
                    DepotMessage.SendGameMessage(211, Str.L("此功能暂未开放"));
                    return;
                }

                // Requests global roulette info through the depot channel; the reply is not
                // handled in this method.
                PROTO_ROULETTE.TCM_ROULETTE msgT = new PROTO_ROULETTE.TCM_ROULETTE();
                msgT.etype = PROTO_ROULETTE.ERouletteType.ROULETTETYPE_GLOBAL;
                MessageObject mo = new MessageObject();
                mo.mType = (int)GameMessage.EMESSAGE_DEPOT_LOGIC_ROULETTE_INFO;
                mo.mCmd = (int)PROTO_ROULETTE.ProtocolCmd.ROULETTE_CMD;
                mo.mObj = msgT;
                GameManager.SendMessage(SendType.Send_Depot, mo);
            }
            else if (mISelfType == 3)
            {
                // 渠道礼包
                PROTO_CHANNEL_GIFT.TCM_CHANNEL_GIFT_COMMOND_INFO msgInfo = new PROTO_CHANNEL_GIFT.TCM_CHANNEL_GIFT_COMMOND_INFO();
                // Uses the channel held in TankNetDataHolder and sends through the room path,
                // unlike the depot messages of the other two kinds.
                msgInfo.channel = TankNetDataHolder.sUCActivyChannel;
                DepotMessage.SendRoomMessage(1, (int)ProtocolCmd.CHANNEL_GIFT_COMMOND_INFO, msgInfo);
            }
        }
    }
}
