/*
 * Hands out one GameObjectPool per PoolIndex from a shared manager, building each pool only when
 * first asked for, and destroys pools on request. The release paths empty a slot before destroying
 * its pool, so the next GetPool for that index builds a fresh, empty pool.
 */
namespace TankUnity
{
    /// <summary>
    /// 界面条目的对象池，每个 PoolIndex 一个 GameObjectPool，用到时才建。
    /// </summary>
    public class PoolManager
    {
        private static PoolManager sPoolManager = null;
        /// <summary>
        /// One slot per index below PoolCount. GetPool with an index outside that range throws,
        /// while ReleaseSinglePool ignores such an index.
        /// </summary>
        private GameObjectPool[] mPools = new GameObjectPool[(int)PoolIndex.PoolCount];

        public static PoolManager Instance()
        {
            if (sPoolManager == null)
            {
                sPoolManager = new PoolManager();
            }
            return sPoolManager;
        }

        public GameObjectPool GetPool(PoolIndex Index)
        {
            GameObjectPool Pool = mPools[(int)Index];
            if (Pool == null)
            {
                Pool = new GameObjectPool();
                Pool.m_Index = (int)Index;
                mPools[(int)Index] = Pool;
            }
            return Pool;
        }

        /// <summary>
        /// 销毁一个池中的全部对象（界面关闭时），下次 GetPool 时重新建池。
        /// </summary>
        public static void ReleaseSinglePool(int Index)
        {
            // Does nothing before the manager exists or for an index outside the array.
            if (sPoolManager == null || Index < 0 || Index >= sPoolManager.mPools.Length)
            {
                return;
            }
            GameObjectPool Pool = sPoolManager.mPools[Index];
            if (Pool != null)
            {
                sPoolManager.mPools[Index] = null;
                Pool.DestoryAll();
            }
        }

        public static void ReleaseSinglePool(PoolIndex Index)
        {
            ReleaseSinglePool((int)Index);
        }

        /// <summary>
        /// 销毁所有池中的对象；bDestroy 为 true 时（退出游戏）连管理器本身也去掉。
        /// </summary>
        public static void Release(bool bDestroy)
        {
            if (sPoolManager == null)
            {
                return;
            }
            for (int i = 0; i < sPoolManager.mPools.Length; i++)
            {
                ReleaseSinglePool(i);
            }
            // With false, the manager survives with all slots empty; with true, the next Instance
            // call builds a new manager.
            if (bDestroy)
            {
                sPoolManager = null;
            }
        }
    }
}
