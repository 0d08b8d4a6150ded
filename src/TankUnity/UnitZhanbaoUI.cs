/*
 * Fills four part-icon slots on a battle report from one report row. UpdateUnitICons reads the
 * row's fields, finds the tank's data by field 0, and clamps the slot count taken from field 25
 * between that tank's default and maximum slot values. It then draws each of slots 0–3 as a part,
 * an empty slot or a hidden slot. Drawing is done by three helpers that switch the child objects
 * of a UnitIconUI on or off. The icons come from the shared UnitsIconsUI, whose OnInit must run
 * before mList is indexed.
 */
using UnityEngine;
namespace TankUnity
{
    public class UnitZhanbaoUI : MonoBehaviour
    {
        public UnitsIconsUI mUnitIconUI;
        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it refers to the most recently awakened
        /// instance, or null once that instance is destroyed.
        /// </summary>
        public static UnitZhanbaoUI mInstance = null;

        void Awake()
        {
            mInstance = this;
        }
        public void UpdateUnitICons(PROTO_BATTLEREPORT.TReportRow mRecentGm)
        {
            // For these two room code versions, both this panel and the icon strip are hidden and
            // the row is not read at all.
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
            {
                this.gameObject.SetActive(false);
                mUnitIconUI.gameObject.SetActive(false);
                return;
            }

            // Each lookup scans the row's fields. A missing field gives null, which int.TryParse
            // turns into 0, so an absent id or level counts as 0.
            string pSlotStr = CheckFieldsValue(mRecentGm, 25);
            string pUnitIdStr_0 = CheckFieldsValue(mRecentGm, 26);
            string pUnitLvStr_0 = CheckFieldsValue(mRecentGm, 27);
            string pUnitIdStr_1 = CheckFieldsValue(mRecentGm, 28);
            string pUnitLvStr_1 = CheckFieldsValue(mRecentGm, 29);
            string pUnitIdStr_2 = CheckFieldsValue(mRecentGm, 30);
            string pUnitLvStr_2 = CheckFieldsValue(mRecentGm, 31);
            string pUnitIdStr_3 = CheckFieldsValue(mRecentGm, 32);
            string pUnitLvStr_3 = CheckFieldsValue(mRecentGm, 33);


            gameObject.SetActive(true);

            // OnInit fills mList only on the first call. Indexes 0 to 3 are used below, so the
            // list needs at least four icons or the indexing throws.
            mUnitIconUI.OnInit();
            int t1UnitCount = mUnitIconUI.mList.Count;

 
            int tmpId = 0;
            int tmpLv = 0;
            int Unit_Slot_59 = 0;
            // Unit Slot.
            int.TryParse(pUnitIdStr_0, out tmpId);
            int.TryParse(pUnitLvStr_0, out tmpLv);
            int.TryParse(pSlotStr, out Unit_Slot_59);

            // The value of field 0 is the key into DataManager.s_TankList. If the tank data is not
            // found, the slot count becomes 0 and the strip is hidden.
            string stdTankId = CheckFieldsValue(mRecentGm, 0);
            DataResearchData mTankBase = DataManager.s_TankList[stdTankId] as DataResearchData;
            if (mTankBase == null)
            {
                Unit_Slot_59 = 0;
            }
            else
            {
                // The parsed count is raised to the default and then capped at the maximum. For
                // example, a parsed 1 with default 2 and maximum 4 gives Max(1,2)=2 and then
                // Min(2,4)=2, so slots 0 and 1 are drawn and slots 2 and 3 are hidden.
                Unit_Slot_59 = System.Math.Max(Unit_Slot_59, mTankBase.m_Default_Unit_Slot_59);
                Unit_Slot_59 = System.Math.Min(Unit_Slot_59, mTankBase.m_Max_Unit_Slot_60);
            }

            // With no slots the icons are left as they were, and only their container is hidden.
            if (Unit_Slot_59 < 1)
            {
                mUnitIconUI.gameObject.SetActive(false);
                return;
            }
            mUnitIconUI.gameObject.SetActive(true);


            // Icon. 
            if (Unit_Slot_59 > 0)
            {
                UnitIconUILockOrNot(mUnitIconUI.mList[0], tmpId, tmpLv);
            }
            else
            {
                UnitIconLock(mUnitIconUI.mList[0]);
            }
            // tmpId and tmpLv are reused for each slot. A failed parse sets them to 0, which makes
            // the next slot draw as empty.
            int.TryParse(pUnitIdStr_1, out tmpId);
            int.TryParse(pUnitLvStr_1, out tmpLv);
            if (Unit_Slot_59 > 1)
            {
                UnitIconUILockOrNot(mUnitIconUI.mList[1], tmpId, tmpLv);
            }
            else
            {
                UnitIconLock(mUnitIconUI.mList[1]);
            }
            int.TryParse(pUnitIdStr_2, out tmpId);
            int.TryParse(pUnitLvStr_2, out tmpLv);
            if (Unit_Slot_59 > 2)
            {
                UnitIconUILockOrNot(mUnitIconUI.mList[2], tmpId, tmpLv);
            }
            else
            {
                UnitIconLock(mUnitIconUI.mList[2]);
            }
            int.TryParse(pUnitIdStr_3, out tmpId);
            int.TryParse(pUnitLvStr_3, out tmpLv);
            if (Unit_Slot_59 > 3)
            {
                UnitIconUILockOrNot(mUnitIconUI.mList[3], tmpId, tmpLv);
            }
            else
            {
                UnitIconLock(mUnitIconUI.mList[3]);
            }
           
        }
        /// <summary>
        /// A slot with an id above 0 that resolves to a DataPart shows the part's mLoc as its
        /// sprite, a background for its level and a coloured "LV." label. Any other id shows the
        /// empty look.
        /// </summary>
        private void UnitIconUILockOrNot(UnitIconUI mUnitIconUI, int tmpId, int tmpLv)
        {
            DataPart tmpDataPart = null;
            if (tmpId > 0)
            {
                tmpDataPart = DataManager.GetDataPartById(tmpId);
                // true-means has this part and can look it detail information.
                if (tmpDataPart != null)
                {
                    mUnitIconUI.mBgIcon.gameObject.SetActive(true);
                    mUnitIconUI.mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(tmpLv);
                    mUnitIconUI.mUnitIcon.gameObject.SetActive(true);
                    mUnitIconUI.mUnitIcon.spriteName = "" + tmpDataPart.mLoc;
                    mUnitIconUI.mLockIcon.gameObject.SetActive(false);
                    mUnitIconUI.mLevel.gameObject.SetActive(true);
                    mUnitIconUI.mLevel.text = TankEnums.PartColor(tmpLv) + "LV." + tmpLv;
                }
                else
                {
                    UnitIconEmpty(mUnitIconUI);
                }
            }
            else
            {
                // not exist part id.
                UnitIconEmpty(mUnitIconUI);
            }
        }
        /// <summary>
        /// An empty slot keeps its level-0 background visible and hides the icon, lock and level.
        /// </summary>
        private void UnitIconEmpty(UnitIconUI mUnitIconUI)
        {
            mUnitIconUI.mBgIcon.gameObject.SetActive(true);
            mUnitIconUI.mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
            mUnitIconUI.mUnitIcon.gameObject.SetActive(false);
            mUnitIconUI.mLockIcon.gameObject.SetActive(false);
            mUnitIconUI.mLevel.gameObject.SetActive(false);
        }
        /// <summary>
        /// Unlike UnitIconEmpty, this also hides the background, so a slot beyond the clamped count
        /// shows nothing.
        /// </summary>
        private void UnitIconLock(UnitIconUI mUnitIconUI)
        {
            mUnitIconUI.mBgIcon.gameObject.SetActive(false);
            mUnitIconUI.mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
            mUnitIconUI.mUnitIcon.gameObject.SetActive(false);
            mUnitIconUI.mLockIcon.gameObject.SetActive(false);
            mUnitIconUI.mLevel.gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns the Value of the first field whose ID matches, or null if none matches.
        /// </summary>
        private string CheckFieldsValue(PROTO_BATTLEREPORT.TReportRow mRecentGm, int EReportFieldID)
        {
            int t1Count = mRecentGm.Fields.Count;
            for (int i = 0; i < t1Count; ++i)
            {
                if (EReportFieldID == mRecentGm.Fields[i].ID)
                {
                    return mRecentGm.Fields[i].Value;
                }
            }
            return null;
        }

        void OnDestroy()
        {
            mInstance = null;
        }
    }
}
