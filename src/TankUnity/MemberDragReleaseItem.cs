/*
 * Marks a drop target for dragged members. Action only checks that this component is present, and
 * Start resolves m_pItem from a TankMember on this object, its parent or its grandparent.
 */
using UnityEngine;

namespace TankUnity
{
	public class MemberDragReleaseItem : MonoBehaviour
	{
		public TankMember		m_pItem = null;

		void Start()
		{
			if (m_pItem == null)
			{
				m_pItem = GetComponent<TankMember>();
			}

			if (m_pItem == null)
			{
				m_pItem = this.gameObject.transform.parent.GetComponent<TankMember>();
			}

			if (m_pItem == null)
			{
				m_pItem = this.gameObject.transform.parent.parent.GetComponent<TankMember>();
			}
		}
	}
}
