using System.Collections.Generic;
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class MutationUI : MonoBehaviour
    {
        /// <summary>
        /// Single static instance; it is set in Awake and cleared in OnDestroy.
        /// </summary>
        public static MutationUI mMutationUI;

        private struct DataItem
        {
            private int mId;
            private string mTitle;
            private string mIcon;
            private string mRmb;
        }

        private List<DataItem> mDataItemList = new List<DataItem>();

        public Transform mContext;
        public UILabel mCountTimeLabel;
        public UIPressed mLeft;
        public UIPressed mRight;

        private List<MutationItemUI> mList;
        public MutationItemUI mItemUI;
        private int mItemIndex;
        private bool mInitFirst = true;

        void Awake()
        {
            mMutationUI = this;
        }


        public void Show()
        {
            // Button handlers are wired only on the first Show; later calls only reactivate the
            // content.
            if (mInitFirst)
                InitFirst();
            else
                InitSecond();
        }

        private void InitFirst()
        {
            mInitFirst = false;
            if (mLeft)
            {
                mLeft.onPress = PressLeft;
            }
            if (mRight)
            {
                mRight.onPress = PressRight;
            }
            mContext.gameObject.SetActive(true);
        }

        public void InitDataFromServer()
        {
            if (mItemUI == null)
                return;

            // The template entry and two clones make three slots, which matches the step of 3 that
            // PressLeft and PressRight use for paging.
            mList = new List<MutationItemUI>();
            mList.Add(mItemUI);
            // The handler is replaced only when the button already has one, so a button with no
            // listener stays that way.
            if (mItemUI.mBtn.onPress != null)
            {
                mItemUI.mBtn.onPress = OnPressMutationBtn;
            }

            GameObject obj;
            // The clones are created at the origin with no parent, and they take this object's
            // layer so they render with the UI.
            obj = Instantiate(mItemUI.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
            obj.layer = gameObject.layer;
            MutationItemUI mUI = obj.GetComponent<MutationItemUI>();
            mList.Add(mUI);
            if (mUI.mBtn.onPress != null)
            {
                mUI.mBtn.onPress = OnPressMutationBtn;
            }
            obj = Instantiate(mItemUI.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
            obj.layer = gameObject.layer;
            mUI = obj.GetComponent<MutationItemUI>();
            mList.Add(mUI);
            if (mUI.mBtn.onPress != null)
            {
                mUI.mBtn.onPress = OnPressMutationBtn;
            }
            mItemIndex = 0;
            OnSelectUI(mItemIndex);
        }

        private void OnPressMutationBtn(int sStdId)
        {
            MessageObject mObj = new MessageObject();
        }

        private void PressLeft()
        {
            // Pages move in steps of three, the number of slots, so mItemIndex stays a multiple of
            // 3 from 0 up.
            if (mItemIndex <= 0)
                return;
            mItemIndex -= 3;
            OnSelectUI(mItemIndex);
        }

        private void PressRight()
        {
            // Does not advance when the next page would start past the end of the data.
            if (mItemIndex + 3 >= mDataItemList.Count)
                return;
            mItemIndex += 3;
            OnSelectUI(mItemIndex);
        }

        private void OnSelectUI(int startIndex)
        {
            int count = mList.Count;
            // The loop runs over the data count but indexes mList, so the data must not hold more
            // entries than the three slots.
            for (int i = 0, max = mDataItemList.Count; i < max; ++i)
            {
                if (count > i)
                    mList[i].gameObject.SetActive(true);
                else
                    mList[i].gameObject.SetActive(false);
            }
        }

        public void DoMutationAction()
        {

        }

        private void InitSecond()
        {
            mContext.gameObject.SetActive(true);
        }

        public void Hidden()
        {
            mContext.gameObject.SetActive(false);
        }

        void OnDestroy()
        {
            mMutationUI = null;
        }
    }
}
