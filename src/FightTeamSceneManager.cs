using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战队界面管理: each fight-team screen (FightTeamSceneType) is the prefab
/// "ui/FightTeam/" + its name, opened once under the UI camera and reused; data updates go to
/// the screen's IFightTeamDataInterface scripts. The setting screen and the confirm box are set up
/// when they are made; the setting screen shows the team's join type each time it opens.
/// </summary>
public static class FightTeamSceneManager
{
    public const string PREFAB_PATH = "ui/FightTeam/";
    private static Dictionary<FightTeamSceneType, GameObject> sScenes = new Dictionary<FightTeamSceneType, GameObject>();

    private static GameObject GetScene(FightTeamSceneType Type)
    {
        GameObject lScene;
        if (sScenes.TryGetValue(Type, out lScene) && lScene == null)
        {
            sScenes.Remove(Type);
        }
        return lScene;
    }

    public static GameObject OpenScene(FightTeamSceneType Type)
    {
        GameObject lScene = GetScene(Type);
        if (lScene == null)
        {
            GameObject lTemplate = TankUnity.ResourceManager.LoadResource<GameObject>(PREFAB_PATH + Type.ToString());
            lScene = lTemplate != null ? (GameObject)Object.Instantiate(lTemplate) : new GameObject();
            lScene.name = Type.ToString();
            UICamera lCamera = TankUnity.PlayerController.GetUICamera();
            if (lCamera != null)
            {
                lScene.transform.parent = lCamera.transform;
            }
            lScene.transform.localPosition = Vector3.zero;
            lScene.transform.localScale = Vector3.one;
            sScenes[Type] = lScene;
            //设置界面：按钮与当前的加入类型
            FightTeamSetting lSetting = lScene.GetComponent<FightTeamSetting>();
            if (lSetting != null)
            {
                lSetting.Init();
            }
            //确认框：按钮与两行文字
            FightTeamMessageBox lBox = lScene.GetComponent<FightTeamMessageBox>();
            if (lBox != null)
            {
                lBox.InitMessageBox();
            }
        }
        lScene.SetActive(true);
        if (Type == FightTeamSceneType.TeamSetting && FightTeamManager.Corps_Update_All_Obj != null)
        {
            UpdataScene(Type, FightTeamUIDataType.InitCurrentJoinType);
        }
        return lScene;
    }

    /// <summary>
    /// Keep hides the screen to come back to it; otherwise it is destroyed.
    /// </summary>
    public static void CloseScene(FightTeamSceneType Type, bool Keep)
    {
        GameObject lScene = GetScene(Type);
        if (lScene == null)
        {
            return;
        }
        if (Keep)
        {
            lScene.SetActive(false);
            return;
        }
        sScenes.Remove(Type);
        Object.Destroy(lScene);
    }

    public static void CloseScene(FightTeamSceneType Type)
    {
        CloseScene(Type, false);
    }

    /// <summary>
    /// Only an open screen is updated.
    /// </summary>
    public static void UpdataScene(FightTeamSceneType Type, FightTeamUIDataType DataType, object Data)
    {
        GameObject lScene = GetScene(Type);
        if (lScene == null)
        {
            return;
        }
        MonoBehaviour[] lScripts = lScene.GetComponentsInChildren<MonoBehaviour>(true);
        for (int i = 0; i < lScripts.Length; i++)
        {
            IFightTeamDataInterface lData = lScripts[i] as IFightTeamDataInterface;
            if (lData != null)
            {
                lData.UpdateData(DataType, Data);
            }
        }
    }

    public static void UpdataScene(FightTeamSceneType Type, FightTeamUIDataType DataType)
    {
        UpdataScene(Type, DataType, null);
    }

    /// <summary>
    /// A player's details open the role info dialog, whose player info (OnSocialRoleInfoDetail)
    /// takes them in InitRoleInfo.
    /// </summary>
    public static void UpdataRoleInfo(PROTO_FRIEND.TSM_FRIEND_DETAIL Info)
    {
        GameObject lScene = OpenScene(FightTeamSceneType.RoleInfoDialog);
        lScene.BroadcastMessage("InitRoleInfo", Info, SendMessageOptions.DontRequireReceiver);
    }
}
