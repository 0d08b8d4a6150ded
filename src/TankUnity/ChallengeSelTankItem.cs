/*
 * Shows one tank as a selectable item on the challenge screen and reports successful picks to
 * listeners. Awake caches the child widgets, then Init fills them from a DataResearchData record
 * and highlights the item if its tank id is already in ChallengeUIPanel.sSelectTank.Tanks. OnClick
 * refuses a third heavy tank, then asks the panel to select the tank. If the panel accepts, the
 * item highlights itself and raises UpdateFightPower with "+".
 */
using System;
using UnityEngine;

namespace TankUnity
{
    public class ChallengeSelTankItem : MonoBehaviour
    {
        public delegate void FightPowerData(int tankId, string state);
        /// <summary>
        /// Raised only from OnClick, with "+", and only after the panel accepts the selection.
        /// </summary>
        public event FightPowerData UpdateFightPower;

        private UISprite mBack;
        private UISprite mBackGround;
        private UISprite mIconSprite;
        private UILabel mNameLabel;
        private UISprite mType;
        private UILabel mLevel;
        private UILabel mMain;
        public int mTankId;

        private DataResearchData mData;
        private int totalFightPower = 0;
        /// <summary>
        /// Looks up children by exact name, so Init, ResetSelect and OnClick depend on this having
        /// run first.
        /// </summary>
        void Awake()
        {
            mBack = transform.FindChild("Back").GetComponent<UISprite>();
            mBackGround = transform.FindChild("Background").GetComponent<UISprite>();
            mIconSprite = transform.FindChild("IconSprite").GetComponent<UISprite>();
            mNameLabel = transform.FindChild("NameLabel").GetComponent<UILabel>();
            mType = transform.FindChild("Type").GetComponent<UISprite>();
            mLevel = transform.FindChild("Level").GetComponent<UILabel>();
            mMain = transform.FindChild("Main").GetComponent<UILabel>();
        }

        public void Init(DataResearchData data)
        {
            // With no selection state, this returns before storing data, so widgets, mData and
            // mTankId keep their previous values.
            if (ChallengeUIPanel.sSelectTank == null) return;

            mData = data;

            bool bSelect = false;
            // A linear scan of the selected ids; the first match is enough to mark the item as
            // chosen.
            for (int i = 0; i < ChallengeUIPanel.sSelectTank.Tanks.Count; i++)
            {
                if (data.m_TankId == ChallengeUIPanel.sSelectTank.Tanks[i])
                {
                    bSelect = true;
                    break;
                }
            }
            if (bSelect)
            {
                mMain.text = string.Empty;
                mBack.gameObject.SetActive(true);
                mBack.spriteName = "STHaveSel";
            }
            else
            {
                mBack.gameObject.SetActive(false);
                mBack.spriteName = "STNone";
                mMain.text = string.Empty;
            }

            mTankId = data.m_TankId;
            mIconSprite.spriteName = data.m_TankIconId.ToString();
            mNameLabel.text = data.m_TankName;
            mLevel.text = data.m_TankLevel + string.Empty;
            // Types 0, 1 and 2 pick a sprite; any other value leaves the previous sprite in place.
            switch (data.m_TankType)
            {
                case 0://轻型
                    mType.spriteName = "light";
                    break;
                case 1://中型
                    mType.spriteName = "middle";
                    break;
                case 2://重型
                    mType.spriteName = "weight";
                    break;
            }
        }

        /// <summary>
        /// Only clears the visual highlight; it neither tells the panel nor raises
        /// UpdateFightPower.
        /// </summary>
        public void ResetSelect()
        {
            mBack.gameObject.SetActive(false);
            mBack.spriteName = "STNone";
            mMain.text = string.Empty;
        }

        void OnClick()
        {
            if (mData != null)
            {
                // Heavy tanks (type 2) are blocked once the panel's heavy count reaches 2. When
                // mData is null, this check is skipped.
                if (mData.m_TankType == 2)
                {
                    if (ChallengeUIPanel.mHaveSelectWeightNum >= 2)
                    {
                        string msg = Str.L("最多只能出战两辆重坦！");
                        DepotMessage.SendGameMessage(211, msg);
                        return;
                    }
                }
            }
            // A return of -1 means the panel rejected the tank, and the item stays unchanged.
            int fightPower = ChallengeUIPanel.sChallengeUI.SelectingTank( mTankId );
            if ( fightPower != -1 )
            {
                mBack.gameObject.SetActive( true );
                mBack.spriteName = "STHaveSel";
                if ( UpdateFightPower != null )
                {
                    UpdateFightPower( mTankId, "+" );
                }
            }
        }
    }
}
