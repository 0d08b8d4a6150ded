/*
 * Shows one cell of a part grid, either an owned part through UpdateIConUI or an empty slot
 * through KeepEmpty, and reports clicks by passing itself to onPress. Both update methods set
 * State, ID, the icon, the background and the mark, so the one that ran last decides what the cell
 * shows. UpdateIConUI keeps the part in mPart and its id in ID, while KeepEmpty clears them to
 * null and -1. The owner sets Type, which changes how the selection and mark sprites behave.
 */
namespace TankUnity
{
    using PROTO_TANK;
using System;
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitGridUI : MonoBehaviour
    {
        public OnPress onPress;

        public UISprite mIcon;
        public UILabel mLevel;
        public UISprite mSelect;
        public UISprite mBg;
        public UISprite mMark;
        [HideInInspector]
        public TCltPartsInfo mPart;
        public DataPart mDataPart;

        void Start()
        {
        }

        /// <summary>
        /// Passes the whole cell, so the handler can read ID, State and mPart from it.
        /// </summary>
        private void OnClick()
        {
            if (onPress != null)
            {
                onPress(this);
            }
        }

        /// <summary>
        /// The icon uses the data record's own icon name when there is one and otherwise the SSlot
        /// number as the sprite name, so SSlot must be set when mDataPart has no icon.
        /// </summary>
        public void UpdateIConUI(TCltPartsInfo sData)
        {
            if (mIcon)
            {
                mIcon.gameObject.SetActive(sData.Open);
                if (mDataPart != null && !string.IsNullOrEmpty(mDataPart.mIcon))
                {
                    mIcon.spriteName = string.Empty + mDataPart.mIcon;
                }
                else
                {
                    mIcon.spriteName = string.Empty + SSlot;
                }
            }
            if (mLevel)
            {
                mLevel.gameObject.SetActive(true);
                mLevel.text = TankEnums.PartColor((int) sData.Level) + "LV." + sData.Level;
            }
            if (mSelect)
            {
                // The selection sprite shows the worn state for every grid type except Part, where
                // it stays hidden.
                if (Type != GridType.Part)
                {
                    mSelect.gameObject.SetActive(sData.PutOn);
                }
                else
                {
                    mSelect.gameObject.SetActive(false);
                }
            }
            // Level drives the background color below and is kept for later reads.
            Level = sData.Level;
            if (sData.PutOn)
            {
                State = GridState.PutOn;
            }
            else
            {
                State = GridState.No_PutOn;
            }
            if (mBg)
            {
                mBg.spriteName = TankEnums.PartBgColorName((int)Level);
            }
            mPart = sData;
            ID = (int)sData.ID;
            if (mMark)
            {
                mMark.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The empty state always shows the icon, clears the level text and selection, and resets
        /// the background to level 0.
        /// </summary>
        public void KeepEmpty(int i, string spName, GridState state)
        {
            Slot = i;
            if (mIcon)
            {
                if (mDataPart != null && !string.IsNullOrEmpty(mDataPart.mIcon))
                {
                    mIcon.spriteName = mDataPart.mIcon;
                }
                else
                {
                    mIcon.spriteName = string.Empty + SSlot;
                }
            }
            State = state;
            if (mLevel)
            {
                mLevel.text = string.Empty;
            }
            if (mIcon)
            {
                mIcon.gameObject.SetActive(true);
            }
            if (mSelect)
            {
                mSelect.gameObject.SetActive(false);
            }
            mPart = null;
            ID = -1;
            if (mBg)
            {
                mBg.spriteName = TankEnums.PartBgColorName(0);
            }
            // Part grids replace the icon with spName and hide the mark; other grid types keep the
            // default icon and show the mark.
            if (Type == GridType.Part)
            {
                mIcon.spriteName = spName;
                if (mMark)
                {
                    mMark.gameObject.SetActive(false);
                }
                return;
            }
            if (mMark)
            {
                mMark.gameObject.SetActive(true);
            }
        }

        public int Slot { get; set; }

        public GridType Type { get; set; }

        public int ID { get; set; }

        public GridState State { get; set; }

        public uint Level { get; set; }

        public int SSlot { get; set; }

        public delegate void OnPress(UnitGridUI mUnitUI);
    }
}
