/*
 * Runs one slot of the selected-tank row in the challenge screen. Init finds the tank in
 * DatasResearch.m_NetTankList; an id of -1 shows an empty computer-controlled slot, and any other
 * id fills icon, name, level and type. Slot 0 also writes ChallengeUIPanel.sSelectTank.MainTank.
 * Init and OnClick share ChallengeUIPanel.mHaveSelectWeightNum: Init adds one for each type 2 tank
 * and OnClick takes it away, so each fill must be matched by a clear to keep the count right.
 * OnClick empties the slot, raises UpdateFightPower with "-", and tells ChallengeUIPanel to
 * release the tank.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 自选已选坦克Item
    /// </summary>
    public class ChallengeHaveSelTankItem : MonoBehaviour
    {
        /// <summary>
        /// OnClick is the only caller, passing the removed tank id and the state "-".
        /// </summary>
        public delegate void FightPowerData(int tankId, string state);

        public event FightPowerData UpdateFightPower;

        private UISprite mBack;
        private UISprite mBackground;
        private UISprite mIconSprite;
        private UILabel mNameLabel;
        private UILabel mTip;
        private UISprite mType;
        private UILabel mLevel;
        public int mId;
        public bool isMain = false;
        /// <summary>
        /// Slot index; slot 0 is the one tied to MainTank and uses a different empty sprite.
        /// </summary>
        private int mPos;
        /// <summary>
        /// Kept after OnClick so the weight counter can be decremented for the tank that was
        /// removed.
        /// </summary>
        private DataResearchData mData;

        void Awake()
        {
            mBack = transform.FindChild("Back").GetComponent<UISprite>();
            mBackground = transform.FindChild("Background").GetComponent<UISprite>();
            mIconSprite = transform.FindChild("IconSprite").GetComponent<UISprite>();
            mNameLabel = transform.FindChild("NameLabel").GetComponent<UILabel>();
            mTip = transform.FindChild("Tip").GetComponent<UILabel>();
            mType = transform.FindChild("Type").GetComponent<UISprite>();
            mLevel = transform.FindChild("Level").GetComponent<UILabel>();
        }

        public void Init(int tId, bool tMain, int pos)
        {
            mPos = pos;
            isMain = tMain;
            mId = tId;
            DataResearchData data = null;
            // Takes the first tank with a matching id; with no match data stays null and only the
            // fields that do not need it are filled.
            for (int i=0;i< DatasResearch.m_NetTankList.Count;i++)
            {
                if (tId != DatasResearch.m_NetTankList[i].m_TankId) continue;
                data = DatasResearch.m_NetTankList[i];
                break;
            }
            mData = data;
            // -1 marks an empty slot: only the back sprite and the takeover text are shown.
            if (tId == -1)
            {
                mBack.gameObject.SetActive(true);
                mBackground.gameObject.SetActive(false);
                mIconSprite.gameObject.SetActive(false);
                mType.gameObject.SetActive(false);
                mLevel.text = string.Empty;
                mNameLabel.text = string.Empty;
                mTip.text = "[84E7FF]" + Str.L("电脑接管");
            }
            else
            {
                mBack.gameObject.SetActive(false);
                if (data != null)
                {
                    mIconSprite.spriteName = data.m_TankIconId.ToString();
                    mNameLabel.text = data.m_TankName;
                    if (data.m_TankType==2)
                    {
                        // Shared counter; OnClick undoes this increment using the saved mData.
                        ChallengeUIPanel.mHaveSelectWeightNum++;
                    }
                }
                mIconSprite.gameObject.SetActive(true);
                mBackground.spriteName = "STBg2";
                mTip.text = "[84E7FF]" + Str.L("电脑接管");
                // Only slot 0 sets MainTank.
                if (mPos == 0)
                {
                    // tId is not -1 here; any other negative id would make Convert.ToUInt32 throw
                    // OverflowException.
                    ChallengeUIPanel.sSelectTank.MainTank = Convert.ToUInt32(tId);
                }
                mBackground.gameObject.SetActive(true);
                // data may be null here, as checked above.
                mLevel.text = data != null ? data.m_TankLevel + string.Empty : string.Empty;
                // When data is null the switch value is -1, which matches no case, so mType keeps
                // its previous sprite but is still shown.
                switch (data != null ? data.m_TankType : -1)
                {
                    case 0:
                        mType.spriteName = "light";
                        break;
                    case 1:
                        mType.spriteName = "middle";
                        break;
                    case 2:
                        mType.spriteName = "weight";
                        break;
                }
                mType.gameObject.SetActive(true);
            }
        }

        void OnClick()
        {
            // Clicking an empty slot does nothing; after a clear mId is -1, so a second click
            // cannot decrement the counter again.
            if (mId != -1)
            {
                if (UpdateFightPower != null)
                {
                    // Fired before mId is reset so handlers receive the removed tank's id.
                    UpdateFightPower(mId, "-");
                }
                mBackground.gameObject.SetActive(false);
                mIconSprite.gameObject.SetActive(false);
                mNameLabel.text = string.Empty;
                mLevel.text = string.Empty;
                mType.gameObject.SetActive(false);
                if (mPos != 0)
                {
                    mBack.spriteName = "STNone";
                }
                else
                {
                    mBack.spriteName = "STNoSel";
                    ChallengeUIPanel.sSelectTank.MainTank = 0;
                }
                mBack.gameObject.SetActive(true);
                // Must run before mId is set to -1 on the next line, since it needs the removed
                // tank's id.
                ChallengeUIPanel.sChallengeUI.ResetSelectTank(Convert.ToUInt32(mId));
                mId = -1;
                if (mData != null && mData.m_TankType==2)
                {
                    ChallengeUIPanel.mHaveSelectWeightNum--;
                }
            }
        }
    }
}
