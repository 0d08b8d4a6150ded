/*
 * The first trial guide panel. Show fills the tank labels and the reward slot from the tank and
 * item tables. The slot opens the shared detail popup, and the button sends a recharge request.
 * Awake publishes the instance through sGuide1 for NewerGuideMainUI, and OnDestroy clears it.
 */
using UnityEngine;
namespace TankUnity
{
    public class NewerGuideUI1 : MonoBehaviour
    {
        public GuideItem sGridItem;
        public UILabel sLabelCountry_2;
        public UILabel sLabelType_1;
        public UILabel sLabelDeadLine_3;
        public UILabel sLabelProps_4;
        public UIPressed sBtnPressed;
        public static NewerGuideUI1 sGuide1;

        public GameObject sCenter;
        public UISprite mAnimation;
        void Awake()
        {
            sGuide1 = this;
        }

        void Start()
        {
            if (sBtnPressed)
            {
                sBtnPressed.onPress = BtnPressed;
            }
            if (sGridItem)
            {
                sGridItem.onPress = BtnShowTips;
            }
        }

        void OnDestroy()
        {
            sGuide1 = null;
        }

        void BtnShowTips(int sId)
        {
            if (NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.ShowDetail(sId);
            }
        }

        void BtnPressed()
        {
            // Sends a message carrying only a type and a command through GameManager; the panel
            // itself does not change here.
            MessageObject mObj = new MessageObject();
            mObj.mType = (int)PROTO_TCOPY.SAVE_NEWBIE;
            mObj.mCmd = (int)CS_CMD_PROTO_TCOPY.NEWBIE_RECHARGE_REQ;
            GameManager.SendMessage(SendType.Send_Depot, mObj);
        }
        /// <summary>
        /// Hides the panel and also the main guide mark, so it relies on NewerGuideMainUI having
        /// sMark assigned whenever that instance exists.
        /// </summary>
        public void Hide()
        {
            if (sCenter)
            {
                sCenter.gameObject.SetActive(false);
            }
            if (NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.sMark.gameObject.SetActive(false);
            }
        }
        public bool Show(int tankId, int count, int itemId)
        {
            // An unknown tank id returns false before anything is shown, which makes
            // NewerGuideMainUI.Show fail as well.
            if (!DataManager.s_TankList.ContainsKey("" + tankId))
                return false;

            if (sCenter)
            {
                sCenter.gameObject.SetActive(true);
            }

            DataResearchData model = DataManager.s_TankList["" + tankId] as DataResearchData;
            // The labels and the slot are filled only when the slot is assigned; otherwise the
            // panel still opens and Show returns true.
            if (sGridItem)
            {
                // Each label starts with the NGUI color tag [cacaca]. The nation text joins the
                // country name looked up by m_TankContry with the type name.
                sLabelType_1.text = "[cacaca]" + model.m_TankName;
                sLabelCountry_2.text = "[cacaca]" + TankEnums.StrengthNationName[model.m_TankContry] + TankEnums.HeadUINames(model.m_TankType);
                sLabelDeadLine_3.text = "[cacaca]" + count + Str.L("场战斗");
                sLabelProps_4.text = Str.L("[cacaca]金币产量+20%");

                sGridItem.sLabel.text = model.m_TankName;
                string[] values = (string[])DataManager.s_ItemData["" + itemId];
                if (values != null)
                {
                    sGridItem.sICon.spriteName = values[8];
                    // The background sprite is QBG plus column 13 minus one, so a value of 4 gives
                    // QBG3.
                    sGridItem.sBg.spriteName = "QBG" + (int.Parse(values[13]) - 1);
                    if (mAnimation)
                    {
                        int animation = int.Parse(values[14]);
                        if (animation == 1)
                        {
                            mAnimation.gameObject.SetActive(true);
                        }
                        else
                        {
                            mAnimation.gameObject.SetActive(false);
                        }
                    }
                }
                // Stored so that a click on the slot opens the detail popup for this item.
                sGridItem.sId = itemId;
            }
            return true;
        }
    }
}
