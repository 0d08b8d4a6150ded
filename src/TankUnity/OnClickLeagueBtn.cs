using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 联赛精英榜的一行（LeagueRefresh 建的 JiangBeiPanelItem_序号）：点击时选中这一名玩家，
    /// 请求他的信息（GameMessageEvent UI_League_Ranking_TOP20_RoleInfo）。
    /// </summary>
    public class OnClickLeagueBtn : MonoBehaviour
    {
        void OnClick()
        {
            LeagueRefresh.mRankingIndex = int.Parse(name.Substring(name.LastIndexOf('_') + 1));
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_League_Ranking_TOP20_RoleInfo);
        }
    }
}
