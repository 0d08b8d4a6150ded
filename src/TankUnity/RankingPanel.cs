using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 排行榜: the ranking screen. Its tabs are the children named Tab1, Tab2 ... (s_CurRunkIndex
    /// is the tab chosen); a name looked up on the chosen tab (OnClickSendAccept,
    /// TCM_RANK_ASK_OTHER) comes back as TSM_RANK_RESULT, shown on mResult, or TSM_RANK_ERR.
    /// </summary>
    public class RankingPanel : MonoBehaviour
    {
        public static int s_CurRunkIndex = 1;
        public static RankingPanel s_RankingPanel = null;

        public UILabel mResult;

        void Awake()
        {
            s_RankingPanel = this;
            s_CurRunkIndex = 1;
            foreach (Transform lTab in transform)
            {
                if (lTab.name.StartsWith("Tab"))
                {
                    UIEventListener.Get(lTab.gameObject).onClick = OnClickTab;
                }
            }
        }

        void OnDestroy()
        {
            if (s_RankingPanel == this)
            {
                s_RankingPanel = null;
            }
        }

        private void OnClickTab(GameObject Tab)
        {
            s_CurRunkIndex = int.Parse(Tab.name.Substring(3));
            if (mResult != null)
            {
                mResult.text = string.Empty;
            }
        }

        /// <summary>
        /// The room server's ranking family (47): 1 the player's place, 2 no such player.
        /// </summary>
        public static void OnReceiveNetMessage(int cmd, object obj)
        {
            if (s_RankingPanel == null)
            {
                return;
            }
            PROTO_RANKING.TSM_RANK_RESULT lResult = obj as PROTO_RANKING.TSM_RANK_RESULT;
            if (lResult != null && s_RankingPanel.mResult != null)
            {
                s_RankingPanel.mResult.text = lResult.Name + " " + Str.L("第") + lResult.Index + Str.L("名") + " " + lResult.Value;
            }
            else if (obj is PROTO_RANKING.TSM_RANK_ERR)
            {
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Lable_Message, Str.L("没有找到该玩家的排名"));
            }
        }
    }
}
