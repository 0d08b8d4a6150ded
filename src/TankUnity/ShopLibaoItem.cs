/*
 * Displays one item row of a shop package. Each Init overload looks the item up in
 * DataManager.s_ItemData by its ID, fills a reused PropData from that row, and writes the icon,
 * quality background, count, name and a detail line into the child widgets found in Awake. The
 * chosen overload sets isDepotGift, which decides what OnClick does: open the shop detail view for
 * the PropData, or send it to the game server. Awake must run before Init, or no widget gets
 * filled.
 */
using PROTO_GIFTPACKAGESHOP;
using UnityEngine;

namespace TankUnity
{
    public class ShopLibaoItem : MonoBehaviour
    {
        private UILabel mCountLabel;
        private UILabel mDetailLabel;
        private UISprite mIconSprite;
        private UISprite mIconBgSprite;
        private UILabel mNameLabel;
        private int mIcon;
        private string mName;
        private string detail1;
        private string detail2;
        private string resID;
        private uint mQuality;
        /// <summary>
        /// True only after Init(GETITEMLIST); makes OnClick send the item to the server instead of
        /// opening the detail view.
        /// </summary>
        private bool isDepotGift;
        /// <summary>
        /// Created on the first Init and reused by later calls, so OnClick hands out the same
        /// PropData instance, holding whatever the last successful lookup wrote into it.
        /// </summary>
        private PropData mPropData;

        /// <summary>
        /// Finds the five widget children by name. A missing child makes FindChild return null and
        /// this line throws, while a child without the component leaves the field null, which the
        /// Init overloads check for and skip.
        /// </summary>
        private void Awake()
        {
            this.mCountLabel = base.transform.FindChild("Count").GetComponent<UILabel>();
            this.mDetailLabel = base.transform.FindChild("Detail").GetComponent<UILabel>();
            this.mIconSprite = base.transform.FindChild("Icon").GetComponent<UISprite>();
            this.mIconBgSprite = base.transform.FindChild("IconBG").GetComponent<UISprite>();
            this.mNameLabel = base.transform.FindChild("Name").GetComponent<UILabel>();
        }

        /// <summary>
        /// Fills the row for an item that is not guaranteed, so the detail line shows the localized
        /// chance-to-obtain text.
        /// </summary>
        public void Init(NOTNECESSARILYITEM item)
        {
            this.isDepotGift = false;
            if (this.mPropData == null)
            {
                this.mPropData = new PropData();
            }
            this.resID = item.itemID.ToString();
            // The item table maps the ID string to a row of columns; when there is no row for the
            // ID nothing is updated, and earlier widget text and PropData values stay in place.
            string[] strArray = (string[])DataManager.s_ItemData[this.resID];
            if (strArray != null)
            {
                // Column 8 is the icon number, 1 the name, 2 and 3 the detail texts, and 13 the
                // quality; int.Parse and uint.Parse throw if those cells are not numeric.
                this.mPropData.mIcon = int.Parse(strArray[8]);
                this.mPropData.mName = strArray[1];
                this.mPropData.detail1 = strArray[2];
                this.mPropData.detail2 = strArray[3];
                this.mPropData.mQuality = uint.Parse(strArray[13]);
                if (this.mIconSprite)
                {
                    this.mIconSprite.spriteName = this.mPropData.mIcon.ToString();
                }
                if (this.mIconBgSprite)
                {
                    // Quality is one-based against the background sprite names: quality 3 gives
                    // "QBG2", while quality 0 wraps as an unsigned value to "QBG4294967295".
                    this.mIconBgSprite.spriteName = "QBG" + (this.mPropData.mQuality - 1u);
                }
                if (this.mCountLabel)
                {
                    // Concatenating with string.Empty turns the numeric count into label text, so
                    // 5 becomes "5".
                    this.mCountLabel.text = item.itemNum + string.Empty;
                }
                if (this.mNameLabel)
                {
                    this.mNameLabel.text = this.mPropData.mName;
                }
                if (this.mDetailLabel)
                {
                    this.mDetailLabel.text = Str.L("有几率获得");
                }
            }
        }

        /// <summary>
        /// Same lookup and display as the NOTNECESSARILYITEM overload, but for a guaranteed item,
        /// so the detail line shows the certain-reward text and clicks still open the detail view.
        /// </summary>
        public void Init(INEVITABLEITEM item)
        {
            this.isDepotGift = false;
            if (this.mPropData == null)
            {
                this.mPropData = new PropData();
            }
            this.resID = item.itemID.ToString();
            string[] strArray = (string[])DataManager.s_ItemData[this.resID];
            if (strArray != null)
            {
                this.mPropData.mIcon = int.Parse(strArray[8]);
                this.mPropData.mName = strArray[1];
                this.mPropData.detail1 = strArray[2];
                this.mPropData.detail2 = strArray[3];
                this.mPropData.mQuality = uint.Parse(strArray[13]);
                if (this.mIconSprite)
                {
                    this.mIconSprite.spriteName = this.mPropData.mIcon.ToString();
                }
                if (this.mIconBgSprite)
                {
                    this.mIconBgSprite.spriteName = "QBG" + (this.mPropData.mQuality - 1u);
                }
                if (this.mCountLabel)
                {
                    this.mCountLabel.text = item.itemNum + string.Empty;
                }
                if (this.mNameLabel)
                {
                    this.mNameLabel.text = this.mPropData.mName;
                }
                if (this.mDetailLabel)
                {
                    this.mDetailLabel.text = Str.L("100%获得");
                }
            }
        }

        /// <summary>
        /// Depot-gift variant: reads ID and Num instead of itemID and itemNum, clears the detail
        /// line, and sets the flag so that clicks send the item to the server.
        /// </summary>
        public void Init(GETITEMLIST item)
        {
            this.isDepotGift = true;
            if (this.mPropData == null)
            {
                this.mPropData = new PropData();
            }
            this.resID = item.ID.ToString();
            string[] strArray = (string[])DataManager.s_ItemData[this.resID];
            if (strArray != null)
            {
                this.mPropData.mIcon = int.Parse(strArray[8]);
                this.mPropData.mName = strArray[1];
                this.mPropData.detail1 = strArray[2];
                this.mPropData.detail2 = strArray[3];
                this.mPropData.mQuality = uint.Parse(strArray[13]);
                if (this.mIconSprite)
                {
                    this.mIconSprite.spriteName = this.mPropData.mIcon.ToString();
                }
                if (this.mIconBgSprite)
                {
                    this.mIconBgSprite.spriteName = "QBG" + (this.mPropData.mQuality - 1u);
                }
                if (this.mCountLabel)
                {
                    this.mCountLabel.text = item.Num + string.Empty;
                }
                if (this.mNameLabel)
                {
                    this.mNameLabel.text = this.mPropData.mName;
                }
                if (this.mDetailLabel)
                {
                    this.mDetailLabel.text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Picks the action from the flag set by the last Init; before any Init the flag is false
        /// and mPropData is still null.
        /// </summary>
        private void OnClick()
        {
            if (!this.isDepotGift)
            {
                ShopUIPanel.s_ShopUIPanel.ShowDetail(this.mPropData);
            }
            else
            {
                // Message of type 0x3ea and command 0x95 that carries the shared PropData as its
                // payload, sent on the game channel.
                MessageObject packet = new MessageObject(0x3ea, 0x95, this.mPropData);
                GameManager.SendMessage(SendType.Send_Game, packet);
            }
        }
    }
}
