using UnityEngine;

/// <summary>
/// Holds a gift id string set from the scene.
/// </summary>
public class LeagueGiftID : MonoBehaviour {

	public string m_GiftID;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
