/*
 * Keeps a grid of pooled item views in step with arrays of ItemData. Refresh gives every current
 * view back to the pool and rebuilds from the array, while Add merges an array into what is
 * already shown. For each entry, Add looks it up through Find and then does one of four things:
 * updates the matching view in place, removes it, turns a use slot into an empty slot, or pops a
 * new view from the pool that Pool picks. All views of one list type share that pool, and the grid
 * is asked to lay itself out again after every Add.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 道具列表: the items of one list (m_Type) as PackageItems in a grid, taken from the list's
    /// pool (PoolIndex by type) and given back when the list is rebuilt or an item leaves it.
    /// </summary>
    public class PackageContainer : MonoBehaviour
    {
        public const string ITEM_PATH = "ui/Package/PackageItem";
        public ItemType m_Type;
        /// <summary>
        /// Views currently shown, in the order they were added; Find walks this list and Refresh
        /// empties it.
        /// </summary>
        private List<PackageItem> mItems = new List<PackageItem>();

        /// <summary>
        /// Every container with the same m_Type draws from and returns to the same shared pool;
        /// types without a case of their own fall to the package pool.
        /// </summary>
        private GameObjectPool Pool()
        {
            switch (m_Type)
            {
                case ItemType.Shop:
                    return PoolManager.Instance().GetPool(PoolIndex.ShopItemPool);
                case ItemType.Depot:
                    return PoolManager.Instance().GetPool(PoolIndex.DepotItemPool);
                case ItemType.Use:
                    return PoolManager.Instance().GetPool((PoolIndex)PackItemType.UseItem);
                default:
                    return PoolManager.Instance().GetPool(PoolIndex.PackageItemPool);
            }
        }

        /// <summary>
        /// The list becomes exactly these items.
        /// </summary>
        public void Refresh(ItemData[] Items)
        {
            GameObjectPool lPool = Pool();
            for (int i = 0; i < mItems.Count; i++)
            {
                // A destroyed view compares equal to null in Unity, so it is skipped rather than
                // put back.
                if (mItems[i] != null)
                {
                    lPool.Put(mItems[i].gameObject);
                }
            }
            mItems.Clear();
            Add(Items);
        }

        /// <summary>
        /// 放入这些物品。已经列出的同一件（同物品号；战斗格子按格子位置）换成新的数据；
        /// 数量为 0 的同号物品是去掉它（DepotMessage 的 Remove）：战斗格子空出来，背包与仓库去掉这一格。
        /// 其余的加在后面。
        /// </summary>
        public void Add(ItemData[] Items)
        {
            if (Items == null)
            {
                return;
            }
            GameObjectPool lPool = Pool();
            for (int i = 0; i < Items.Length; i++)
            {
                //商店的物品没有数量
                bool bRemove = m_Type != ItemType.Shop && Items[i].nCount == 0 && !string.IsNullOrEmpty(Items[i].itemID);
                // Example: a depot entry with itemID "A" and nCount 0 is a removal and is found by
                // id; a shop entry with nCount 0 is never a removal and only updates or adds. An
                // entry with an empty itemID is never a removal.
                PackageItem lOld = Find(Items[i], bRemove);
                if (lOld != null)
                {
                    if (bRemove && m_Type != ItemType.Use)
                    {
                        mItems.Remove(lOld);
                        lPool.Put(lOld.gameObject);
                        continue;
                    }
                    if (bRemove)
                    {
                        // This edits the caller's ItemData object in place, turning it into an
                        // empty slot that keeps the old position, so the use slot stays in the
                        // grid instead of leaving it.
                        Items[i].itemID = string.Empty;
                        Items[i].icon = "None";
                        Items[i].position = lOld.GetData().position;
                    }
                    lOld.Init(Items[i], m_Type);
                    continue;
                }
                // A removal for an item that is not shown is ignored.
                if (bRemove)
                {
                    continue;
                }
                GameObject lObj = lPool.Pop(ITEM_PATH);
                // Setting transform.parent keeps the world scale, so the local scale is reset to
                // match the grid.
                lObj.transform.parent = transform;
                lObj.transform.localScale = Vector3.one;
                // Four-digit names keep alphabetical order the same as numeric order: the view
                // added while 12 are listed is named "1012".
                lObj.name = (1000 + mItems.Count).ToString();
                // A pooled object may come without the component, so one is added.
                PackageItem lItem = lObj.GetComponent<PackageItem>();
                if (lItem == null)
                {
                    lItem = lObj.AddComponent<PackageItem>();
                }
                lItem.Init(Items[i], m_Type);
                mItems.Add(lItem);
            }
            UIGrid lGrid = GetComponent<UIGrid>();
            if (lGrid != null)
            {
                lGrid.repositionNow = true;
            }
        }

        private PackageItem Find(ItemData Data, bool bRemove)
        {
            for (int i = 0; i < mItems.Count; i++)
            {
                // A view with no data yet, before its first Init, never matches.
                ItemData lOld = mItems[i] != null ? mItems[i].GetData() : null;
                if (lOld == null)
                {
                    continue;
                }
                // In a use list, entries that are not removals match by slot position, so new data
                // for position 3 replaces whatever sits there even when the item id differs.
                // Removals in any list match by item id.
                if (m_Type == ItemType.Use && !bRemove)
                {
                    if (lOld.position == Data.position)
                    {
                        return mItems[i];
                    }
                }
                else if (!string.IsNullOrEmpty(Data.itemID) && lOld.itemID == Data.itemID)
                {
                    return mItems[i];
                }
            }
            return null;
        }
    }
}
