/*
 * One entry in the tank paint list. It shows one of three button states: 0 is buy with a price
 * selector, 1 is owned and can be equipped with its remaining time, and any other value is
 * currently equipped. Init chooses the state from PaintItemData, and server add or remove messages
 * switch it through ChangeButtonType and ChangeButtonTimeOver. A click makes this entry the shared
 * selection in OnPaintUpdateDate.sSelectItem and previews the paint on the depot tank;
 * ChangPaint(true) also sends the choice to the server. Update counts a timed paint down once per
 * second and reverts to the buy state when it reaches zero.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    public class PaintItem : MonoBehaviour
    {

        /// <summary>
        /// Current button state (0, 1 or other); Update only counts down when it is not 0.
        /// </summary>
        public int mType;
        public string mItemID;
        public string mResID;
        /// <summary>
        /// Duration in seconds of the chosen price option, parsed from its string form.
        /// </summary>
        public int mTime;
        private PaintItemData mData;
        private UIImageButton mBuy;
        private UISprite mIcon;
        private UISprite mIconBg;
        private UISprite mItemBg;
        private UISprite mBuyButtonBg;
        private UILabel mName;
        private UILabel mTimeDes;
        private GameObject mPriceDes;
        private PriceItem mPrice;
        /// <summary>
        /// Height of an entry's collider, shared by all entries; only the first Awake that finds it
        /// at 0 sets it. PriceItem.CheckItemIsCanSeeLast reads it.
        /// </summary>
        public static float sItemH = 0;
        /// <summary>
        /// Seconds accumulated since the last one-second countdown step.
        /// </summary>
        private float timeUptate;
        // Use this for initialization
        void Awake()
        {
            // The array includes this object's own transform. Each child matches at most one name,
            // and a later child with the same name overwrites the earlier match.
            Transform[] childTrans = this.GetComponentsInChildren<Transform>();
            foreach (Transform trans in childTrans)
            {
                if (trans.name.Equals("Buy"))
                {
                    mBuy = trans.GetComponent<UIImageButton>();
                }
                else
                    if (trans.name.Equals("PriceButton"))
                    {
                        mPrice = trans.gameObject.GetComponent<PriceItem>();
                    }
                    else
                        if (trans.name.Equals("BuyGround"))
                        {
                            mBuyButtonBg = trans.GetComponentInChildren<UISprite>();
                        }
                        else
                            if (trans.name.Equals("Icon"))
                            {
                                mIcon = trans.GetComponent<UISprite>();
                            }
                            else
                                if (trans.name.Equals("ItemGround"))
                                {
                                    mItemBg = trans.GetComponent<UISprite>();
                                }
                                else
                                    if (trans.name.Equals("IconBg"))
                                    {
                                        mIconBg = trans.GetComponent<UISprite>();
                                    }
                                    else
                                        if (trans.name.Equals("ItemName"))
                                        {
                                            mName = trans.GetComponent<UILabel>();
                                        }
                                        else
                                            if (trans.name.Equals("Des"))
                                            {
                                                mTimeDes = trans.GetComponent<UILabel>();
                                            }
                                            else
                                                if (trans.name.Equals("PriceDes"))
                                                {
                                                    mPriceDes = trans.gameObject;
                                                }
            }
            if (sItemH == 0)
            {
                sItemH = this.gameObject.GetComponent<BoxCollider>().size.y;
            }
        }

        /// <summary>
        /// Called when the ornament is added: it hides the price, shows remaining time and switches
        /// to the equip state. An ExpirationTime of 0 means permanent, which also keeps Update from
        /// counting down.
        /// </summary>
        public void ChangeButtonType(PROTO_TANK.TSM_TANK_ORNAMENT_ADD data)
        {
            mPriceDes.SetActive(false);
            this.mPrice.gameObject.SetActive(false);
            if (data.Ornament.ExpirationTime == 0)
            {
                SetDes(Str.L("剩余时间:永久"));
            }
            else
            {
                SetDes(string.Format("{0}{1}", Str.L("剩余时间:"), GameUtil.GetSecondsToString((int)data.Ornament.ExpirationTime)));
            }
            mData.time = (int)data.Ornament.ExpirationTime;
            SetBuyType(1, true);
        }

        /// <summary>
        /// Reverts the entry to the buy state with its original price list. Update calls this with
        /// null when the countdown reaches zero.
        /// </summary>
        public void ChangeButtonTimeOver(PROTO_TANK.TSM_TANK_ORNAMENT_DEL result)
        {
            SetDes(string.Empty);
            mPriceDes.SetActive(true);
            this.mPrice.gameObject.SetActive(true);
            mPrice.Init(mData.priceItem);
            SetBuyType(0, true);
            mData.time = 0;
        }

        /// <summary>
        /// itemID must be a numeric string, because it is parsed here and in ChangPaint.
        /// </summary>
        public void Init(PaintItemData data)
        {
            mData = data;
            SetIcon(data.icon);
            SetItemName(data.name);
            mItemID = data.itemID;
            mResID = data.resID;

            // The entry matching the equipped item id is forced to state 2, whatever buytype the
            // data carried.
            if (OnPaintUpdateDate.sCurItemID == int.Parse(data.itemID))
            {
                data.buytype = 2;
            }

            if (data.buytype == 0)
            {
                SetDes(string.Empty);
                mPriceDes.SetActive(true);
                this.mPrice.gameObject.SetActive(true);
                mPrice.Init(data.priceItem);
                SetBuyType(data.buytype, true);
                // The duration starts as the first price option's, which is also the option
                // PriceItem.Init shows first.
                mTime = int.Parse(data.priceItem[0].time);
            }
            else if (data.buytype == 1)
            {
                mPriceDes.SetActive(false);
                if (data.time == 0)
                {
                    SetDes(Str.L("剩余时间:永久"));
                }
                else
                {
                    SetDes(string.Format("{0}{1}", Str.L("剩余时间:"), GameUtil.GetSecondsToString(data.time)));
                }
                SetBuyType(data.buytype, true);
                this.mPrice.gameObject.SetActive(false);
            }
            else
            {
                mPriceDes.SetActive(false);
                if (data.time == 0)
                {
                    SetDes(Str.L("剩余时间:永久"));
                }
                else
                {
                    SetDes(string.Format("{0}{1}", Str.L("剩余时间:"), GameUtil.GetSecondsToString(data.time)));
                }
                // State 2 is the equipped entry and gets the third button appearance.
                SetBuyType(data.buytype, false);
                this.mPrice.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Maps the state to button sprites and to the child OnClickPaintButton type: 0 gives buy
        /// and 0, 1 gives can_equip and 1, and anything else gives xiexia and -1. mType is stored
        /// even when there is no Buy button.
        /// </summary>
        public void SetBuyType(int type, bool enable)
        {
            mType = type;
            OnClickPaintButton btn = this.gameObject.GetComponentInChildren<OnClickPaintButton>();
            if (mBuy != null)
            {
                if (type == 0)
                {
                    mBuyButtonBg.spriteName = "buy";
                    mBuy.normalSprite = "buy";
                    mBuy.pressedSprite = "buy_press";
                    mBuy.hoverSprite = "buy_press";
                    mBuy.disabledSprite = "buy";

                    if (btn)
                    {
                        btn.mtype = 0;
                    }
                }
                else
                    if (type == 1)
                    {
                        mBuyButtonBg.spriteName = "can_equip";
                        mBuy.normalSprite = "can_equip";
                        mBuy.pressedSprite = "can_equip_press";
                        mBuy.hoverSprite = "can_equip_press";
                        mBuy.disabledSprite = "can_equip";
                        if (btn)
                        {
                            btn.mtype = 1;
                        }
                    }
                    else
                    {
                        mBuyButtonBg.spriteName = "xiexia";
                        mBuy.normalSprite = "xiexia";
                        mBuy.pressedSprite = "xiexia_press";
                        mBuy.hoverSprite = "xiexia_press";
                        mBuy.disabledSprite = "xiexia";
                        if (btn)
                        {
                            btn.mtype = -1;
                        }
                    }
                // The button collider is re-enabled on every state change.
                mBuy.GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// Builds the purchase prompt from the selector's shown price and duration labels; returns
        /// null when there is no price selector.
        /// </summary>
        public string GetCurPrice()
        {
            if (mPrice == null)
                return null;
            return string.Format("{0}{1}{2}{3}",
                mPrice.GetCurPrice(), Str.L("购买"), mPrice.GetCurTime(), Str.L("使用时间？"));
        }

        public void SetIcon(string icon)
        {
            if (mIcon != null)
            {
                mIcon.spriteName = icon;
            }
        }

        public void SetDes(string des)
        {
            if (mTimeDes != null)
            {
                mTimeDes.text = des;
            }
        }

        public void SetItemName(string name)
        {
            if (mName != null)
            {
                mName.text = name;
            }
        }

        /// <summary>
        /// The previously selected entry's background is reset before this entry replaces it as the
        /// shared selection. The price panel is then closed; Close does nothing if it is not open.
        /// </summary>
        public void SetItemSelect()
        {
            if (mItemBg != null)
            {
                mItemBg.spriteName = "item_press";
            }
            if (mIconBg != null)
            {
                mIconBg.spriteName = "TankIcon_Down";
            }
            if (OnPaintUpdateDate.sSelectItem != null && OnPaintUpdateDate.sSelectItem != this)
            {
                OnPaintUpdateDate.sSelectItem.RefreshItemBg();
            }
            OnPaintUpdateDate.sSelectItem = this;
            PaintPricePanel.sPaintPricePanel.Close();
        }

        public void ChangPaint(bool realChange)
        {
            // Without a depot tank there is nothing to paint, so the error is logged and the
            // method returns.
            if (OnPaintUpdateDate.sCurTank == null)
            {
                GameUtil.LogError("Tank is not found", true);
                return;
            }
            AudioCommon.PlayPaint();
            // Item id 0 previews with a null texture.
            if (int.Parse(mItemID) == 0)
            {
                SetMaterial(null);
            }
            else
            {
                // The texture path comes from the resource id, not the item id.
                Texture paint = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(int.Parse(mResID)));
                SetMaterial(paint);
            }
            // Choosing the already equipped item sends 0. For example, with sCurItemID 5, item 5
            // sends 0 and item 7 sends 7.
            if (realChange)
            {
                if (int.Parse(mItemID) == OnPaintUpdateDate.sCurItemID)
                {
                    DepotMessage.SendSelectOrnament(0);
                }
                else
                {
                    DepotMessage.SendSelectOrnament(int.Parse(mItemID));
                }
            }
        }

        /// <summary>
        /// Requires OnPaintUpdateDate.sCurTank to carry a DepotPlayerController.
        /// </summary>
        public void SetMaterial(Texture texture)
        {
            OnPaintUpdateDate.sCurTank.GetComponent<DepotPlayerController>().SetCoating(texture);
        }

        public void RefreshItemBg()
        {
            if (mItemBg != null)
            {
                mItemBg.spriteName = "itemground";
            }
            if (mIconBg != null)
            {
                mIconBg.spriteName = "TankIcon";
            }
        }

        public void SetPriceShow(bool show)
        {
            if (mPrice != null)
            {
                mPrice.gameObject.SetActive(show);
            }
        }

        /// <summary>
        /// Called when a row of the price panel is picked; it updates the selector's display and
        /// the stored duration to that option.
        /// </summary>
        public void ChangePriceShow(int money, string time, int type)
        {
            if (mPrice != null)
            {
                mPrice.ChangeItemShow(money, time, type);
                mTime = int.Parse(time);
            }
        }

        /// <summary>
        /// Entry point for the TV/gamepad input path, which runs the same logic as a click.
        /// </summary>
        public void OnClickFormTV()
        {
            OnClick();
        }

        /// <summary>
        /// A click only selects and previews (false); nothing is sent to the server.
        /// </summary>
        private void OnClick()
        {
            SetItemSelect();
            ChangPaint(false);
        }

        void Update()
        {
            // The countdown runs only for a non-buy state with a nonzero time, so permanent paints
            // (time 0) never tick.
            if (mType == 0 || mData.time == 0)
            {
                return;
            }
            timeUptate += GameManager.GetDeltaTime();
            // Only one second is removed per frame and the remainder is kept. For example, two 0.6
            // s frames give 1.2, so time drops by 1 and 0.2 carries over.
            if (timeUptate >= 1)
            {
                mData.time -= 1;
                SetDes(Str.L("剩余时间:") + GameUtil.GetSecondsToString(mData.time));
                timeUptate = timeUptate - 1;
                if (mData.time <= 0)
                {
                    ChangeButtonTimeOver(null);
                }
            }
        }

        /// <summary>
        /// Remaining seconds of the paint, as counted down by Update; 0 means none left or
        /// permanent.
        /// </summary>
        public int GetItemTime()
        {
            return mData.time;
        }
    }
}
