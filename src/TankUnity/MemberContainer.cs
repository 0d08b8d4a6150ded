/*
 * Shows a scrollable list of member items built from pooled prefabs. Init returns every current
 * item to the pool and pops one per data entry, while Add appends a single item without
 * rescanning. Most update methods find an item by m_ItemID, change its TankMemberData in place and
 * redraw only that item. For that reason m_Items must be rescanned by Init, Refresh2 or
 * RefreshPanel after items are added or removed. Layout is redone through the table's
 * repositionNow flag, and when JSHub.sEnableJs is set the table is also handed to the
 * MembersUIPanel on this object's grandparent.
 */
using JoyStick;
using JoyStick.Function;
using UnityEngine;

namespace TankUnity
{
    public class MemberContainer : IMemberContainer
    {
        UITable m_table;

        /// <summary>
        /// Item pool that Init, Add and Del take items from and put them back into.
        /// </summary>
        GameObjectPool m_pool;

        UIPanel m_UPanel;

        /// <summary>
        /// Start position and clip range captured in Awake, which RefreshPanel restores.
        /// </summary>
        Vector3 m_BackPos;
        Vector4 m_clipR;
        void Awake()
        {
            m_Items = GetComponentsInChildren<TankMember>();
            m_table = GetComponent<UITable>();
            m_pool = PoolManager.Instance().GetPool(PoolIndex.TankMemberItem);
            m_BackPos = transform.localPosition;
            m_UPanel = GetComponent<UIPanel>();
            m_clipR = m_UPanel.clipRange;
        }

        void Start()
        {
        }

        void Update()
        {
        }

