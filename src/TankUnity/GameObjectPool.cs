/*
 * Keeps reusable instances of one prefab loaded through ResourceManager, in two separate modes.
 * Pop and Put hand out parked objects first-in first-out from an unused list and instantiate only
 * when it is empty. NPop and NPut treat the whole list as slots handed out in order, with m_Count
 * as a cursor that NPut rewinds to zero. Parked objects are detached, deactivated and flagged
 * HideAndDontSave.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class GameObjectPool
    {
        public int m_Index = 0;
        private List<GameObject> m_List = new List<GameObject>();
        private List<GameObject> m_UnUseList = new List<GameObject>();

        public GameObject Pop(String path)
        {
            if (m_UnUseList.Count > 0)
            {
                // Reuses the oldest parked object, in the order Put added them.
                GameObject item = m_UnUseList[0];
                m_UnUseList.RemoveAt(0);
                item.SetActive(true);
                item.hideFlags = HideFlags.None;
                return item;
            }
            else
            {
                GameObject go = GameObject.Instantiate(ResourceManager.LoadResource<GameObject>(path)) as GameObject;
                // Objects made by Pop also join m_List, so NPut and DestoryAll act on them too.
                m_List.Add(go);
                go.gameObject.hideFlags = HideFlags.None;
                return go;
            }
        }

        public void Put(GameObject item)
        {
            item.transform.parent = null;
            item.SetActive(false);
            m_UnUseList.Add(item);
            item.gameObject.hideFlags = HideFlags.HideAndDontSave;
        }
        private int m_Count = 0;

        public GameObject NPop(String tPath, int max = 0)
        {
            // Once more than max items have been handed out (max 0 means no cap), the first
            // inactive instance is returned without moving the cursor, and null comes back when
            // all are active.
            if (m_Count > max && max != 0)
            {
                for (int i = 0; i < m_List.Count; i++)
                {
                    GameObject item2 = m_List[i];
                    if (item2 && !item2.activeSelf)
                    {
                        item2.SetActive(true);
                        return item2;
                    }
                }
            }
            else
            {
                // Grows the list by one only when the cursor has reached its end; e.g. with 3
                // items and m_Count 3 a fourth is made, returned, and the cursor moves to 4.
                if (m_List.Count <= m_Count)
                {
                    GameObject go = GameObject.Instantiate(ResourceManager.LoadResource<GameObject>(tPath)) as GameObject;
                    if (go != null)
                    {
                        this.m_List.Add(go);
                    }
                }
                GameObject item = m_List[m_Count];
                if (!item)
                {
                    // An object destroyed with the screen it was put under is made again.
                    item = GameObject.Instantiate(ResourceManager.LoadResource<GameObject>(tPath)) as GameObject;
                    m_List[m_Count] = item;
                }
                if (item && !item.activeSelf)
                {
                    item.SetActive(true);
                }
                if (item)
                {
                    item.gameObject.hideFlags = HideFlags.None;
                }
                m_Count++;
                return item;
            }
            return null;
        }
        public void NPut(int tCount = -1)
        {
            if (m_List != null)
            {
                if (tCount == -1)
                {
                    tCount = m_Count;
                }
                // Slots before tCount stay as they are. With 5 items and tCount 2, items 2 to 4
                // are parked and the first two stay visible; the cursor returns to 0 either way.
                for (int i = tCount; i < m_List.Count; i++)
                {
                    GameObject item = m_List[i];
                    item.transform.parent = null;
                    item.SetActive(false);
                    item.gameObject.hideFlags = HideFlags.HideAndDontSave;
                }
            }
            m_Count = 0;
        }

        /// <summary>
        /// 销毁内存池对象
        /// </summary>
        public void DestoryAll()
        {
            for (int i = 0; i < m_List.Count; i++)
            {
                GameObject.Destroy(m_List[i].gameObject);
                m_List[i] = null;
            }
            // m_List is set to null after each instance is destroyed, and the cursor goes back to
            // 0.
            m_List = null;
            m_Count = 0;
        }
    }
}
