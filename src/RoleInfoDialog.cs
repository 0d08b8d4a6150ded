using UnityEngine;

public class RoleInfoDialog : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Transform closeButton;
		// The close handler is wired in Start, so it exists only after the object's first active
		// frame.
		if((closeButton = transform.FindChild("CloseButton"))!=null){
			TankUnity.UIPressed tmpPressed = TankUnity.FightTeamUtil.CreateObjecPressedDelegate(closeButton);
			tmpPressed.onPress = CloseOnClick;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// 关闭窗口
	/// </summary>
	private void CloseOnClick()
	{
		FightTeamSceneManager.CloseScene(FightTeamSceneType.RoleInfoDialog, false);
	}
}
