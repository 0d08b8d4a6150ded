/*
 * When this object is disabled, sets the seven anchor groups, and leftAnchor if present, active or
 * inactive according to enbale. Because the work happens in OnDisable, it also runs when a parent
 * is deactivated or the object is destroyed while active. The seven anchors must all be assigned.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnDisablePiPeiPanel : MonoBehaviour
	{

		public bool enbale;
		public GameObject TopLeftAnchor;
		public GameObject TopRightAnchor;
		public GameObject BottomAnchor;
		public GameObject LeftBottomAnchor;
		public GameObject RightAnchor;
		public GameObject BottomRightAnchor;
		public GameObject CenterOffset;
		public GameObject leftAnchor;//新手引导 该UI 是Canvas
		public GameObject m_RotateObject;

		void OnDisable()
		{
			TopLeftAnchor.SetActive(enbale);
			TopRightAnchor.SetActive(enbale);
			BottomAnchor.SetActive(enbale);
			LeftBottomAnchor.SetActive(enbale);
			RightAnchor.SetActive(enbale);
			BottomRightAnchor.SetActive(enbale);
			CenterOffset.SetActive(enbale);
			if (leftAnchor)
			{
				leftAnchor.SetActive(enbale);
			}
		}
	}
}
