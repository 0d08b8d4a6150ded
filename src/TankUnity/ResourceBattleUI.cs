/*
 * Keeps a static handle to the resource battle panel and the last base and drop data received for
 * it. Clear nulls both data fields and hides the panel, so nothing from a previous session shows
 * until new data arrives.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 资源争夺战界面（车库中的一个面板）。退出登录时 Clear 收起面板并丢掉上一个账号的数据。
    /// </summary>
    public class ResourceBattleUI : MonoBehaviour
    {
        /// <summary>
        /// Cleared in OnDestroy only while it still refers to this instance.
        /// </summary>
        public static ResourceBattleUI m_ResourceBattleUI = null;

        public GameObject m_ResourceBattlePanel;
        //服务器同步来的基础数据与掉落数据
        public PROTO_RESOURCE_PLUNDER.TSM_SYNC_BASE_DATA m_BaseData = null;
        public PROTO_RESOURCE_PLUNDER.TSM_SYNC_DROP_DATA m_DropData = null;

        void Awake()
        {
            m_ResourceBattleUI = this;
        }

        void OnDestroy()
        {
            if (m_ResourceBattleUI == this)
            {
                m_ResourceBattleUI = null;
            }
        }

        public void Clear()
        {
            m_BaseData = null;
            m_DropData = null;
            if (m_ResourceBattlePanel)
            {
                m_ResourceBattlePanel.SetActive(false);
            }
        }
    }
}
