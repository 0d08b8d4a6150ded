/*
 * Popup for choosing which member fills one lineup slot type. Show(sType) wraps every pooled
 * member of that type in a recycled ItemUI and sorts the unselected ones by quality and new flag,
 * putting the selected one first. It then grows a pool of MemberItemUI cards by cloning mItem_1,
 * lays them out in a row and hides any leftover cards. Pressing a card sends TCM_MEMBER_SELECT
 * with Select true; the unuse button sends Select false for the member in
 * MembersMainUI.sLeftGrids[mType]. Both then call Hide, which refreshes MembersMainUI. With no
 * candidates, a recruit shortcut is shown instead.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace TankUnity
{
    public class MemberChooseUI : MonoBehaviour
    {
        public Transform mCenter;
        public MemberItemUI mItem_1;
        public MemberItemUI mItem_2;
        public UIPressed mItem_3;
        public UIPressed mCloseBtn;
        public UIPressed mUnUseBtn;
        /// <summary>
        /// Slot type of the last Show; OnUnUseBtn and OnChooseItemBtn use it to index
        /// MembersMainUI.sLeftGrids.
        /// </summary>
        private int mType;
        private List<MemberItemUI> mMemberItemUIs = new List<MemberItemUI>();
        public static MemberChooseUI mChooseUI;
        public UIPanel sDragPanel;
        public UISprite mChooseMark;
        /// <summary>
        /// Free list of ItemUI entries; sItemUIUse holds the current ones, and ClearItemTemp moves
        /// them all back here at the start of each Show.
        /// </summary>
        private List<ItemUI> sItemUITemps = new List<ItemUI>();
        private List<ItemUI> sItemUIUse = new List<ItemUI>();
        void Awake()
        {
            mChooseUI = this;
        }
        void Start()
        {
            // Buttons are wired in Start, so a press before Start does nothing.
            if (mCloseBtn)
            {
                mCloseBtn.onPress = Hide;
            }
            if (mUnUseBtn)
            {
                mUnUseBtn.onPress = OnUnUseBtn;
            }
            if (mItem_3)
            {
                mItem_3.onPress = OpenZhaoMuMainUI; 
            }
        }
        void OpenZhaoMuMainUI()
        {
            if (MemberZhaoMuMainUI.mMainUI)
            {
                MemberZhaoMuMainUI.mMainUI.Show();
                Hide();
            }
        }
        void OnUnUseBtn()
        {
            // Acts only if MembersMainUI exists and the slot holds a member; otherwise the press
            // is ignored and the popup stays open.
            if (MembersMainUI.mMainUI && MembersMainUI.mMainUI.sLeftGrids[mType].mDataInfo != null)
            {
                PROTO_MEMBER.TCM_MEMBER_SELECT sMessage = new PROTO_MEMBER.TCM_MEMBER_SELECT();
                MessageObject sObject = new MessageObject();
                sObject.mCmd = 0;
                sObject.mType = 40;
                sObject.mObj = sMessage;
                sMessage.Id =MembersMainUI.mMainUI.sLeftGrids[mType].mDataInfo.Id;
                sMessage.Select = false;
                GameManager.SendMessage(SendType.Send_Depot, sObject);
                Hide();
            }
        }
        /// <summary>
        /// itemui
        /// </summary>
        private ItemUI GetItemUI()
        {
            // Entries are taken from the front of the free list, and recycled ones keep their old
            // values, so Show sets all four fields on both branches.
            int sCount = sItemUITemps.Count;
            if (sCount < 1)
            {
                return new ItemUI();
            }
            else
            {
                ItemUI sItem = sItemUITemps[0];
                sItemUITemps.RemoveAt(0);
                return sItem;
            }
        }

        private void ClearItemTemp()
        {
            for (int i = sItemUIUse.Count, m = 0; m < i; m++)
            {
                sItemUITemps.Add(sItemUIUse[m]);
            }
            sItemUIUse.Clear();
        }
        public void Show(int sType)
        {
            if (sDragPanel)
            {
                // Scroll position and clip range are reset to fixed values so every opening starts
                // at the left end of the list.
                sDragPanel.transform.localPosition = new Vector3(-255, -25, -20);
                sDragPanel.clipRange = new Vector4(255, 0, 825, 480);
            }
            if (mCenter)
            {
                mCenter.gameObject.SetActive(true);
            }
            mChooseMark.gameObject.SetActive(false);
            MemberData sData = null;
            MembersDataPool sDataPool = MembersDataPool.Pool();
            List<PROTO_MEMBER.TCltMemberInfo> sInfos = sDataPool.sMemberItems;
            ClearItemTemp();

            int sInfosCount = sInfos.Count;
            int m = 0;
            bool sIsNew = false;
            ItemUI sSelectItem = null;
            for (m = 0; m < sInfosCount; m++)
            {
                sData = sDataPool.GetData(sInfos[m].StdID + string.Empty);
                // Only members whose type matches the requested slot type are listed.
                if (MembersEnum.GetTypeBySIdType(sData.m_Type) != sType)
                {
                    continue;
                }
                ItemUI  sItem = GetItemUI();
                if (sInfos[m].Select)
                {
                    sItem.isSelect = true;
                    sItem.isNew = false;
                    sItem.mIndex = m;
                    sItem.mQuality = sData.m_Quality;
                    // If several selected members of this type exist, sSelectItem keeps the last
                    // one found, and that one is placed first after sorting.
                    sSelectItem = sItem;
                }
                else
                {
                    sIsNew = false;
                    if (sDataPool.mNewerTempPool.ContainsKey(sInfos[m].Id))
                    {
                        sIsNew = true;
                    }
                    sItem.isSelect = false;
                    sItem.isNew = sIsNew;
                    sItem.mIndex = m;
                    sItem.mQuality = sData.m_Quality;
                    sItemUIUse.Add(sItem);
                }
            }
            // Sorting comes before the selected entry is inserted, so the selected member stays at
            // index 0 regardless of quality.
            sItemUIUse.Sort(Compare);
            if (sSelectItem != null)
            {
                sItemUIUse.Insert(0, sSelectItem);
            }
            this.mType = sType;
            // The two prebuilt cards are registered on the first Show only; later calls reuse
            // them.
            if (mMemberItemUIs.Count < 1)
            {
                mItem_1.mPress = OnChooseItemBtn;
                mMemberItemUIs.Add(mItem_1);
                mItem_2.mPress = OnChooseItemBtn;
                mMemberItemUIs.Add(mItem_2);
            }
            sInfosCount = sItemUIUse.Count;
            // This is negative or zero when enough cards exist, and cards are never destroyed, so
            // the pool stays at the largest size ever needed. For example, 5 entries and 2 cards
            // make 3 clones.
            int sNeedInstantCount = sInfosCount - mMemberItemUIs.Count;
            for (m = 0; m < sNeedInstantCount; m++)
            {
                GameObject sTemp = (GameObject)GameObject.Instantiate(mItem_1.gameObject);
                // Clones share mItem_1's parent so their local positions use the same row.
                sTemp.transform.parent = mItem_1.transform.parent;
                sTemp.transform.localScale = Vector3.one;
                MemberItemUI sItem = sTemp.GetComponent<MemberItemUI>();
                sItem.mPress = OnChooseItemBtn;
                mMemberItemUIs.Add(sItem);
            }
            m = 0;
            for (; m < sInfosCount; m++)
            {
                ItemUI sTempItem = sItemUIUse[m];
                mMemberItemUIs[m].Show(sInfos[sTempItem.mIndex]);
                // Cards are 295 units apart, so the third card sits at x 590.
                mMemberItemUIs[m].transform.localPosition = new Vector3(295 * m, 0, 0);
                if (m == 0)
                {
                    // The choose mark appears only on the first card and only if it holds the
                    // selected member, which the insert at index 0 arranges whenever one exists.
                    if (sTempItem.isSelect)
                    {
                        mChooseMark.gameObject.SetActive(true);
                        mChooseMark.transform.parent = mMemberItemUIs[m].transform.parent;
                        mChooseMark.transform.localPosition = new Vector3(0, 60, -5);
                        mChooseMark.transform.localScale = new Vector3(141, 160, 1);
                    }
                    else
                    {
                        mChooseMark.gameObject.SetActive(false);
                    }
                }
            }

            // The recruit entry is shown at x 260 only when no member of this type exists.
            if (sItemUIUse.Count < 1)
            {
                mItem_3.transform.localPosition = new Vector3(260, 0, 0);
                mItem_3.gameObject.SetActive(true);
            }
            else
            {
                mItem_3.gameObject.SetActive(false);
            }

            sInfosCount = mMemberItemUIs.Count;
            // m continues from the count of shown entries, so only the cards after them are
            // hidden.
            for (; m < sInfosCount; m++)
            {
                mMemberItemUIs[m].Hide();
            }
        }
        /// <summary>
        /// Higher quality sorts first. At equal quality, an item flagged new comes before one that
        /// is not, and two items that are both not new compare equal.
        /// </summary>
        private int Compare(ItemUI item1, ItemUI item2)
        {
            if (item1.mQuality > item2.mQuality)
            {
                return -1;
            }
            else if (item1.mQuality < item2.mQuality)
            {
                return 1;
            }
            else
            {
                if (item2.isNew && item1.isNew)
                {
                    return 1;
                }
                else if(item2.isNew && !item1.isNew)
                {
                    return 1;
                }
                else if(!item2.isNew && item1.isNew)
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Only mCenter is hidden while this object stays active. MembersMainUI is asked to redraw
        /// so it reflects any select request just sent.
        /// </summary>
        public void Hide()
        {
            if (mCenter)
            {
                mCenter.gameObject.SetActive(false);
            }
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.UpdateMainUI();
            }
        }
        void OnChooseItemBtn(MemberItemUI sItem)
        {
            if (MembersMainUI.mMainUI && MembersMainUI.mMainUI.sLeftGrids[mType] != null)
            {
                // Hidden cards have an empty mId. Pressing one, or pressing the member already
                // selected, returns without sending and leaves the popup open.
                if (string.IsNullOrEmpty(sItem.mId))
                {
                    return;
                }
                if (sItem.mSelect)
                {
                    return;
                }
                PROTO_MEMBER.TCM_MEMBER_SELECT sMessage = new PROTO_MEMBER.TCM_MEMBER_SELECT();
                MessageObject sObject = new MessageObject();
                sObject.mCmd = 0;
                sObject.mType = 40;
                sObject.mObj = sMessage;
                sMessage.Id = sItem.mId;
                sMessage.Select = true;
                GameManager.SendMessage(SendType.Send_Depot, sObject);
                Hide();
            }
        }
    }
}
