/*
 * Sends a personal battle report request on click. The request is identified either by the panel's
 * own number or by the index after '_' in this object's name, and Start picks which source to use.
 * m_OldVersion gates OnClick and is true only when GlobalNetDataHolder.IsRoomOldVersion() returns
 * false.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class ZhanBaoGeRenInfo : MonoBehaviour
	{
		public bool m_ZhanBaoList = false;
		public GameObject m_Panle;

		private int m_number = 0;
		private string[] m_NameIndex;
		private string m_Index;
		private bool m_OldVersion = false;

		public int GetIndex()
		{
			// A name such as "item_3" gives 3; a name without '_' or with a non-numeric part
			// throws.
			m_Index = gameObject.name.Split('_')[1];
			return int.Parse(m_Index);
		}

		// Use this for initialization
		void Start()
		{
			m_OldVersion = false;
			if(!m_ZhanBaoList)
			{
				if(ZhanBaoPanelUI.mIns)
				{
					m_number = ZhanBaoPanelUI.mIns.m_SelfNumber;
				}
			}
			else{
				m_NameIndex = gameObject.name.Split('_');
				m_Index = m_NameIndex[1];
			}

			if(GlobalNetDataHolder.IsRoomOldVersion())
			{
				m_OldVersion = false;
			}
			else
			{
				m_OldVersion = true;
			}
		}
		
		// Update is called once per frame
		void Update()
		{
		}

		void OnClick()
		{
			// 老版本才处理该逻辑
			if(m_OldVersion)
			{
				if(!m_ZhanBaoList)
				{
					DepotMessage.UIDepotDataGeRenZhanBao(m_number);
				}
				else{
					DepotMessage.UIDepotDataGeRenZhanBao(int.Parse(m_Index));
				}
			}
		}
	}
}
