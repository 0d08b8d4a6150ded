/*
 * Shows one handbook page as a vertical stack of CenterPartUI entries cloned from the mPartUI
 * template. OnEnable binds every tab to OnSelectPage and opens page 0, and OnSelectPage looks the
 * page up in DataManager.s_TankHandBookList. The first time, OnInit clones an entry per child and
 * saves the scroll panel's clip range. Later pages reuse the pooled entries, add more if needed
 * and restore that clip range. A press on an entry's button closes the handbook panel and opens
 * the panel whose id the entry carries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class HandBookCenterUI : MonoBehaviour
    {
        public CenterPartUI mPartUI;

        private Transform mParent;

        /// <summary>
        /// Pool of created entries, kept across pages and only ever growing; entries beyond the
        /// current page's count are hidden rather than destroyed.
        /// </summary>
        private List<CenterPartUI> mPartList = new List<CenterPartUI>();

        //是否第一次创建
        private bool isFirst = true;

        /// <summary>
        /// Clip range captured after the first build and written back on each later page, together
        /// with resetting the panel's position.
        /// </summary>
        private Vector4 mPanelV4 = Vector4.zero;

        //图鉴打开时显示第一页；页签（UIPressedId，mIndex 是第几页）切换到那一页
        void OnEnable()
        {
            // The true argument includes inactive tabs, so hidden tabs get the handler too.
            UIPressedId[] Tabs = GetComponentsInChildren<UIPressedId>(true);
            for (int i = 0; i < Tabs.Length; i++)
            {
                Tabs[i].onPress = OnSelectPage;
            }
            OnSelectPage(0, true);
        }

        private void OnSelectPage(int mIndex, bool mFlag)
        {
            // A null list or an out-of-range index is ignored, leaving the current page shown.
            if (DataManager.s_TankHandBookList != null && mIndex >= 0 && mIndex < DataManager.s_TankHandBookList.Count)
            {
                OnInit(DataManager.s_TankHandBookList[mIndex]);
            }
        }

        public void OnInit(DataHandBook sData)
        {
            if (sData == null)
            {
                return;
            }
            Transform center = transform.FindChild("1_Center");
            if (center != null)
            {
                center.localPosition = new Vector3(0, 0, -2);
            }

            if (isFirst)
            {
                FirstInit(sData);
            }
            else
            {
                SecondInit(sData);
            }
        }

        /// <summary>
        /// Entries are stacked downward from y = 0. For example, heights 120 and 250 put the first
        /// entry at 0 and the second at -120, and leave mHeight at -370. mParent is set only here,
        /// and SecondInit relies on it when adding new entries.
        /// </summary>
        private void FirstInit(DataHandBook sData)
        {
            mParent = mPartUI.transform.parent;
            int mHeight = 0;

            List<MChild> mChildList = sData.mChildList;
            int mSize = mChildList.Count;
            for (int i = 0; i < mSize; i++)
            {
                GameObject tmpObj = Instantiate(mPartUI.gameObject) as GameObject;
                tmpObj.transform.parent = mParent;
                tmpObj.transform.localPosition = new Vector3(0, mHeight, 0);
                tmpObj.transform.localScale = Vector3.one;
                tmpObj.SetActive(true);
                tmpObj.name = "Center_" + i;
                CenterPartUI mCenter = tmpObj.GetComponent<CenterPartUI>();

                mCenter.mTitle.text = mChildList[i].mTitle;
                mCenter.mDesc.text = mChildList[i].mDesc;
                mCenter.mBtnId = mChildList[i].mBtnId;
                mCenter.onPressed = GoToPanelUI;
                mCenter.mIcon = mChildList[i].mIcon;

                mCenter.MakeFixSize();

                mHeight -= mCenter.mHeight;

                mPartList.Add(mCenter);
            }

            UIPanel mPanel = GetComponentInChildren<UIPanel>();
            if (mPanel)
            {
                mPanelV4 = mPanel.clipRange;
            }

            isFirst = false;
        }

        /// <summary>
        /// OnClear first hides every pooled button, and MakeFixSize shows it again only for entries
        /// with a positive mBtnId. Reused entries keep the onPressed they were given when created;
        /// only new ones get GoToPanelUI here.
        /// </summary>
        private void SecondInit(DataHandBook sData)
        {
            OnClear();
            int mTotal = mPartList.Count;
            List<MChild> mChildList = sData.mChildList;
            int mSize = mChildList.Count;

            int i = 0; int mHeight = 0;
            for (i = 0; i < mTotal; i++)
            {
                if (i < mSize)
                {
                    CenterPartUI mCenter = mPartList[i];
                    mCenter.gameObject.SetActive(true);
                    mCenter.transform.localPosition = new Vector3(0, mHeight, 0);

                    mCenter.mTitle.text = mChildList[i].mTitle;
                    mCenter.mDesc.text = mChildList[i].mDesc;
                    mCenter.mBtnId = mChildList[i].mBtnId;
                    mCenter.mIcon = mChildList[i].mIcon;
                    mCenter.MakeFixSize();

                    mHeight -= mCenter.mHeight;
                }
                else
                {
                    mPartList[i].gameObject.SetActive(false);
                }
            }
            // Continues from the pool size, so only children beyond the pooled count are created.
            for (; i < mSize; i++)
            {
                GameObject tmpObj = Instantiate(mPartUI.gameObject) as GameObject;
                tmpObj.transform.parent = mParent;
                tmpObj.transform.localScale = Vector3.one;
                tmpObj.SetActive(true);
                tmpObj.name = "Center_" + i;
                CenterPartUI mCenter = tmpObj.GetComponent<CenterPartUI>();

                mCenter.mTitle.text = mChildList[i].mTitle;
                mCenter.mDesc.text = mChildList[i].mDesc;
                mCenter.mBtnId = mChildList[i].mBtnId;
                mCenter.onPressed = GoToPanelUI;
                mCenter.mIcon = mChildList[i].mIcon;

                tmpObj.transform.localPosition = new Vector3(0, mHeight, 0);
                mCenter.MakeFixSize();
                mHeight -= mCenter.mHeight;

                mPartList.Add(mCenter);
            }

            UIPanel mPanel = transform.GetComponentInChildren<UIPanel>();
            if (mPanel)
            {
                mPanel.clipRange = mPanelV4;
                mPanel.transform.localPosition = Vector3.zero;
            }
        }

        private void OnClear()
        {
            int mTotal = mPartList.Count;
            for (int i = 0; i < mTotal; i++)
            {
                CenterPartUI mCenter = mPartList[i];

                if (mCenter.mBtn)
                {
                    mCenter.mBtn.gameObject.SetActive(false);
                }
            }
        }

        private void OnDestroy()
        {
            mPartList = null;
        }

        /// <summary>
        /// Casts the button id straight to PanelUI, so mBtnId values must match that enum.
        /// </summary>
        private void GoToPanelUI(int mUiId)
        {
            PanelUIController.GetUI().ClosePanelUI(PanelUI.HandBookUI_8, false);
            PanelUIController.GetUI().GoToPanelUI((PanelUI)mUiId, true);
        }
    }
}
