using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	/// <summary>
	/// Fills the name label with a generated name on start and on each click.
	/// </summary>
	public class OnClickRamName : MonoBehaviour
	{
		public GameObject NameLable;
		
		// Use this for initialization
		void Start ()
		{
			OnClick();
		}
		
		// Update is called once per frame
		void Update ()
		{
		}

		void OnClick()
		{
			NameLable.GetComponent<UILabel>().text = DataManager.RamNameCreate();
		}

		void OnDisable()
		{
			// Clears the generated name list when the panel closes.
			DataManager.ClearTankRamNameArrayList();
		}
	}
}
