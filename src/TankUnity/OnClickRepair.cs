/*
 * Forwards a click to the assigned PopCtrol's Do method and does nothing when none is assigned.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickRepair : MonoBehaviour
	{
		public PopCtrol m_PopControl;

		// Use this for initialization
		void Start ()
		{
		}


		void OnClick()
		{
			if (m_PopControl)
			{
				m_PopControl.Do();
			}
		}
	}
}
