using UnityEngine;

/// <summary>
/// Hides the target if it is active.
/// </summary>
public class OnCloseChangeNamePanel : MonoBehaviour
{ 
	public GameObject m_CloseObject;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnClick()
	{
		if (m_CloseObject.activeSelf)
		{
			m_CloseObject.SetActive(false);
		}
	}
}
