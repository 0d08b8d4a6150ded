/*
 * Holds a tip's raw data bytes with its type and command, all set together by Init.
 */
using UnityEngine;

namespace TankUnity
{
	public class UITip : MonoBehaviour
	{
		public byte[] m_data;
		public uint m_Type = 0;
		public uint m_Cmd = 0;
		public UILabel m_Lable;

		public void Init(byte[] _Data, uint nType, uint nCmd)
		{
			this.m_Type = nType;
			this.m_Cmd = nCmd;
			this.m_data = _Data;
		}
	}
}
