/*
 * Toggles the Zidan child icon. Init must find it before Hidden or Show is called.
 */
using UnityEngine;

namespace TankUnity
{
	public class DanJiaItem:MonoBehaviour
	{
		GameObject sprite;
		
		public void Init()
		{
			sprite = gameObject.transform.FindChild("Zidan").gameObject;;
		}
		
		public void Hidden()
		{
			sprite.SetActive(false);
		}
		
		public void Show()
		{
			sprite.SetActive(true);
		}
	}
}
