using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 道具列表: the items of one list (m_Type) as PackageItems in a grid, taken from the list's
    /// pool (PoolIndex by type) and given back when the list is rebuilt.
    /// </summary>
    public class PackageContainer : MonoBehaviour
    {
        public const string ITEM_PATH = "ui/Package/PackageItem";
        public ItemType m_Type;
        private List<PackageItem> mItems = new List<PackageItem>();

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
                if (mItems[i] != null)
                {
                    lPool.Put(mItems[i].gameObject);
                }
            }
            mItems.Clear();
            Add(Items);
        }

        public void Add(ItemData[] Items)
        {
            if (Items == null)
            {
                return;
            }
            GameObjectPool lPool = Pool();
            for (int i = 0; i < Items.Length; i++)
            {
                GameObject lObj = lPool.Pop(ITEM_PATH);
                lObj.transform.parent = transform;
                lObj.transform.localScale = Vector3.one;
                lObj.name = (1000 + mItems.Count).ToString();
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
    }
}
