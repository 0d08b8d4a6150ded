/*
 * Show and Hiden both deactivate this object; Awake, Start and OnDestroy do nothing.
 */
using UnityEngine;

namespace TankUnity
{
	public class LeagueTeamUIPanel : MonoBehaviour
	{
		public void Show()
		{
			base.gameObject.SetActive(value: false);
		}

		public void Hiden()
		{
			base.gameObject.SetActive(value: false);
		}

		private void Awake()
		{
		}

		private void Start()
		{
		}

		private void OnDestroy()
		{
		}
	}
}
