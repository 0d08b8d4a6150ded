using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	/// <summary>
	/// Sets the camera's auto-rotate-only flag each time this object is enabled.
	/// </summary>
	public class OnEnableRotateControl : MonoBehaviour
	{
		public bool enable;
		private RotateAroundController m_Object;
		void Start()
		{
			m_Object = Camera.main.GetComponent<RotateAroundController>();
		}
		void OnEnable()
		{
			// OnEnable runs before Start on the first activation, so m_Object is looked up here
			// when it is still null.
			if (m_Object == null && Camera.main != null)
			{
				m_Object = Camera.main.GetComponent<RotateAroundController>();
			}
			if (m_Object != null)
			{
				m_Object.m_AutoRotateOnly = enable;
			}
		}
	}
}
