using UnityEngine;

public class OpenCreateFightTeam : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnClick()
	{
		// The main panel is closed first with true, and then the create panel is opened.
		FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamMain, true);
		FightTeamSceneManager.OpenScene(FightTeamSceneType.CreateTeam);
	}
}