        public TankMemberData GetData(string id)
        {
            // Linear search by m_ItemID that returns the first match's data. It returns null when
            // nothing matches or the list is empty.
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; i++)
                {
                    if (m_Items[i].GetData().m_ItemID == id)
                    {
                        return m_Items[i].GetData();
                    }
                }
            }
            return null;
        }

        public void Init(TankMemberData[] pData)
        {
            // Rescans first so that items added since the last scan are also returned to the pool.
            m_Items = GetComponentsInChildren<TankMember>();
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; i++)
                {
                    // Each item is detached before pooling so the rescan at the end no longer
                    // finds it under this container.
                    m_Items[i].gameObject.transform.parent = null;
                    m_pool.Put(m_Items[i].gameObject);
                }
                m_Items = null;
            }
            // pData must not be null, and an empty array leaves the container with no items.
            int iLen = pData.Length;
            if (iLen > 0)
            {
                for (int i = 0; i < iLen; i++)
                {
                    GameObject Obj = m_pool.Pop("ui/Member_UI/MemberItem");
                    TankMember m_Item = Obj.GetComponent<TankMember>();
                    Obj.transform.parent = transform;
                    Obj.transform.localScale = UnityEngine.Vector3.one;
                    // Only the depth is set, to -1; x and y are kept and the table lays the items
                    // out when it repositions.
                    Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x, Obj.transform.localPosition.y, -1);
                    m_Item.Init(pData[i]);
                    m_Item.RrefreshObjectName();
                    
                }
            }

            if (m_table)
            {
                m_table.repositionNow = true;
            }
            // Rescan so that m_Items matches the new children.
            m_Items = GetComponentsInChildren<TankMember>();
            if ( JSHub.sEnableJs  )
            {
                gameObject.transform.parent.parent.GetComponent<MembersUIPanel>().SetMemebers(m_table);
            }
        }

        public void RefreshTable()
        {
            if (m_table)
            {
                m_table.repositionNow = true;
            }
        }

        public void Add(TankMemberData pData)
        {
            // Uses the same setup as Init, but m_Items is not rescanned and the table is not
            // repositioned. Refresh2 does both.
            GameObject Obj = m_pool.Pop("ui/Member_UI/MemberItem");
            TankMember m_Item = Obj.GetComponent<TankMember>();
            Obj.transform.parent = transform;
            Obj.transform.localScale = UnityEngine.Vector3.one;
            Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x, Obj.transform.localPosition.y, -1);
            m_Item.Init(pData);
            m_Item.RrefreshObjectName();
            
            
            // Quality 3 additionally starts StartZhaoMuEffect.
            if (pData.m_Quality == 3)
                OnMemberUpdate.s_MemberUpdateManager.StartZhaoMuEffect();
        }
        public void Refresh2()
        {
            // Repositions and rescans, which is what Add and Del leave undone.
            if (m_table)
            {
                m_table.repositionNow = true;
            }

            m_Items = GetComponentsInChildren<TankMember>();
            
        }

        public void UpdateSkill(string id, uint index, MemberSkill skill)
        {
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; ++i)
                {
                    if (m_Items[i].GetData().m_ItemID == id)
                    {
                        MemberSkill[] pSkill = m_Items[i].GetData().m_Skills;
                        // A missing or empty skill list becomes a single slot holding skill, and
                        // index is then ignored. Otherwise index must lie inside the existing
                        // array. Example: no skills and index 2 gives m_Skills = [skill].
                        if (pSkill == null || pSkill.Length == 0)
                        {
                            m_Items[i].GetData().m_Skills = new MemberSkill[1] ;
                            m_Items[i].GetData().m_Skills[0] = skill;
                        }
                        else
                        {
                            m_Items[i].GetData().m_Skills[index] = skill;
                        }
                        m_Items[i].RefreshSkill();
                        break;
                    }
                }
            }
        }
        public void UpdateLevel(string id, uint level, uint exp)
        {
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; ++i)
                {
                    if (m_Items[i].GetData().m_ItemID == id)
                    {
                        // The level-up effect plays only when the level changes. Going from 5 to 6
                        // plays it, while 5 to 5 with new exp only stores the values. For a
                        // selected member, s_MemberUpdated is also set.
                        if (m_Items[i].GetData().m_Level != level)
                        {
                            OnMemberUpdate.s_MemberUpdateManager.StartLevlUpEffect();
                            if (m_Items[i].GetData().m_Select)
                            {
                                OnClickRefreshPro.s_MemberUpdated = true;
                            }
                        }
                        m_Items[i].GetData().m_Level = level;
                        m_Items[i].GetData().m_CurExp = exp;
                        
                        // InitAtt receives the data only after the new level and exp have been
                        // written.
                        OnMemberUpdate.s_MemberUpdateManager.InitAtt(m_Items[i].GetData());
     
                        m_Items[i].RefreshLevel();
                        break;
                    }
                }
            }
        }
        public void UpdateSelect(string id)
        {
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; ++i) 
                {
                    if (m_Items[i].GetData().m_ItemID == id)
                    {
                        // Clears the member's selected flag, then redraws its name and selection
                        // mark before the table is repositioned.
                        m_Items[i].GetData().m_Select = false;
                        m_Items[i].RrefreshObjectName();
                        m_Items[i].RrefreshSelect();
                        break;
                    }
                }
            }

            if (m_table)
            {
                m_table.repositionNow = true;
            }
            if ( JSHub.sEnableJs )
            {
                gameObject.transform.parent.parent.GetComponent<MembersUIPanel>().SetMemebers(m_table);
            }
        }

        public void SetPress(string id, bool bPress)
        {
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; ++i)
                {
                    if (m_Items[i].GetData().m_ItemID == id)
                    {
                        m_Items[i].SetPressed(bPress);
                        // A selected member also appears in m_CurMembers, so the press state is
                        // mirrored there.
                        if (m_Items[i].GetData().m_Select)
                        {
                            OnMemberUpdate.s_MemberUpdateManager.m_CurMembers.SetPress(id, bPress);
                        }
                        break;
                    }
                }
            }
        }


        public void UpdateCast(string id, uint money, uint exp)
        {
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; ++i)
                {
                    if (m_Items[i].GetData().m_ItemID == id)
                    {
                        // Stores cast money and exp and marks m_CastReal true; nothing is redrawn.
                        m_Items[i].GetData().m_CastMoney = money;
                        m_Items[i].GetData().m_CastExp = exp;
                        m_Items[i].GetData().m_CastReal = true;
                        break;
                    }
                }
            }
        }


        public void Del(string ItemID)
        {
            if (m_Items != null && m_Items.Length > 0)
            {
                for (int i = 0; i < m_Items.Length; ++i)
                {
                    if (m_Items[i].GetData().m_ItemID == ItemID)
                    {
                        // The item goes back to the pool but stays in m_Items until a later
                        // rescan.
                        m_pool.Put(m_Items[i].gameObject);
                        break;
                    }
                }
            }
        }
        public void RefreshPanel()
        {
            // Restores the position and clip range captured in Awake, then repositions and
            // rescans.
            transform.localPosition = m_BackPos;
            m_UPanel.clipRange = m_clipR;
            if (m_table)
            {
                m_table.repositionNow = true;
            }
            m_Items = GetComponentsInChildren<TankMember>();

        } 
    }


}
