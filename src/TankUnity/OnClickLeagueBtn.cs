/*
 * Dispatches every league screen click by the clicked object's name: list rows are matched by name
 * prefix first, then buttons and tabs by exact name. Each case sends one or more local league
 * messages, and names that match nothing do nothing.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 联赛界面的按钮与列表行，按物体名做事：
    /// 页签 LeagueTeam（战队排行）、MyLeague（我的联赛）、SeniorPlayersPanel（顶级玩家，68/15）、
    /// MyLeagueInfoPanel（总览）；我的联赛中的 WoDePaiHangBtn（我的排行，68/2）、AwardPropsBtn
    /// （领取奖励，68/9）、DangQianJiangLiBtn（当前奖励）、DaoJu（下一级奖励）、PropsBtn（奖励中的
    /// 一件，LeagueGiftID）、DetailCloseBtn（关上物品详情 DetailPanel）；排行行 LeagueRankingItemN（看这名玩家，Id 标签）与顶级玩家行
    /// JiangBeiPanelItem_N（LeagueRefresh 建的第 N 行）。
    /// </summary>
    public class OnClickLeagueBtn : MonoBehaviour
    {
        public const string ITEM_TOP20 = "JiangBeiPanelItem_";
        public const string ITEM_RANKING = "LeagueRankingItem";

        void OnClick()
        {
            string lName = gameObject.name;
            // Prefixes are checked before the switch because row names carry a suffix and would
            // never match a case.
            if (lName.StartsWith(ITEM_TOP20))
            {
                // The suffix is the row number: JiangBeiPanelItem_3 sets index 3, and a
                // non-numeric suffix makes int.Parse throw.
                LeagueRefresh.mRankingIndex = int.Parse(lName.Substring(ITEM_TOP20.Length));
                DepotMessage.SendGameMessage((int)GameMessageEvent.UI_League_Ranking_TOP20_RoleInfo);
                return;
            }
            if (lName.StartsWith(ITEM_RANKING))
            {
                // The player's id is read from the row's Id child label; a row without that child
                // fails here.
                string lID = transform.FindChild("Id").GetComponent<UILabel>().text;
                DepotMessage.UI_League_Ranking_SeePlayerInfoPanel(lID);
                DepotMessage.UILeague_RoleInfoPanel(lID);
                return;
            }
            switch (lName)
            {
                case "LeagueTeam":
                    // Opens the tab first, then requests the finish time, the team top 20 and the
                    // LW ranking.
                    OpenTable(lName);
                    DepotMessage.UILeague_GET_RANKING_FINISH_TIME();
                    DepotMessage.UI_League_Ranking_TeamRanking20();
                    DepotMessage.UI_League_Ranking_TeamRanking_LW();
                    break;
                case "MyLeague":
                    // MyLeague skips OpenTable; the league panel shows that tab itself.
                    if (LeagueUIPanel.s_LeagueUIPanel != null)
                    {
                        LeagueUIPanel.s_LeagueUIPanel.MyLeagueShow();
                    }
                    break;
                case "SeniorPlayersPanel":
                    OpenTable(lName);
                    DepotMessage.UI_League_Ranking_TOP20();
                    break;
                case "MyLeagueInfoPanel":
                    OpenTable(lName);
                    break;
                case "WoDePaiHangBtn":
                    DepotMessage.UILeague_GET_RANKING_STAGE_MY_INFO();
                    break;
                case "AwardPropsBtn":
                    DepotMessage.UILeague_GET_RANKING_MEMBER_GIFT();
                    break;
                case "DangQianJiangLiBtn":
                    //一件奖励时看它，几件时打开奖励面板
                    DepotMessage.UI_League_Ranking_Member_OneGiftDisplay();
                    // 1 asks for the current reward, and 0 below asks for the next level's.
                    DepotMessage.UI_League_Ranking_Member_GiftDisplay(1);
                    break;
                case "DaoJu":
                    DepotMessage.UI_League_Ranking_Member_GiftDisplay(0);
                    break;
                case "PropsBtn":
                    // Needs a LeagueGiftID on the same object.
                    DepotMessage.UI_League_Ranking_GiftInfoDisplay(GetComponent<LeagueGiftID>().m_GiftID);
                    break;
                case "DetailCloseBtn":
                    DepotMessage.UI_League_Ranking_GiftPanelClose();
                    break;
            }
        }

        private static void OpenTable(string Name)
        {
            // Both display calls get the tab name, so the button state and the visible panel
            // follow the same tab.
            DepotMessage.UI_League_Ranking_Member_ButtonDisplay(Name);
            DepotMessage.UI_League_Ranking_TeamRanking_PanelDisplay(Name);
        }
    }
}
