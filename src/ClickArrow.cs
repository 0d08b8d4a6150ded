using UnityEngine;

/// <summary>
/// Arrow button: mode 0 moves the panel left, any other value moves it right.
/// </summary>
public class ClickArrow : MonoBehaviour {
	
	public int mode = 0;		
	
	public GameObject moshiPanel = null;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		if (mode == 0)
		{
			// moshiPanel must have an UpdateArrowState component.
			moshiPanel.GetComponent<UpdateArrowState>().LeftMove();
		}
		else
		{
			moshiPanel.GetComponent<UpdateArrowState>().RightMove();
		}
	}
}
