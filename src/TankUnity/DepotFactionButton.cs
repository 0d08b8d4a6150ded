/*
 * Routes clicks from the team screens. Each button carrying this component registers BtnClick in
 * Awake. BtnClick picks an action by the clicked object's name: it opens or closes
 * FightTeamSceneManager scenes and sends numbered DepotMessage game messages. The first instance
 * to wake is kept in the static m_DepotFactionUI, and later instances leave it unchanged. Names
 * that match no case are ignored. The join button reads a rank from a sibling label, and when no
 * rank can be read it hands the click to the row's own join handler.
 */
using UnityEngine;

namespace TankUnity
{
    public class DepotFactionButton:MonoBehaviour
    {
        public  static DepotFactionButton m_DepotFactionUI;

        public  GameObject m_MainUI = null;
        public  GameObject m_FactionUI = null;
        void Awake()
        {
            // Assigning with = replaces any click delegate already on this object's listener, so
            // BtnClick becomes its only UIEventListener click handler.
            UIEventListener.Get(base.gameObject).onClick = new UIEventListener.VoidDelegate(BtnClick);
            if (null == m_DepotFactionUI)
            {
                m_DepotFactionUI = this;
            }
        }
        // Use this for initialization
        void Start()
        {

        }
	
        // Update is called once per frame
        void Update()
        {
	
        }
        void OnClick()
        {

        }
        void BtnClick(GameObject obj)
        {
            switch (obj.name)
            {
                case "1_Fun9_zhandui":
                    // With no team data yet, the main team scene opens; otherwise the team
                    // information scene opens and the team ranking is requested.
                    if(null == FightTeamManager.Corps_Update_All_Obj)
                    {
                        FightTeamSceneManager.OpenScene(FightTeamSceneType.TeamMain);
                    }
                    else
                    {
                        FightTeamSceneManager.OpenScene(FightTeamSceneType.TeamInformation);
                        FightTeamMessageSender.RequestTeamRank();
                    }
                   
                    break;
                case "FactionClose":
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamMain,false);
                    break;
                case "SearchButton":
                    // Unlike FactionClose, the main scene is closed with true before the search
                    // scene opens, and then message 337 is sent.
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamMain, true);
                    FightTeamSceneManager.OpenScene(FightTeamSceneType.TeamSerach);
                   DepotMessage.SendGameMessage(337);
                    break;
                case "SearchFactionButton":
                    DepotMessage.SendGameMessage(340);
                    break;
                case "SearchClose":
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamSerach,false);
                    break;
                case "JoinButton":
                    // The rank comes from a sibling "FactionRankings" label. A missing sibling
                    // or a blank or non-numeric label (rank hidden, the can-join list) leaves the
                    // join to the row's SearchItem, which sends it by the team's id.
                    Transform rankTrans = obj.transform.parent.gameObject.transform.FindChild("FactionRankings");
                    UILabel temp = (null == rankTrans) ? null : rankTrans.gameObject.GetComponent<UILabel>();
                    int rank;
                    if (null == temp || !int.TryParse(temp.text, out rank))
                    {
                        // DontRequireReceiver makes this a no-op rather than an error when nothing
                        // on the parent handles OnClickAddTeam; the return skips the rank message.
                        obj.transform.parent.gameObject.SendMessage("OnClickAddTeam", obj, SendMessageOptions.DontRequireReceiver);
                        return;
                    }
                    // The parsed rank is stored on the shared search UI before message 341 is
                    // sent, so a label reading "12" sets rank 12.
                    SearchUI.m_Search.rank = rank;
                    DepotMessage.SendGameMessage(341);
                    break;
                case "CreateButton":
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamMain, true);
                    FightTeamSceneManager.OpenScene(FightTeamSceneType.CreateTeam);
                    break;
                case "TeamInfoButton":
                    FightTeamSceneManager.CloseScene(FightTeamSceneType.TeamMain, true);
                    FightTeamSceneManager.OpenScene(FightTeamSceneType.TeamInformation);
                    break;
                case "LastPageButton":
                    DepotMessage.SendGameMessage(343);
                    break;
                case "NextPageButton":
                    DepotMessage.SendGameMessage(344);
                    break;
                case "AllDisplayButton":
                    // Both display buttons only write a log line.
                    Debug.Log(" AllDisplayButton Onclick");
                    break;
                case "AnyDisplayButton":
                    Debug.Log(" AnyDisplayButton Onclick");
                    break;
            }
        }
        public void Show()
        {
          
        }

        public void Hide()
        {
            
        }
    }
}
