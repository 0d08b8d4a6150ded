/*
 * Renders one challenge-room chat line from a TSM_CHALLENGE_CHAT record. Awake caches the child
 * labels and the VIP sprite. Init fills the name, shows a VIP badge placed after the name when the
 * level is above zero, and builds the message as colour-tagged label text whose content colour
 * depends on the VIP level. Init returns the row count measured for that text.
 */
using UnityEngine;
using PROTO_CHALLENGE_ROOM;

namespace TankUnity
{
    public class InviteChatItem : MonoBehaviour
    {
        private UILabel mMsg; //消息内容
        private UILabel mMsgInfo;
        private UILabel mName;
        private UISprite mVip;
        private int line;

        //初始化
        void Awake()
        {
            // Each lookup runs only while its field is still null. A missing child makes FindChild
            // return null, and GetComponent then throws.
            if (null == this.mMsg) this.mMsg = transform.FindChild("Msg").GetComponent<UILabel>();
            if (null == this.mMsgInfo) this.mMsgInfo = transform.FindChild("MsgInfo").GetComponent<UILabel>();
            if (null == this.mName) this.mName = transform.FindChild("MsgName").GetComponent<UILabel>();
            if (null == this.mVip) this.mVip = transform.FindChild("MsgRightBG").GetComponent<UISprite>();
        }
        /// <summary>
        /// 挑战聊天
        /// </summary>
        public int Init(PROTO_CHALLENGE_ROOM.TSM_CHALLENGE_CHAT data)
        {
            // The width is set to 0 before the text is built and measured, and to 440 after the
            // row count is taken.
            this.mMsgInfo.lineWidth = 0;
            uint vipLv = data.vip;
            string playerName = data.player_name;
            this.mName.text = playerName;
            Vector3 tempPos = Vector3.zero;
            if (vipLv > 0)
            {
                this.mVip.gameObject.SetActive(true);
                this.mVip.spriteName = "cV" + vipLv;
                this.mVip.MakePixelPerfect();
                tempPos = Vector3.zero;
                // The badge's x position follows the name label's relative width times 18; a width
                // of 4.0 gives 72.
                tempPos.x = this.mName.relativeSize.x * 18.0f;
                tempPos.y = 9;
                tempPos.z = -1;
                this.mVip.transform.localPosition = tempPos;
            }
            else
            {
                this.mVip.gameObject.SetActive(false);
            }
            string colorTxt = ChatMSGData.GetRoleNameColor(vipLv);
            string space = ChatMSGData.GetSapceNum(vipLv);
            // For levels 0–2, one colour tag wraps the whole line and is closed by a single [-].
            // From level 3 up, the name tag is closed after the colon and the content gets its own
            // colour, with levels paired 3–4, 5–6 and so on, and 13–15 sharing one colour.
            switch (vipLv)
            {
                case 0:
                case 1:
                case 2:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :" + data.content + "[-]";
                        break;
                    }
                case 3:
                case 4:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][AED95C]" + data.content + "[-]";
                        break;
                    }
                case 5:
                case 6:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][9CCBD8]" + data.content + "[-]";
                        break;
                    }
                case 7:
                case 8:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][B59BCB]" + data.content + "[-]";
                        break;
                    }
                case 9:
                case 10:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][D2BC55]" + data.content + "[-]";
                        break;
                    }
                case 11:
                case 12:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][C97272]" + data.content + "[-]";
                        break;
                    }
                case 13:
                case 14:
                case 15:
                    {
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][E1A875]" + data.content + "[-]";
                        break;
                    }
                default:
                    {
                        // Levels above 15 reuse the 13–15 colour.
                        this.mMsgInfo.text = colorTxt + playerName + space + " :[-][E1A875]" + data.content + "[-]";
                        break;
                    }
            }          
            // The row count comes from GetRow with 460 and 18 as its arguments, before the width
            // is set to 440.
            this.line = this.mMsgInfo.GetRow(460, 18);
            this.mMsgInfo.lineWidth = 440;
            return line;
        }
        void Start()
        {


        }

        // Update is called once per frame
        void Update()
        {

        }

    }
}
