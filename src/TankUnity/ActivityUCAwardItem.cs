/*
 * Fills one channel gift row: title, description, a list of item names with counts laid out two
 * per line, an icon for the gift, and a Get button shown only when the gift can be fetched. Init
 * also hands the whole gift to the tips component on the content area, and the gift type to the
 * claim component on the button, when those components exist. Awake must have found the child
 * transforms before Init runs.
 */
using UnityEngine;
namespace TankUnity
{
    public class ActivityUCAwardItem : MonoBehaviour
    {
        private UILabel mAwardDesc;
        private UILabel mAwardTip;
        private UILabel mAwardTitle;
        private Transform mContent;
        private Transform mGetBtn;

        private UISprite mContentIcon;
        private UISprite mContentIconBg;

        public uint type = 0;

        void Awake()
        {
            mAwardDesc = this.transform.FindChild("AwardDesc").GetComponent<UILabel>();
            mAwardTip = this.transform.FindChild("AwardTip").GetComponent<UILabel>();
            mAwardTitle = this.transform.FindChild("AwardTitle").GetComponent<UILabel>();
            mContent = this.transform.FindChild("Content");

            mContentIcon = mContent.FindChild("Icon").GetComponent<UISprite>();
            mContentIconBg = mContent.FindChild("IconBG").GetComponent<UISprite>();


            mGetBtn = this.transform.FindChild("GetButton");

        }
        public void Init(PROTO_CHANNEL_GIFT.CHANNEL_GIFT_INSTANCE gift)
        {
            type = gift.type;
            mAwardTitle.text = gift.title;
            mAwardTip.text = gift.content;

            string ret = string.Empty;
            string resID = string.Empty;
            string[] datas;

            for (int i = 0; i < gift.items.Count; i++)
            {
                uint id = gift.items[i].id;
                resID = id.ToString();
                datas = (string[])DataManager.s_ItemData[resID];
                if (datas != null)
                {
                    string name = datas[1];
                    ret += name + "*" + gift.items[i].number;
                    // Items are paired two per line: an even index that is not last adds a comma,
                    // and an odd index that is not last adds a line break. Three items A, B and C
                    // give "A*1,B*2", then a new line with "C*3". An item missing from the table
                    // is skipped together with its separator.
                    if (i % 2 == 0 && i != gift.items.Count - 1)
                    {
                        ret += ",";
                    }
                    else if (i < gift.items.Count - 1)
                    {
                        ret += "\n";
                    }
                }
            }

            mAwardDesc.text = ret;

            // The Get button is hidden for every state except the can-fetch state.
            mGetBtn.gameObject.SetActive(gift.state == (uint)PROTO_CHANNEL_GIFT.CHANNEL_GIFT_STATE.ACTIVE_UC_CHANNEL_GIFT_CAN_FTECH);

            OnClickActiveUcTips tips = mContent.GetComponent<OnClickActiveUcTips>();
            if (tips)
            {
                tips.gift = gift;
            }

            OnClickActiveUcGetAward get = mGetBtn.GetComponent<OnClickActiveUcGetAward>();
            if (get)
            {
                get.mType = gift.type;
            }

            // The gift's own icon_id is looked up like any item. Column 8 gives the sprite and
            // column 13 the one-based quality, so quality 4 gives "QBG3".
            resID = gift.icon_id.ToString();
            datas = (string[])DataManager.s_ItemData[resID];
            if(datas != null)
            {
                PropData prop = new PropData();
                prop.mIcon = int.Parse(datas[8]);
                prop.mQuality = uint.Parse(datas[13]);
                if (mContentIcon)
                {
					mContentIcon.spriteName = prop.mIcon.ToString();
                }
                if (mContentIconBg)
                {
					mContentIconBg.spriteName = "QBG" + (prop.mQuality - 1);
                }
            }
            
            
            
        }

    }
}
