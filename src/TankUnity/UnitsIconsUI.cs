/*
 * Holds a strip of UnitIconUI views and draws a tank's equipped parts onto them. OnInit collects
 * the views once, from the children of this object's parent, and the other methods index that list
 * by slot. UpdateIConData puts equipped parts into the first slots. Remaining slots inside the
 * tank's slot count get a "+" placeholder, and slots past it get a lock sprite. OnClick forwards a
 * press to the onPressed delegate if one is set.
 */
using System.Collections.Generic;
using UnityEngine;


namespace TankUnity
{
    public class UnitsIconsUI : MonoBehaviour
    {
        public List<UnitIconUI> mList = new List<UnitIconUI>(5);
        public delegate void OnPressed();
        public OnPressed onPressed;

        /// <summary>
        /// Returns at once if the list is already filled, so repeat calls keep the first set of
        /// views. OnDestroy empties the list.
        /// </summary>
        public void OnInit()
        {
            if (mList.Count > 0)
            {
                return;
            }
            GameObject parentObject = this.transform.parent.gameObject;
            // Called on the parent, so sibling objects are included as well as this object's own
            // children, in hierarchy order.
            UnitIconUI [] mUnitIconUI = parentObject.GetComponentsInChildren<UnitIconUI>();
            if (mUnitIconUI == null)
            {
                return;
            }
            for (int i=0;i< mUnitIconUI.Length;i++)
            {
                AddList(mUnitIconUI[i], i);
            }

        }

        public void OnClick()
        {  
            if (onPressed != null)
            {
                onPressed();
            }
        }
        private void AddList(UnitIconUI sUnitUI, int slot)
        {
            if (sUnitUI != null)
            {
                mList.Add(sUnitUI);
            }
        }
        void OnDestroy()
        {
            mList.Clear();
        }
        /// <summary>
        /// A null tankInfo leaves the slot count at 0, so every view in the list shows the lock.
        /// </summary>
        public void UpdateIConData(PROTO_TANK.TCltTankInfo tankInfo)
        {
            int i;
            int t1Count = mList.Count;
            int t2Count = 0;
            int Unit_Slot_59 = 0;
            if (tankInfo != null)
            {
                Unit_Slot_59 = (int)tankInfo.PartsSlot;
                List<PROTO_TANK.TCltPartsInfo>  hasPartList = tankInfo.Parts;
                int t3Count = hasPartList.Count;

#region
                // If the tank's data is not found, the method returns before touching any view, so
                // the icons keep their previous state.
                DataResearchData mTankBase = DataManager.s_TankList["" + tankInfo.StdID] as DataResearchData;
                if (mTankBase == null)
                {
                    return;
                }

                // Only the default slot count is applied here, with no cap at a maximum.
                Unit_Slot_59 = Mathf.Max(Unit_Slot_59, mTankBase.m_Default_Unit_Slot_59);
#endregion                
                
                for (i = 0; i < t3Count; i++)
                {
                    PROTO_TANK.TCltPartsInfo mCltPartsInfo = hasPartList[i];
                    // Parts that are not PutOn are skipped and do not take up a slot.
                    if (!mCltPartsInfo.PutOn)
                    {
                        continue;
                    }
                    // Parts fill slots in list order. They stop being drawn once they reach the
                    // slot count or the number of views.
                    if (t2Count < Unit_Slot_59 && t2Count < t1Count)
                    {
                        UnitIconUI tmpIconView = mList[t2Count];
                        tmpIconView.mLockIcon.gameObject.SetActive(false);
                        tmpIconView.mUnitIcon.gameObject.SetActive(true);
                        tmpIconView.mBgIcon.spriteName = TankEnums.PartUnitColorBgNew((int)mCltPartsInfo.Level);
                        tmpIconView.mLevel.text = "Lv." + mCltPartsInfo.Level;
                        // If no DataPart is found, the view keeps whatever icon sprite it had
                        // before, though its level and background are still updated.
                        DataPart mDataPart = DataManager.GetDataPartById((int)mCltPartsInfo.ID);
                        if (mDataPart != null)
                        {
                            // system icon
                            if (!string.IsNullOrEmpty(mDataPart.mIcon))
                            {
                                tmpIconView.mUnitIcon.spriteName = "1_" + mDataPart.mIcon;
                            }
                            // module icon
                            else
                            {
                                tmpIconView.mUnitIcon.spriteName = "1_" + mDataPart.mLoc;
                            }

                        }

                        t2Count++;
                    }
                }
            }
            // Continues from the first slot that has no part. For example, with 4 views, a slot
            // count of 3 and one equipped part, view 0 shows the part, views 1 and 2 show "+", and
            // view 3 is locked.
            for (; t2Count < t1Count; t2Count++)
            {
                UnitIconUI tmpIconView = mList[t2Count];
                if (t2Count < Unit_Slot_59)
                {
                    tmpIconView.mLockIcon.gameObject.SetActive(false);
                    tmpIconView.mUnitIcon.gameObject.SetActive(true);
                    tmpIconView.mUnitIcon.spriteName = "2_+";
                    tmpIconView.mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
                    tmpIconView.mLevel.text = string.Empty;
                }
                else
                {
                    tmpIconView.mLockIcon.gameObject.SetActive(true);
                    tmpIconView.mUnitIcon.gameObject.SetActive(false);
                    tmpIconView.mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
                    tmpIconView.mLockIcon.spriteName = "s_lock";
                    tmpIconView.mLevel.text = string.Empty;
                }
            }
        }

    }
}
