using UnityEngine;

namespace TankUnity
{
	public class ZhanBaoPaiHangInfo : MonoBehaviour
	{
		// Use this for initialization
		void Start()
		{
		
		}
		
		// Update is called once per frame
		void Update()
		{
		
		}

		void OnClick()
		{
			// Requests the ranking battle report.
			DepotMessage.UIDepotDataPaiHangZhanBao();
		}
	}
}
