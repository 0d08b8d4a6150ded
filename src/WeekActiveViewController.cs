using UnityEngine;
using TankUnity;

public class WeekActiveViewController : MonoBehaviour {

	public UISprite bg;
	public UISprite bg_up;

	public UIAtlas APPStoreAtlas;
	public UIAtlas NormalAtlas;

	public GameObject zuanshi_bg;

	// Use this for initialization
	void Start () {
		if(bg == null || bg_up == null)
		{
			return;
		}

		// The normal atlas is always used. The App Store atlas and zuanshi_bg are never referenced
		// here.
		bg.atlas = NormalAtlas;
		bg_up.atlas = NormalAtlas;

		bg.spriteName = "android_bg";
		bg_up.spriteName = "logo_up";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
