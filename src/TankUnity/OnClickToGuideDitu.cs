/*
 * Jumps to the new-player guide map. It sets guide mode, stores the current tank's info and the
 * player name in public statics, then requests scene052 and marks network loading as finished.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
    public class OnClickToGuideDitu:MonoBehaviour
    {
	    public UILabel mNameLable;

	    public static string sPlayerName;

	    public static TCltTankInfo sTankInfo;

	    void Start()
	    {
	    }

	    private void OnClick()
	    {
		    //跳转到新手引导地图
		    GameManager.bGuide = true;
		    int curTankIndex = TankNetDataHolder.GetCurTankIndex();
			// GetCurTankIndex must give a valid index into sSelTanks, or this lookup throws.
			string tankId = TankNetDataHolder.sSelTanks[curTankIndex].Id;
		    sTankInfo = DataManager.GetTankInfo(tankId);
		    sPlayerName = TankNetDataHolder.sPlayer.Name;
		    
		    SceneManager.SendAreaChangeSceneMessage("scene052");
		    AsynLoadScene.StaticNetFinishLoading();
	    }
    }
}
