/*
 * Keeps a fixed set of TankMember items, taken from its active children when the inherited Awake
 * runs, and updates them in place without creating or pooling any. A slot is matched either by the
 * data's m_Career or by its m_ItemID. Each method acts on the first matching slot only and then
 * stops.
 */
using UnityEngine;

namespace TankUnity
{
    public class CurMemberContainer : IMemberContainer
    {
        void Start()
        {
        }

        void Update()
        {
        }

        public void Refresh(TankMemberData pData)
        {
            if (m_Items == null || m_Items.Length == 0)
                return;

            for (int i = 0; i < m_Items.Length; ++i)
            {
                // Matching by career gives each career one slot, and the slot's old data is
                // replaced by pData.
                if (m_Items[i].GetData().m_Career == pData.m_Career)
                {
                    m_Items[i].Init(pData);
                    break;
                }
            }
        }

        public void Refresh(string ItemID)
        {
            for (int i = 0; i < m_Items.Length; ++i)
            {
                if (m_Items[i].GetData().m_ItemID == ItemID)
                {
                    m_Items[i].Refresh();
                    break;
                }
            }
        }

        public void RefreshLevel(string ItemID)
        {
            for (int i = 0; i < m_Items.Length; ++i)
            {
                if (m_Items[i].GetData().m_ItemID == ItemID)
                {
                    m_Items[i].RefreshLevel();
                    break;
                }
            }
        }

        public void Del(string ItemID)
        {
            for (int i = 0; i < m_Items.Length; ++i)
            {
                if (m_Items[i].GetData().m_ItemID == ItemID)
                {
                    // Clearing a slot runs in this order: the data is dropped, InitCurData gives
                    // the slot fresh data, and the slot is redrawn. The slot itself stays in the
                    // list.
                    m_Items[i].Init(null);
                    m_Items[i].InitCurData();
                    m_Items[i].Refresh();
                    break;
                }
            }
        }

        public void SetPress(string id, bool bPress)
        {
            for (int i = 0; i < m_Items.Length; ++i)
            {
                if (m_Items[i].GetData().m_ItemID == id)
                {
                    m_Items[i].SetPressed(bPress);
                    break;
                }
            }
        }
    }
}
