using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 搜索战队界面。rank 是要申请加入的战队的排名（加入按钮所在行上显示的排名）；
    /// 搜索结果的行放在 mItems 中，ClearAll 清掉结果与选择。
    /// </summary>
    public class SearchUI : MonoBehaviour
    {
        public static SearchUI m_Search = null;

        public int rank = 0;
        public List<GameObject> mItems = new List<GameObject>();

        void Awake()
        {
            m_Search = this;
        }

        void OnDestroy()
        {
            if (m_Search == this)
            {
                m_Search = null;
            }
        }

        public void ClearAll()
        {
            rank = 0;
            for (int i = 0; i < mItems.Count; i++)
            {
                if (mItems[i])
                {
                    Destroy(mItems[i]);
                }
            }
            mItems.Clear();
        }
    }
}
