/*
 * Drop-down panel listing the price options of one paint item. InitAllPriceItem takes a
 * PaintPriceItem per option from a pool and stacks the rows under a background sized to fit.
 * SetPostion anchors the panel to a point, and Update keeps it on that point while open. Close
 * undoes any anchor shift, destroys the rows and hides the panel. The static instance, row list
 * and open flag are how PriceItem, PaintPriceItem and PaintItem reach it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class PaintPricePanel : MonoBehaviour
    {
        public static PaintPricePanel sPaintPricePanel;
        public static List<PaintPriceItem> sPanitPriceList;
        /// <summary>
        /// True from SetPostion until Close; PriceItem uses it to decide whether a click opens or
        /// closes the list.
        /// </summary>
        public static bool sOpen = false;

        private Transform mTable;
        /// <summary>
        /// Row size in local units; the background and row positions are derived from it.
        /// </summary>
        private float mItemW = 230;
        private float mItemH = 40;
        private GameObjectPool mPool;
        private GameObject mPostion;
        private UISprite mBg;
        private GameObject mAddPos;

        private int mType = 0;

        void Awake()
        {
            sPaintPricePanel = this;
            if (sPanitPriceList == null)
            {
                sPanitPriceList = new List<PaintPriceItem>();
            }
            mTable = transform;
            mPool = PoolManager.Instance().GetPool(PoolIndex.PaintPriceItemPool);
            mBg = GetComponentInChildren<UISprite>();
            // The panel hides itself right after setup, so it starts closed.
            gameObject.SetActive(false);
        }

        void Update()
        {
            if (sOpen)
            {
                Vector3 pos = gameObject.transform.position;
                pos.x = mPostion.transform.position.x;
                pos.y = mPostion.transform.position.y;
                gameObject.transform.position = pos;
            }
        }

        /// <summary>
        /// Runs again each time the panel is shown, restoring the static instance, pool and list.
        /// </summary>
        void OnEnable()
        {
            sPaintPricePanel = this;
            mPool = PoolManager.Instance().GetPool(PoolIndex.PaintPriceItemPool);
            if (sPanitPriceList == null)
            {
                sPanitPriceList = new List<PaintPriceItem>();
            }
            mTable = transform;
        }

        public void InitAllPriceItem(int[] money, int[] rmb, string[] time)
        {
            mTable.localPosition = Vector3.zero;
            int itemCount = money.Length;
            // The background covers all rows, with its top-left at the table origin. For example,
            // 3 rows give scale 230 x 120 at (115, -60).
            mBg.gameObject.transform.localScale = new Vector3(mItemW, mItemH * itemCount, 1);
            mBg.gameObject.transform.localPosition = new Vector3(mItemW / 2, -mItemH * itemCount / 2, 0);
            for (int i = 0; i < itemCount; i++)
            {
                GameObject obj = mPool.Pop("ui/Paint_ui/PricePanelItem");
                obj.transform.parent = mTable;
                obj.transform.localScale = Vector3.one;
                PaintPriceItem item = obj.GetComponent<PaintPriceItem>();
                item.Init(money[i], rmb[i], time[i]);
                obj.name = "Item" + i;
                // Rows are recorded in the static list so Close can remove them and SetPostion can
                // size the shift.
                sPanitPriceList.Add(item);
                Vector3 pos = obj.transform.localPosition;
                pos.z = 0;
                // Row i is centred at y = -20 - 40i; for example, rows 0, 1 and 2 sit at -20, -60
                // and -100.
                pos.y = -mItemH / 2 - i * mItemH;
                pos.x = mItemW / 2;
                obj.transform.localPosition = pos;
            }
        }

        /// <summary>
        /// Must run after InitAllPriceItem, because the type 1 shift uses the current row count.
        /// </summary>
        public void SetPostion(GameObject pos, int type)
        {
            mPostion = pos;
            sOpen = true;
            mType = type;
            Vector3 v = mPostion.transform.localPosition;
            if (mType == 1)
            {
                // Type 1 moves the anchor up by the list height plus 30. For example, 3 rows raise
                // it by 150.
                v.y += sPanitPriceList.Count * mItemH + 30;
                mPostion.transform.localPosition = v;
            }
            Vector3 postion = gameObject.transform.position;
            postion.x = mPostion.transform.position.x;
            postion.y = mPostion.transform.position.y;
            gameObject.transform.position = postion;
        }

        public void Close()
        {
            // Closing an already closed panel does nothing.
            if (!sOpen)
                return;
            sOpen = false;
            // Reverses the SetPostion shift; this has to happen before the list is cleared, so the
            // same row count is used.
            if (mType == 1)
            {
                Vector3 v = mPostion.transform.localPosition;
                v.y -= sPanitPriceList.Count * mItemH + 30;
                mPostion.transform.localPosition = v;
            }
            for (int i = 0; i < sPanitPriceList.Count; i++)
            {
                // Rows are destroyed rather than pushed back to the pool.
                Destroy(sPanitPriceList[i].gameObject);
            }
            sPanitPriceList.Clear();
            gameObject.SetActive(false);
        }
    }
}
