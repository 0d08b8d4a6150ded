using UnityEngine;
using TankUnity;

public class OnClickReOpenPiPeiPanel : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void  OnClick()
	{
		// Restarts the matchmaking wait timer from its default value.
		DepotMessage.UIDepotDataUpdatePiPeiWaitingTimeInit(DepotUIDataUpdate.m_CurWaitingTimeDefault);
	}
}
