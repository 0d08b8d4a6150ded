/*
 * Drives the crew screen: a column of four MemberSelectGrid slots on the left and a detail panel
 * on the right for the highlighted slot. Show wires the slot and button callbacks once, activates
 * mCenter, then refills the slots from MembersDataPool and refreshes the right panel, which reads
 * the data the refill just stored. Clicking a filled slot moves the highlight there, and clicking
 * an empty one opens MemberChooseUI for that slot. The static mMainUI is set in Awake and cleared
 * in OnDestroy, so other scripts can reach the live instance.
 */
using PROTO_MEMBER;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class MembersMainUI : MonoBehaviour
    {
        public GameObject mCenter;
        /// <summary>
        /// Fixed slots: index 0 holds the commander and 1..3 hold the other types (see
        /// UpdateLeftGridData). Entries may be null, and the loops skip them.
        /// </summary>
        public MemberSelectGrid[] sLeftGrids = new MemberSelectGrid[4];
        public MemberSelectRightUI mRightUI;
        public static MembersMainUI mMainUI;
        public UIPressed mCloseBtn;
        public UIPressed mAddMemberBtn;
        public DetailItem mDetailItem;
        /// <summary>
        /// -1 means no slot is highlighted. Within this class only OnClickLeftGrid changes it, and
        /// it keeps pointing at a slot after that slot is emptied; UpdateRightUI then hides the
        /// panel.
        /// </summary>
        public int mSelectIndex = -1;
        private bool sIsFirst = true;

        private void Awake()
        {
            mMainUI = this;
        }

        private void InitFirst()
        {
            for (int i = 0; i < 4; i++)
            {
                if (sLeftGrids[i] != null)
                {
                    // The index lets each grid tell the shared callbacks which slot was pressed.
                    sLeftGrids[i].mIndex = i;
                    sLeftGrids[i].onPress = OnClickLeftGrid;
                    sLeftGrids[i].onPressGrid = OnClickOpenChooseUI;
                    sLeftGrids[i].mGrid.mType.spriteName = MembersEnum.GetTypeSpriteNameByType(i);
                }
            }

            if (mCloseBtn != null)
            {
                mCloseBtn.onPress = CloseBtn;
            }

            if (mAddMemberBtn != null)
            {
                mAddMemberBtn.onPress = OnPressAdd;
            }

            sIsFirst = false;
        }

        public void OnPressAdd()
        {
            if (MemberZhaoMuMainUI.mMainUI != null)
            {
                MemberZhaoMuMainUI.mMainUI.Show();
            }
        }

        private void OnClickOpenChooseUI(int sIndex)
        {
            if (MemberChooseUI.mChooseUI != null)
            {
                MemberChooseUI.mChooseUI.Show(sIndex);
            }
        }

        private void OnClickLeftGrid(int sIndex)
        {
            // An empty slot opens the chooser and leaves the current highlight untouched.
            if (sLeftGrids[sIndex].mDataInfo == null)
            {
                if (MemberChooseUI.mChooseUI != null)
                {
                    MemberChooseUI.mChooseUI.Show(sIndex);
                }
                return;
            }

            // Restore the previous slot first so that one slot at a time shows as pressed.
            if (mSelectIndex >= 0)
            {
                sLeftGrids[mSelectIndex].RestoreMe();
            }

            mSelectIndex = sIndex;
            sLeftGrids[mSelectIndex].PressMe();

            UpdateRightUI();
        }

        public void Show()
        {
            if (sIsFirst)
            {
                InitFirst();
            }

            if (mCenter != null)
            {
                mCenter.SetActive(true);
            }

            // Left before right: UpdateRightUI reads mDataInfo, which UpdateLeftUI clears and
            // refills.
            UpdateLeftUI();
            UpdateRightUI();
        }

        public void UpdateMainUI()
        {
            // Refreshes only while the screen is open; calling Show otherwise would reopen a
            // hidden screen.
            if (mCenter.gameObject.activeSelf == false)
                return;

            Show();
        }

        public void Hide()
        {
            if (mCenter != null)
            {
                mCenter.SetActive(false);
            }
        }

        public void CloseBtn()
        {
            Hide();
            if (MainUI.s_MainUI != null)
            {
                MainUI.s_MainUI.Show();
            }
        }

        public void UpdateRightUI()
        {
            if (mSelectIndex >= 0 && mSelectIndex < 4 && mRightUI != null
                && sLeftGrids[mSelectIndex].mDataInfo != null)
            {
                mRightUI.Show(mSelectIndex, sLeftGrids[mSelectIndex].mDataInfo,
                    sLeftGrids[mSelectIndex].mData);
            }
            else
            {
                if (mRightUI != null)
                {
                    mRightUI.Hide();
                }
            }
        }

        public void UpdateLeftUI()
        {
            // Works in three passes: clear every slot, fill slots from pool entries whose Select
            // flag is set and whose StdID resolves to MemberData, then show each slot as a member
            // or as empty. If the pool list is null, the slots keep their old data and display.
            MembersDataPool tPool = MembersDataPool.Pool();
            List<TCltMemberInfo> tItems = tPool.sMemberItems;
            if (tItems == null)
                return;

            int i = 0;
            int length = 0;

            for (i = 0; i < sLeftGrids.Length; i++)
            {
                if (sLeftGrids[i] == null)
                    continue;
                sLeftGrids[i].mData = null;
                sLeftGrids[i].mDataInfo = null;
            }

            length = tItems.Count;
            for (i = 0; i < length; i++)
            {
                if (tItems[i].Select == false)
                    continue;
                // The pool is keyed by StdID as a string, so the number is concatenated onto an
                // empty string.
                MemberData tData = tPool.GetData(string.Empty + tItems[i].StdID);
                if (tData == null)
                    continue;
                // If two selected members map to the same slot, the later one in the list wins.
                UpdateLeftGridData(tData, tItems[i]);
            }

            for (i = 0; i < sLeftGrids.Length; i++)
            {
                if (sLeftGrids[i] == null)
                    continue;

                if (sLeftGrids[i].mData != null)
                {
                    sLeftGrids[i].ShowMember();
                }
                else
                {
                    sLeftGrids[i].ShowEmpty();
                }
            }
        }

        public void UpdateSelectMembers()
        {
            // Unlike UpdateMainUI this never calls Show, so it skips the one-time wiring and does
            // nothing while the screen is hidden or mCenter is unassigned.
            if (mCenter)
            {
                if (!mCenter.gameObject.activeSelf)
                    return;

                UpdateLeftUI();
                UpdateRightUI();
            }
        }

        private void UpdateLeftGridData(MemberData sData, TCltMemberInfo sDataInfo)
        {
            // Commanders go to slot 0. Other types go to m_Type + 1, e.g. type 0 to slot 1 and
            // type 2 to slot 3, and a result outside 1..3 is dropped.
            if (sData.m_Type == (int)MemberType.MEMBER_TYPE_COMMANDER)
            {
                if (sLeftGrids[0] != null)
                {
                    sLeftGrids[0].mData = sData;
                    sLeftGrids[0].mDataInfo = sDataInfo;
                }
                return;
            }

            int tIndex = sData.m_Type + 1;
            if (tIndex > 0 && tIndex < 4
                && sLeftGrids[tIndex] != null)
            {
                sLeftGrids[tIndex].mData = sData;
                sLeftGrids[tIndex].mDataInfo = sDataInfo;
            }
        }

        void OnDestroy()
        {
            mMainUI = null;
        }
    }
}
