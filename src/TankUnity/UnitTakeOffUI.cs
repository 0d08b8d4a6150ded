/*
 * Drives the detail panel for an owned part: its current and next strengthen stage, the success
 * rate, and the silver and alloy costs. It forwards the take-off and strengthen buttons to
 * delegates set by the caller. UpdateTakeOfUI must run first, because it stores the part id that
 * both buttons send and the two costs that RefreshRmbMsg and RefreshMeritorousMsg redraw when the
 * player's balances change. A part at the maximum level gets a compact layout without the
 * strengthen button.
 */
using UnityEngine;
namespace TankUnity
{
    using PROTO_TANK;
    using System;
    using System.Text.RegularExpressions;
    using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;
    using Vector3 = UnityEngine.Vector3;
    
    public class UnitTakeOffUI : MonoBehaviour
    {
        public UIPressed onTakOff;
        public UIPressed onStrength;
        /// <summary>
        /// Receives ID when take-off is pressed.
        /// </summary>
        public OnPress onBtnTakeOff;
        /// <summary>
        /// Receives ID plus the current texts of the name, silver, rate and alloy labels, in that
        /// order, so those labels must be filled before strengthening is pressed.
        /// </summary>
        public OnPress1 onBtnStrength;
        public UnitGridUI mSelectGrid;
        public UILabel mName;
        public UILabel mNowLevel;
        public UILabel mNowAttr1;
        public UILabel mNextAttr1;
        public UILabel mNowAttr2;
        public UILabel mNextAttr2;
        public UILabel mNowAttr3;
        public UILabel mNextAttr3;
        public UILabel mStrengthSucRate;
        public UILabel mStrengthRmb;
        public UILabel mStrengthGongxun;
        public UILabel mStrengthLevel;
        public UISprite mIconAtrr1;
        public UISprite mIconAtrr2;
        public UISprite mIconAtrr3;
        public Transform mDesc;

        public UILabel mMsgRateDesc;
        /// <summary>
        /// Shown only when the player lacks the alloy for strengthening; pressing it swaps the unit
        /// panel for the league panel.
        /// </summary>
        public UIPressed mZhengBaBtn;

        void Start()
        {
            if (onTakOff)
            {
                onTakOff.onPress = OnClickTakeOff;
            }
            if (onStrength)
            {
                onStrength.onPress = OnClickStrength;
            }

            if (mZhengBaBtn)
            {
                mZhengBaBtn.onPress = OnZhengBaPress;
            }
        }

        void OnZhengBaPress()
        {
            PanelUIController.GetUI().ClosePanelUI(PanelUI.UnitMainUI_3, false);
            PanelUIController.GetUI().GoToPanelUI(PanelUI.LeagueUI_11,true);
        }

        private void OnClickTakeOff()
        {
            if (onBtnTakeOff != null)
            {
                onBtnTakeOff(ID);
            }
        }

        private void OnClickStrength()
        {
            if (onBtnStrength != null)
            {
                onBtnStrength(ID, mName.text, mStrengthRmb.text, mStrengthSucRate.text, mStrengthGongxun.text);
            }
        }

