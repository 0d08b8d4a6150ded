using UnityEngine;

public class WarLostGuideClose : MonoBehaviour {

	public GameObject ClosePanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides the guide panel and brings the main UI back.
	/// </summary>
	void OnClick()
	{
		if(ClosePanel != null)
			ClosePanel.SetActive(false);

		if (TankUnity.MainUI.s_MainUI)
		{
			TankUnity.MainUI.s_MainUI.Show();
		} 
	}
}
