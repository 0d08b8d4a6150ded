using UnityEngine;

/// <summary>
/// Type 0 shows the simple battle report and any other value shows the report list.
/// </summary>
public class OnClickZhanBaoInfo : MonoBehaviour 
{

	public GameObject ZhanBaoPanel;
	private TankUnity.ZhanBaoPanelUI mZhaoBaoPanelUI;
	
	public int type;
	
	// Use this for initialization
	void Start () 
	{
		mZhaoBaoPanelUI = ZhanBaoPanel.GetComponent<TankUnity.ZhanBaoPanelUI>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnClick()
	{
		if(type == 0)
		{
			mZhaoBaoPanelUI.ShowZhanZhanbaoSimple();
		}
		else
		{
			mZhaoBaoPanelUI.ShowZhanZhanbaoList();
		}
	}
}
