/*
 * Drives a three-slot arena purchase panel. Each slot is filled from either the buy list or the
 * mutation list of CommodityInfo entries. Show chooses the list. If that list is still null, the
 * request is only recorded in mIsBuy or mIsMutation, and DelayShow replays it once other code has
 * assigned the list. Filling a slot sets its icon, currency sprite, a price coloured by
 * affordability and a name, and stores the commodity id in mType1 to mType3. Pressing a slot sends
 * that id to the arena server as a buy-commodity message. Awake publishes the instance through the
 * static mChangeUI, and OnDestroy clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTO_ARENA_LOGIC;

namespace TankUnity
{
    public class ArenaChangeUI : MonoBehaviour
    {
        /// <summary>
        /// Slots one to three map to list entries 0 to 2; each pairs with the mTypeN field below,
        /// which holds the commodity id sent when that slot is pressed.
        /// </summary>
        public UIPressed mBtn1;      //按钮
        /// <summary>
        /// Commodity id of entry 0 from whichever list was filled last; stays 0 until a fill
        /// happens.
        /// </summary>
        uint mType1 = 0;
        public UIPressed mBtn2;
        uint mType2 = 0;
        public UIPressed mBtn3;
        uint mType3 = 0;

        /// <summary>
        /// Static handle to the live panel, set in Awake and cleared in OnDestroy; null whenever no
        /// instance exists.
        /// </summary>
        public static ArenaChangeUI mChangeUI = null;

        /// <summary>
        /// Assigned by other code before Show; Show with a null list defers instead of displaying.
        /// </summary>
        public List<CommodityInfo> sMutationInfos = null; //变异坦克
        public List<CommodityInfo> sBuyInfos = null;      //购买

        /// <summary>
        /// Remember which mode was requested while its list was null; each deferral sets one flag
        /// and clears the other, so DelayShow knows which Show to replay.
        /// </summary>
        bool mIsBuy = false;
        bool mIsMutation = false;
        /// <summary>
        /// Awake runs before Start, so mChangeUI is reachable as soon as the object is loaded.
        /// </summary>
        void Awake()
        {
            mChangeUI = this;
        }
        // Use this for initialization
        void Start()
        {
            // Slots stay hidden until a list is shown; each button is null-checked because the
            // inspector may leave it unset.
            if (mBtn1)
            {
                mBtn1.onPress = OnPress1;
                mBtn1.gameObject.SetActive(false);
            }
            if (mBtn2)
            {
                mBtn2.onPress = OnPress2;
                mBtn2.gameObject.SetActive(false);
            }
            if (mBtn3)
            {
                mBtn3.onPress = OnPress3;
                mBtn3.gameObject.SetActive(false);
            }
          
        }
       
        /// <summary>
        /// true fills from sBuyInfos, false from sMutationInfos.
        /// </summary>
        public void Show(bool sIsBuy)
        {
            if (sIsBuy)
            {
                BuyBuffer();
            }
            else
            {
                MutationTank();
            }
        }

        void BuyBuffer()
        {
            // No data yet: record the request and leave the panel as it is; DelayShow retries it
            // later.
            if (sBuyInfos == null)
            {
                mIsMutation = false;
                mIsBuy = true;
                return;
            }
            gameObject.SetActive(true);

            int tBuyTankCount = sBuyInfos.Count;
            // Shows only as many slots as there are entries, e.g. Count 2 shows slots one and two
            // and hides three; entries past the third are never displayed.
            if (mBtn1) mBtn1.gameObject.SetActive(tBuyTankCount > 0);
            if (mBtn2) mBtn2.gameObject.SetActive(tBuyTankCount > 1);
            if (mBtn3) mBtn3.gameObject.SetActive(tBuyTankCount > 2);
            // Each block fills one slot the same way: icon sprite named by the icon number, rmb
            // sprite when currencytype is above 1, otherwise money, a coloured price, and the name
            // on child "5_Mark".
            if (tBuyTankCount > 0)
            {
                mBtn1.gameObject.SetActive(true);
                UnitGridUI tCurGridUI = mBtn1.GetComponent<UnitGridUI>();
                tCurGridUI.mIcon.spriteName = "" + sBuyInfos[0].icon;
                tCurGridUI.mSelect.spriteName = sBuyInfos[0].currencytype > 1 ? "map_3_rmb" : "map_3_money";
                // GetColor prefixes an NGUI colour tag, e.g. currencytype 2, price 500 and sGold
                // 300 give "[9a231b]500".
                tCurGridUI.mLevel.text = GetColor((int)sBuyInfos[0].currencytype, (int)sBuyInfos[0].price) + sBuyInfos[0].price;
                tCurGridUI.transform.FindChild("5_Mark").GetComponent<UILabel>().text = sBuyInfos[0].name;


                // Read by OnPress1 when this slot is pressed.
                mType1 = sBuyInfos[0].commodity;
                UpdateLoc(sBuyInfos[0].name,tCurGridUI.mSelect.gameObject,tCurGridUI.mLevel.gameObject);
            }
            if (tBuyTankCount > 1)
            {
                mBtn2.gameObject.SetActive(true);
                UnitGridUI tCurGridUI = mBtn2.GetComponent<UnitGridUI>();
                tCurGridUI.mIcon.spriteName = "" + sBuyInfos[1].icon;
                tCurGridUI.mSelect.spriteName = sBuyInfos[1].currencytype > 1 ? "map_3_rmb" : "map_3_money";
                tCurGridUI.mLevel.text = GetColor((int)sBuyInfos[1].currencytype, (int)sBuyInfos[1].price) + sBuyInfos[1].price;
                tCurGridUI.transform.FindChild("5_Mark").GetComponent<UILabel>().text = sBuyInfos[1].name;

                mType2 = sBuyInfos[1].commodity;
                UpdateLoc(sBuyInfos[1].name, tCurGridUI.mSelect.gameObject, tCurGridUI.mLevel.gameObject);
            }
            if (tBuyTankCount > 2)
            {
                mBtn3.gameObject.SetActive(true);
                UnitGridUI tCurGridUI = mBtn3.GetComponent<UnitGridUI>();
                tCurGridUI.mIcon.spriteName = "" + sBuyInfos[2].icon;
                tCurGridUI.mSelect.spriteName = sBuyInfos[2].currencytype > 1 ? "map_3_rmb" : "map_3_money";
                tCurGridUI.mLevel.text = GetColor((int)sBuyInfos[2].currencytype, (int)sBuyInfos[2].price) + sBuyInfos[2].price;
                tCurGridUI.transform.FindChild("5_Mark").GetComponent<UILabel>().text = sBuyInfos[2].name;
                mType3 = sBuyInfos[2].commodity;
                UpdateLoc(sBuyInfos[2].name, tCurGridUI.mSelect.gameObject, tCurGridUI.mLevel.gameObject);
            }
        }
        /// <summary>
        /// Receives the item name and two label objects; its body is empty, so the calls in the
        /// fill blocks change nothing.
        /// </summary>
        void UpdateLoc(string msg,GameObject mLevel,GameObject mSelect)
        {
        }
        /// <summary>
        /// Same slot layout as BuyBuffer, but over sMutationInfos; it writes the same mType fields,
        /// so a press buys from whichever list was shown last.
        /// </summary>
        void MutationTank()
        {
            if (sMutationInfos == null)
            {
                mIsBuy = false;
                mIsMutation = true;
                return;
            }
            gameObject.SetActive(true);

            int tChangeTankCount = sMutationInfos.Count;
            if (mBtn1) mBtn1.gameObject.SetActive(tChangeTankCount > 0);
            if (mBtn2) mBtn2.gameObject.SetActive(tChangeTankCount > 1);
            if (mBtn3) mBtn3.gameObject.SetActive(tChangeTankCount > 2);
            if (tChangeTankCount > 0)
            {
                mBtn1.gameObject.SetActive(true);
                UnitGridUI tCurGridUI = mBtn1.GetComponent<UnitGridUI>();
                tCurGridUI.mIcon.spriteName = "" + sMutationInfos[0].icon;
                tCurGridUI.mSelect.spriteName = sMutationInfos[0].currencytype > 1 ? "map_3_rmb" : "map_3_money"; 
                tCurGridUI.mLevel.text = GetColor((int)sMutationInfos[0].currencytype, (int)sMutationInfos[0].price) + sMutationInfos[0].price;
                tCurGridUI.transform.FindChild("5_Mark").GetComponent<UILabel>().text = sMutationInfos[0].name;

                mType1 = sMutationInfos[0].commodity;
                UpdateLoc(sMutationInfos[0].name, tCurGridUI.mSelect.gameObject, tCurGridUI.mLevel.gameObject);
            }
            if (tChangeTankCount > 1)
            {
                mBtn2.gameObject.SetActive(true);
                UnitGridUI tCurGridUI = mBtn2.GetComponent<UnitGridUI>();
                tCurGridUI.mIcon.spriteName = "" + sMutationInfos[1].icon;
                tCurGridUI.mSelect.spriteName = sMutationInfos[1].currencytype > 1 ? "map_3_rmb" : "map_3_money"; 
                tCurGridUI.mLevel.text = GetColor((int)sMutationInfos[1].currencytype, (int)sMutationInfos[1].price) + sMutationInfos[1].price;
                tCurGridUI.transform.FindChild("5_Mark").GetComponent<UILabel>().text = sMutationInfos[1].name;
                mType2 = sMutationInfos[1].commodity;
                UpdateLoc(sMutationInfos[1].name, tCurGridUI.mSelect.gameObject, tCurGridUI.mLevel.gameObject);
            }
            if (tChangeTankCount > 2)
            {
                mBtn3.gameObject.SetActive(true);
                UnitGridUI tCurGridUI = mBtn3.GetComponent<UnitGridUI>();
                tCurGridUI.mIcon.spriteName = "" + sMutationInfos[2].icon;
                tCurGridUI.mSelect.spriteName = sMutationInfos[2].currencytype > 1 ? "map_3_rmb" : "map_3_money"; 
                tCurGridUI.mLevel.text = GetColor((int)sMutationInfos[2].currencytype, (int)sMutationInfos[2].price) + sMutationInfos[2].price;
                
                tCurGridUI.transform.FindChild("5_Mark").GetComponent<UILabel>().text = sMutationInfos[2].name;
                mType3 = sMutationInfos[2].commodity;
                UpdateLoc(sMutationInfos[2].name, tCurGridUI.mSelect.gameObject, tCurGridUI.mLevel.gameObject);
            }
        }

        /// <summary>
        /// Returns a green tag when the player can afford money and a red tag otherwise. A type
        /// above 1 is compared with sGold, anything else with the player's Silver.
        /// </summary>
        string GetColor(int type, int money)
        {
            if (type > 1)
            {
                if (TankNetDataHolder.sGold >= money)
                {
                    return "[97ed00]";
                }
                else
                {
                    return "[9a231b]";
                }
            }
            else
            {
                // Only the silver branch needs the player object; with no player the price is
                // shown with no colour tag.
                if (TankNetDataHolder.sPlayer == null)
                {
                    return string.Empty;
                }
                if (TankNetDataHolder.sPlayer.Silver >= money)
                {
                    return "[97ed00]";
                }
                else
                {
                    return "[9a231b]";
                }
            }
        }

        /// <summary>
        /// Builds an ArenaMessage with command Change_Buy_Commodity carrying mType1 and sends it on
        /// the arena channel; the panel stays open and funds are not checked here.
        /// </summary>
        void OnPress1()
        {
            MessageObject msgObj = new MessageObject();
            msgObj.mType = (int)MessageTypes.ArenaMessage;
            msgObj.mCmd = (int)ArenaMessageCmds.Change_Buy_Commodity;

            PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY BuyMsg = new PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY();
            BuyMsg.Commodity = mType1;
            msgObj.mObj = BuyMsg;
            GameManager.SendMessage(SendType.Send_Arena, msgObj);
        }
        /// <summary>
        /// Same as OnPress1 but sends the slot-two commodity id.
        /// </summary>
        void OnPress2()
        {
            MessageObject msgObj = new MessageObject();
            msgObj.mType = (int)MessageTypes.ArenaMessage;
            msgObj.mCmd = (int)ArenaMessageCmds.Change_Buy_Commodity;

            PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY BuyMsg = new PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY();
            BuyMsg.Commodity = mType2;
            msgObj.mObj = BuyMsg;
            GameManager.SendMessage(SendType.Send_Arena, msgObj);
        }
        /// <summary>
        /// Same as OnPress1 but sends the slot-three commodity id.
        /// </summary>
        void OnPress3()
        {
            MessageObject msgObj = new MessageObject();
            msgObj.mType = (int)MessageTypes.ArenaMessage;
            msgObj.mCmd = (int)ArenaMessageCmds.Change_Buy_Commodity;

            PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY BuyMsg = new PROTO_ARENA_LOGIC.TCM_ARENA_BUYCOMMODITY();
            BuyMsg.Commodity = mType3;
            msgObj.mObj = BuyMsg;
            GameManager.SendMessage(SendType.Send_Arena, msgObj);
        }

        /// <summary>
        /// Drops the static handle so other code sees no panel once this object is gone.
        /// </summary>
        void OnDestroy()
        {
            mChangeUI = null;
        }

        /// <summary>
        /// Hides the panel without touching the deferral flags.
        /// </summary>
        public void Hidden()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Replays a deferred Show; if neither flag is set nothing happens, and mutation is checked
        /// first.
        /// </summary>
        public void DelayShow()
        {
            if (mIsMutation || mIsBuy)
            {
                if (mIsMutation)
                {
                    Show(false);
                }
                else if (mIsBuy)
                {
                    Show(true);
                }
            }
        }
    }
}
