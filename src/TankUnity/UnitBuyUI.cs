/*
 * Fills a purchase panel for a part from its DataPart record and forwards presses on the buy and
 * item-cost buttons to delegates set by the caller. UpdateBuyUI must run before either press
 * matters, because it stores the part id sent by the buy button and the item id sent by the
 * item-cost button. It also caches the silver price, so RefreshRmbMsg can redraw the cost label
 * when the player's silver changes without needing the record again.
 */
namespace TankUnity
{
    using PROTO_TANK;
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitBuyUI : MonoBehaviour
    {
        public UnitGridUI mSelectUI;
        public UILabel mSelectName;
        public UILabel mSelectDesc;
        public UILabel mMoneyLabel;
        /// <summary>
        /// Receives ID, the part id set by UpdateBuyUI, when the buy button is pressed.
        /// </summary>
        public OnPress onPress;

        public UIPressed mBtnBuy;
        public UIPressed mItemCost;
        /// <summary>
        /// Receives mItemId, the required item id set by UpdateBuyUI.
        /// </summary>
        public OnPress onItemCostPress;
        private int mItemId;

        public UILabel mItemNum;
        public UISprite mItemIcon;
        /// <summary>
        /// Silver price cached by the last UpdateBuyUI for RefreshRmbMsg; it stays 0 until then.
        /// </summary>
        private int money;

        /// <summary>
        /// Wires each button only if its reference is set; an unset button leaves its delegate
        /// unused.
        /// </summary>
        private void Start()
        {
            if (mBtnBuy)
            {
                mBtnBuy.onPress = OnBuyPress;
            }

            if (mItemCost)
            {
                mItemCost.onPress = OnItemCostPress;
            }
        }

        private void OnItemCostPress()
        {
            if (onItemCostPress != null)
            {
                onItemCostPress(mItemId);
            }
        }

        private void OnBuyPress()
        {
            if (onPress != null)
            {
                onPress(ID);
            }
        }

        public void UpdateBuyUI(DataPart sDataPart)
        {
            if (sDataPart == null)
            {
                return;
            }
            mItemId = sDataPart.mPutchaseItem;
            // The item table is keyed by the id as a string; a missing entry, or one that is not a
            // string array, gives null, and the item row is then hidden.
            string[] source = DataManager.s_ItemData[string.Empty + mItemId] as string[];
            bool flag = source != null;
            mItemNum.transform.parent.gameObject.SetActive(flag);
            if (flag)
            {
                mItemIcon.spriteName = source[8];
                int num = TankNetDataHolder.HasItemNum((uint) sDataPart.mPutchaseItem);
                string str = string.Empty;
                // An owned count below the required count uses the [9a231b] tag for the count. For
                // example, owning 2 of 5 shows 2 in that tag, then "/5" in the [a4a4a4] tag.
                if (num < sDataPart.mPutchaseNum)
                {
                    str = "[9a231b]";
                }
                else
                {
                    str = "[a4a4a4]";
                }
                this.mItemNum.text = string.Concat(new object[] { str, num, "[a4a4a4]/", sDataPart.mPutchaseNum });
            }
            ID = sDataPart.mID;
            if (!string.IsNullOrEmpty(sDataPart.mIcon))
            {
                mSelectUI.mIcon.spriteName = string.Empty + sDataPart.mIcon;
            }
            else
            {
                mSelectUI.mIcon.spriteName = string.Empty + sDataPart.mLoc;
            }
            // Colors, background and level text all use level 0, and the level badge is hidden.
            string str2 = TankEnums.PartColor(0);
            mSelectUI.mLevel.text = str2 + "LV.0";
            mSelectUI.mLevel.gameObject.SetActive(false);
            mSelectName.text = str2 + sDataPart.mName;
            string str3 = string.Empty;
            // Only the first strengthen stage is listed; each non-empty attribute name is a format
            // string filled with its value, one attribute per line.
            StrengthMsg mStrengthMsg1 = sDataPart.mStrengthMsg1;
            if (!string.IsNullOrEmpty(mStrengthMsg1.mAttrName_1))
            {
                str3 = str3 + "[a4a4a4]" + string.Format(mStrengthMsg1.mAttrName_1, mStrengthMsg1.mAttrValue_1) + "\n";
            }
            if (!string.IsNullOrEmpty(sDataPart.mStrengthMsg1.mAttrName_2))
            {
                str3 = str3 + "[a4a4a4]" + string.Format(mStrengthMsg1.mAttrName_2, mStrengthMsg1.mAttrValue_2) + "\n";
            }
            if (!string.IsNullOrEmpty(sDataPart.mStrengthMsg1.mAttrName_3))
            {
                str3 = str3 + "[a4a4a4]" + string.Format(mStrengthMsg1.mAttrName_3, mStrengthMsg1.mAttrValue_3) + "\n";
            }
            this.mSelectDesc.text = str3;
            mSelectUI.mBg.spriteName = TankEnums.PartBgColorName(0);
            // The cost label is shown only when mPutchaseOrAnd is positive, but its text and the
            // cached price are set either way.
            this.mMoneyLabel.gameObject.SetActive((sDataPart.mPutchaseOrAnd > 0) ? true : false);
            this.money = sDataPart.mPurchase;
            // When silver is below the price, the current silver is shown in the [9a231b] tag. For
            // example, 300 silver against 500 shows 300, then "/500".
            if (sDataPart.mPurchase > TankNetDataHolder.sPlayer.Silver)
            {
                this.mMoneyLabel.text = "[a4a4a4]" + Str.L("消耗金币：") + "[9a231b]" + TankNetDataHolder.sPlayer.Silver + "[-]/" + sDataPart.mPurchase;
            }
            else
            {
                this.mMoneyLabel.text = "[a4a4a4]" + Str.L("消耗金币：") + TankNetDataHolder.sPlayer.Silver + "/" + sDataPart.mPurchase;
            }
        }

        /// <summary>
        /// Redraws the cost label from the player's current silver and the price cached by
        /// UpdateBuyUI, using the same two formats.
        /// </summary>
        public void RefreshRmbMsg()
        {
            if (money > TankNetDataHolder.sPlayer.Silver)
            {
                this.mMoneyLabel.text = "[a4a4a4]" + Str.L("消耗金币：") + "[9a231b]" + TankNetDataHolder.sPlayer.Silver + "[-]/" + money;
            }
            else
            {
                this.mMoneyLabel.text = "[a4a4a4]" + Str.L("消耗金币：") + TankNetDataHolder.sPlayer.Silver + "/" + money;
            }
        }

        /// <summary>
        /// The setter is public and the getter is private, so outside code can set the id sent on
        /// buy but cannot read it.
        /// </summary>
        public int ID
        {
            private get;
            set;
        }

        public delegate void OnPress(int sID);
    }
}