        /// <summary>
        /// sId selects the data record; level selects the colors and the stage texts; sPart
        /// supplies the rate, price and the level checked against the maximum. A null sPart stops
        /// after the attribute rows, so the cost labels and button layout keep what the previous
        /// call left.
        /// </summary>
        public void UpdateTakeOfUI(int sId, uint level, TCltPartsInfo sPart)
        {
            // Hidden first, so it shows again only if the alloy check below finds a shortfall.
            if (mZhengBaBtn)
            {
                mZhengBaBtn.gameObject.SetActive(false);
            }

            // Stored before the null check, so the buttons send the new id even when the record is
            // missing and nothing else is redrawn.
            ID = sId;
            DataPart dataPartById = DataManager.GetDataPartById(sId);
            if (dataPartById == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(dataPartById.mIcon))
            {
                mSelectGrid.mIcon.spriteName = string.Empty + dataPartById.mIcon;
            }
            else
            {
                mSelectGrid.mIcon.spriteName = string.Empty + dataPartById.mLoc;
            }
            mSelectGrid.mBg.spriteName = TankEnums.PartBgColorName((int)level);
            string str = TankEnums.PartColor((int)level);
            mName.text = str + dataPartById.mName;
            // Color for the next level. For example, level 2 gives "LV.2->" then " LV.3", each
            // after its own level's color tag; at or above the maximum, only the maxed caption is
            // shown.
            string str2 = TankEnums.PartColor((int)(level + 1));
            if (level < TankEnums.StrengthMaxLv)
            {
                mNowLevel.text = str + "LV." + level + "->" + str2 + " LV." + (level + 1);
            }
            else
            {
                mNowLevel.text = str + Str.L("强化已至满级");
            }

            int l = (int) level;
            StrengthMsg msg1;
            StrengthMsg msg2;
            // msg1 is the stage for the current level and msg2 the stage after it; see MsgData.
            MsgData(l, dataPartById, out msg1, out msg2);
            // Each of the three rows is shown only when the current stage names that attribute.
            // The next value is added only below the maximum level, and only when the next stage
            // also names it.
            if (!string.IsNullOrEmpty(msg1.mAttrName_1))
            {
                mNowAttr1.transform.parent.gameObject.SetActive(true);
                mNowAttr1.text = "[a4a4a4]" + string.Format(msg1.mAttrName_1, msg1.mAttrValue_1);
                if (level < TankEnums.StrengthMaxLv && !string.IsNullOrEmpty(msg2.mAttrName_1))
                {
                    // The regex strips the next stage's format up to its last colon, so only the
                    // value part appears beside the current text. For example, a format
                    // "Armor:{0}" becomes "{0}".
                    mNextAttr1.text = "[ffb400]" +
                                      string.Format(Regex.Replace(msg2.mAttrName_1, ".*:", string.Empty,
                                          RegexOptions.IgnoreCase), msg2.mAttrValue_1);
                }
                else
                {
                    mNextAttr1.text = string.Empty;
                }
            }
            else
            {
                mNowAttr1.transform.parent.gameObject.SetActive(false);
            }
            //-----------------------第二个-------------------
            if (!string.IsNullOrEmpty(msg1.mAttrName_2))
            {
                mNowAttr2.transform.parent.gameObject.SetActive(true);
                mNowAttr2.text = "[a4a4a4]" + string.Format(msg1.mAttrName_2, msg1.mAttrValue_2);
                if (level < TankEnums.StrengthMaxLv && !string.IsNullOrEmpty(msg2.mAttrName_2))
                {
                    mNextAttr2.text =
                        "[ffb400]" +
                        string.Format(Regex.Replace(msg2.mAttrName_2, ".*:", string.Empty, RegexOptions.IgnoreCase),
                            msg2.mAttrValue_2);
                }
                else
                {
                    mNextAttr2.text = string.Empty;
                }
            }
            else
            {
                mNowAttr2.transform.parent.gameObject.SetActive(false);
            }
            //------------第三个-------------
            if (!string.IsNullOrEmpty(msg1.mAttrName_3))
            {
                mNowAttr3.transform.parent.gameObject.SetActive(true);
                mNowAttr3.text = "[a4a4a4]" + string.Format(msg1.mAttrName_3, msg1.mAttrValue_3);
                if (level < TankEnums.StrengthMaxLv && !string.IsNullOrEmpty(msg2.mAttrName_3))
                {
                    mNextAttr3.text =
                        "[ffb400]" +
                        string.Format(Regex.Replace(msg2.mAttrName_3, ".*:", string.Empty, RegexOptions.IgnoreCase),
                            msg2.mAttrValue_3);
                }
                else
                {
                    mNextAttr3.text = string.Empty;
                }
            }
            else
            {
                mNowAttr3.transform.parent.gameObject.SetActive(false);
            }
            if (sPart == null)
            {
                return;
            }
            // For a maxed part: the description moves, the rate and grid level are cleared, the
            // attribute icons and strengthen button are hidden, and take-off moves into the freed
            // space. The cost labels are left as they were.
            if (sPart.Level >= TankEnums.StrengthMaxLv)
            {
                mDesc.localPosition = new Vector3(225f, -64f, 0f);
                mStrengthSucRate.text = string.Empty;
                mSelectGrid.mLevel.text = string.Empty;
                mStrengthLevel.text = TankEnums.PartColor((int) level) + "LV." + sPart.Level;
                mIconAtrr1.gameObject.SetActive(false);
                mIconAtrr2.gameObject.SetActive(false);
                mIconAtrr3.gameObject.SetActive(false);
                onStrength.gameObject.SetActive(false);
                onTakOff.transform.localPosition = new Vector3(265f, -220f, 0f);
                if (mMsgRateDesc)
                {
                    mMsgRateDesc.gameObject.SetActive(false);
                }

                return;
            }
            else
            {
                if (mMsgRateDesc)
                {
                    mMsgRateDesc.gameObject.SetActive(true);
                }
            }
            // Below the maximum, this restores everything the maxed branch moves or hides, because
            // the same panel is reused for different parts.
            mDesc.localPosition = new Vector3(160f, -64f, 0f);
            mIconAtrr1.gameObject.SetActive(true);
            mIconAtrr2.gameObject.SetActive(true);
            mIconAtrr3.gameObject.SetActive(true);
            onStrength.gameObject.SetActive(true);
            onTakOff.transform.localPosition = new Vector3(8f, -220f, 0f);
            // LevelUpRate is shown divided by 100; for example, 5000 shows as 50%.
            mStrengthSucRate.text = "[a4a4a4]" + Str.L("强化成功几率：") + (sPart.LevelUpRate/100) + "%";
            // Reset so that, without a player or an alloy label, RefreshMeritorousMsg compares
            // against zero rather than a previous part's cost.
            tmpHejing = 0;
            // Without a player record, the cost labels keep their previous text and tmpRmb keeps
            // its previous value.
            if (TankNetDataHolder.sPlayer != null)
            {
                if (TankNetDataHolder.sPlayer.Silver < sPart.LevelUpPrice)
                {
                    mStrengthRmb.text = "[a4a4a4]" + Str.L("消耗金币：") + "[9a231b]" + TankNetDataHolder.sPlayer.Silver +
                                        "[-]/" + sPart.LevelUpPrice;
                }
                else
                {
                    mStrengthRmb.text = "[a4a4a4]" + Str.L("消耗金币：") + TankNetDataHolder.sPlayer.Silver + "/" +
                                        sPart.LevelUpPrice;
                }

                tmpRmb = sPart.LevelUpPrice;
                if (mStrengthGongxun != null)
                {
                    mStrengthGongxun.gameObject.SetActive(true);
                    // The alloy cost comes from the current stage's mCost1, not from sPart.
                    tmpHejing = (uint) msg1.mCost1;

                    uint createHejing = TankNetDataHolder.sPlayer.Meritorious;
                    // On a shortfall, the current amount uses the [9a231b] tag and the league
                    // button is shown. For example, 40 against a cost of 100 shows 40, then
                    // "/100".
                    if (createHejing < tmpHejing)
                    {
                        mStrengthGongxun.text = "[a4a4a4]" + Str.L("消耗合金：") + "[9a231b]" + createHejing + "[-]/" +
                                           tmpHejing;
                        if (mZhengBaBtn)
                        {
                            mZhengBaBtn.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        mStrengthGongxun.text = "[a4a4a4]" + Str.L("消耗合金：") + createHejing + "/" + tmpHejing;
                        if (mZhengBaBtn)
                        {
                            mZhengBaBtn.gameObject.SetActive(false);
                        }
                    }
                }
            }
            mSelectGrid.mLevel.text = string.Empty;
            mStrengthLevel.text = TankEnums.PartColor((int) level) + "LV." + sPart.Level;
        }

        private int ID { get; set; }

        /// <summary>
        /// Both costs are set only by UpdateTakeOfUI and read by the two refresh methods.
        /// </summary>
        private uint tmpRmb = 0; //强化消耗的银币
        private uint tmpHejing = 0; //强化消耗的合金

        /// <summary>
        /// Redraws the silver cost from the player's current silver and the cached tmpRmb, using
        /// the same formats as UpdateTakeOfUI.
        /// </summary>
        public void RefreshRmbMsg()
        {
            if (TankNetDataHolder.sPlayer == null)
                return;
            if (TankNetDataHolder.sPlayer.Silver < tmpRmb)
            {
                mStrengthRmb.text = "[a4a4a4]" + Str.L("消耗金币：") + "[9a231b]" + TankNetDataHolder.sPlayer.Silver +
                                    "[-]/" + tmpRmb;
            }
            else
            {
                mStrengthRmb.text = "[a4a4a4]" + Str.L("消耗金币：") + TankNetDataHolder.sPlayer.Silver + "/" + tmpRmb;
            }
        }

        /// <summary>
        /// Redraws the alloy cost from the player's current Meritorious value and the cached
        /// tmpHejing.
        /// </summary>
        public void RefreshMeritorousMsg()
        {
            if (mStrengthGongxun != null)
            {
                uint createHejing = TankNetDataHolder.sPlayer.Meritorious;
                if (createHejing < tmpHejing)
                {
                    mStrengthGongxun.text = "[a4a4a4]" + Str.L("消耗合金：") + "[9a231b]" + createHejing + "[-]/" + tmpHejing;
                }
                else
                {
                    mStrengthGongxun.text = "[a4a4a4]" + Str.L("消耗合金：") + createHejing + "/" + tmpHejing;
                }
            }
        }

        /// <summary>
        /// Maps level n to stages n+1 and n+2, so level 3 gives mStrengthMsg4 and mStrengthMsg5.
        /// Level 6 has no later stage and gets a newly constructed StrengthMsg. Any level outside 0
        /// to 6 falls back to stages 1 and 2.
        /// </summary>
        private void MsgData(int level, DataPart sDataPart, out StrengthMsg sMsg1, out StrengthMsg sMsg2)
        {
            switch (level)
            {
                case 0:
                    sMsg1 = sDataPart.mStrengthMsg1;
                    sMsg2 = sDataPart.mStrengthMsg2;
                    break;
                case 1:
                    sMsg1 = sDataPart.mStrengthMsg2;
                    sMsg2 = sDataPart.mStrengthMsg3;
                    break;
                case 2:
                    sMsg1 = sDataPart.mStrengthMsg3;
                    sMsg2 = sDataPart.mStrengthMsg4;
                    break;
                case 3:
                    sMsg1 = sDataPart.mStrengthMsg4;
                    sMsg2 = sDataPart.mStrengthMsg5;
                    break;
                case 4:
                    sMsg1 = sDataPart.mStrengthMsg5;
                    sMsg2 = sDataPart.mStrengthMsg6;
                    break;
                case 5:
                    sMsg1 = sDataPart.mStrengthMsg6;
                    sMsg2 = sDataPart.mStrengthMsg7;
                    break;
                case 6:
                    sMsg1 = sDataPart.mStrengthMsg7;
                    sMsg2 = new StrengthMsg();
                    break;
                default:
                    sMsg1 = sDataPart.mStrengthMsg1;
                    sMsg2 = sDataPart.mStrengthMsg2;
                    break;
            }
        }

        public delegate void OnPress(int sId);

        public delegate void OnPress1(int sId, string name, string text, string rate,string gongxun);
    }
}
