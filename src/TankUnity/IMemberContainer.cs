/*
 * Base for member lists that holds the TankMember items found among its active children at Awake.
 */
using UnityEngine;

namespace TankUnity
{
    public class IMemberContainer : MonoBehaviour
    {
        public TankMember[] m_Items;

        void Awake()
        {
            m_Items = GetComponentsInChildren<TankMember>();
        }
    }
}
