/*
 * On click, clears the static OnClickPlayGame.m_BiochemicalControl so that Check can show its
 * level warning again. It then sets m_AutoRotateOnly to enable on the main camera's
 * RotateAroundController. The camera object is looked up only once, in Start, and is skipped when
 * missing.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnCloseRotateControl : MonoBehaviour
	{
		public bool enable;
		private GameObject m_RotateObject;
		private RotateAroundController m_Object;
		void Start()
		{
			if (m_RotateObject == null)
			{
				if (Camera.main != null)
				{
					m_RotateObject = Camera.main.gameObject;
				}
			}
		}
		void OnClick()
		{
			if (OnClickPlayGame.m_BiochemicalControl)
			{
				OnClickPlayGame.m_BiochemicalControl = false;
			}

			if (m_RotateObject != null)
			{
				if (m_RotateObject.GetComponent<RotateAroundController>() != null)
				{
					m_RotateObject.GetComponent<RotateAroundController>().m_AutoRotateOnly = enable;
				}
			}
		}
	}
}
