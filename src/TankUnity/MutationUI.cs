/*
 * Drives a paged mutation panel that shows three item slots at a time. InitDataFromServer builds
 * the three slots from one template and shows the first page. The left and right arrows, wired on
 * the first Show, step the page start by three, and OnSelectUI turns each slot on or off against
 * the size of mDataItemList. Show and Hidden only toggle mContext, and the static mMutationUI lets
 * other code reach the live instance between Awake and OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using TankUnity;

namespace TankUnity
{
    public class MutationUI : MonoBehaviour
    {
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

        /// <summary>
        /// Created by InitDataFromServer. The arrow handlers call OnSelectUI, which reads this
        /// list, so InitDataFromServer must run before an arrow is pressed.
        /// </summary>
        private List<MutationItemUI> mList;
        public MutationItemUI mItemUI;
        /// <summary>
        /// Index of the first data entry on the current page; it starts at 0 and only moves in
        /// steps of three.
        /// </summary>
        private int mItemIndex;
        /// <summary>
        /// True until the first Show, which is the only call that wires the arrow handlers.
        /// </summary>
        private bool mInitFirst = true;

        void Awake()
        {
            mMutationUI = this;
        }


        public void Show()
        {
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

            // Slot 0 is the template itself and two clones follow, giving three slots to match the
            // page step of 3 used by the arrows.
            mList = new List<MutationItemUI>();
            mList.Add(mItemUI);
            // The handler is set only when the button has none yet, so an existing listener
            // stays that way.
            if (mItemUI.mBtn.onPress == null)
            {
                mItemUI.mBtn.onPress = OnPressMutationBtn;
            }

            GameObject obj;
            // The clones are placed under the template's parent at its origin with the template's
            // scale (Unity 4 keeps the world placement on reparenting), and take this object's layer.
            obj = Instantiate(mItemUI.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
            obj.transform.parent = mItemUI.transform.parent;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = mItemUI.transform.localScale;
            obj.layer = gameObject.layer;
            MutationItemUI mUI = obj.GetComponent<MutationItemUI>();
            mList.Add(mUI);
            if (mUI.mBtn.onPress == null)
            {
                mUI.mBtn.onPress = OnPressMutationBtn;
            }
            obj = Instantiate(mItemUI.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
            obj.transform.parent = mItemUI.transform.parent;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = mItemUI.transform.localScale;
            obj.layer = gameObject.layer;
            mUI = obj.GetComponent<MutationItemUI>();
            mList.Add(mUI);
            if (mUI.mBtn.onPress == null)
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
            // On the first page nothing happens; from any other page the start moves back by one
            // page of three.
            if (mItemIndex <= 0)
                return;
            mItemIndex -= 3;
            OnSelectUI(mItemIndex);
        }

        private void PressRight()
        {
            // Moves on only when the next page would start inside the data. With 7 entries, 0 goes
            // to 3, 3 goes to 6, and at 6 the check 9 >= 7 stops it.
            if (mItemIndex + 3 >= mDataItemList.Count)
                return;
            mItemIndex += 3;
            OnSelectUI(mItemIndex);
        }

        private void OnSelectUI(int startIndex)
        {
            // With 7 entries and startIndex 6, slot 0 shows because 7 > 6, and slots 1 and 2 hide;
            // with no entries, every slot hides.
            int count = mDataItemList.Count;
            // The loop runs over the slots; a slot is shown when the data has an entry at
            // startIndex plus its position.
            for (int i = 0, max = mList.Count; i < max; ++i)
            {
                if (count > startIndex + i)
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
            // Later Shows only make the panel visible again; the handlers stay as they were wired
            // the first time.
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
