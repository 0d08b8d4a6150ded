using System.Collections.Generic;
using UnityEngine;
using PROTO_BATTLEREPORT;

namespace TankUnity
{
    /// <summary>
    /// 战报: the last battle's report. It shows either the short view (the player's own row) or
    /// the list of all players, one row per player under m_ListGrid; a player's lines (by row
    /// index) or the ranking. Each row's fields are written to the labels named "Field_" + field ID
    /// under the panel or list row shown; the row shown in detail also shows its tank
    /// (DataManager.SetZhanBaoTank) and its parts (UnitZhanbaoUI). A list row's
    /// OnClickZhaoBaoItemAddFriend carries the player, for the actions on him.
    /// </summary>
    public class ZhanBaoPanelUI : MonoBehaviour
    {
        /// <summary>
        /// The report's fields, numbered as the arena's report fields: 0 the tank (its table id).
        /// </summary>
        public const uint FIELD_TANK = 0;
        public const uint FIELD_SUMMONER_ID = 1;
        public const uint FIELD_SUMMONER_NAME = 2;

        public static ZhanBaoPanelUI mIns = null;

        public GameObject m_SimplePanel;
        public GameObject m_ListPanel;
        public GameObject m_GeRenPanel;
        public GameObject m_PaiHangPanel;
        public UILabel m_ExpLabel;
        //列表的一行（模板）与放行的表格
        public GameObject m_ListItem;
        public UIGrid m_ListGrid;
        /// <summary>
        /// The player's own row in the report, -1 when absent.
        /// </summary>
        public int m_SelfNumber = -1;

        private TSM_BATTLEREPORT mReport = null;
        private int mPersonIndex = -1;

        void Awake()
        {
            mIns = this;
        }

        void OnDestroy()
        {
            if (mIns == this)
            {
                mIns = null;
            }
        }

        private static void Show(GameObject Panel, bool Show)
        {
            if (Panel != null)
            {
                Panel.SetActive(Show);
            }
        }

        private static void WriteRow(GameObject Panel, TReportRow Row)
        {
            if (Panel == null || Row == null)
            {
                return;
            }
            for (int i = 0; i < Row.Fields.Count; i++)
            {
                Transform lChild = Panel.transform.FindChild("Field_" + Row.Fields[i].ID);
                UILabel lLabel = lChild != null ? lChild.GetComponent<UILabel>() : null;
                if (lLabel != null)
                {
                    lLabel.text = Row.Fields[i].Value;
                }
            }
        }

        /// <summary>
        /// The value of the row's field, empty when the row has none.
        /// </summary>
        private static string FieldValue(TReportRow Row, uint ID)
        {
            for (int i = 0; i < Row.Fields.Count; i++)
            {
                if (Row.Fields[i].ID == ID)
                {
                    return Row.Fields[i].Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A new report: the own row (by the player's id) on the short view with its tank, and
        /// one list row per player.
        /// </summary>
        public void UpdateBattlereportUI(TSM_BATTLEREPORT Report)
        {
            mReport = Report;
            m_SelfNumber = -1;
            if (Report == null || TankNetDataHolder.sPlayer == null)
            {
                return;
            }
            List<TReportRow> lRows = Report.Rows;
            for (int i = 0; i < lRows.Count; i++)
            {
                if (FieldValue(lRows[i], FIELD_SUMMONER_ID) == TankNetDataHolder.sPlayer.SummonerID)
                {
                    m_SelfNumber = i;
                    break;
                }
            }
            if (m_SelfNumber >= 0)
            {
                WriteRow(m_SimplePanel, lRows[m_SelfNumber]);
                ShowTank(lRows[m_SelfNumber]);
            }
            BuildList(lRows);
        }

        private void BuildList(List<TReportRow> Rows)
        {
            if (m_ListItem == null || m_ListGrid == null)
            {
                return;
            }
            List<GameObject> lOld = new List<GameObject>();
            foreach (Transform lChild in m_ListGrid.transform)
            {
                lOld.Add(lChild.gameObject);
            }
            for (int i = 0; i < lOld.Count; i++)
            {
                Destroy(lOld[i]);
            }
            for (int i = 0; i < Rows.Count; i++)
            {
                GameObject lItem = (GameObject)Instantiate(m_ListItem);
                //ZhanBaoGeRenInfo 从名字取行号
                lItem.name = "ZhanBaoItem_" + i;
                lItem.transform.parent = m_ListGrid.transform;
                lItem.transform.localScale = Vector3.one;
                //表格没启动前（列表还没打开过）Reposition 要等它的 Start，手柄面板打开列表时就按行的高低排行：行先放到自己的一行
                lItem.transform.localPosition = new Vector3(0f, -m_ListGrid.cellHeight * i, 0f);
                lItem.SetActive(true);
                ZhanBaoGeRenInfo lInfo = lItem.GetComponent<ZhanBaoGeRenInfo>();
                if (lInfo != null)
                {
                    lInfo.m_ZhanBaoList = true;
                }
                WriteRow(lItem, Rows[i]);
                //列表可能还没打开
                OnClickZhaoBaoItemAddFriend[] lFriends = lItem.GetComponentsInChildren<OnClickZhaoBaoItemAddFriend>(true);
                if (lFriends.Length > 0)
                {
                    NameInfo lName = new NameInfo();
                    lName.index = i;
                    lName.uId = FieldValue(Rows[i], FIELD_SUMMONER_ID);
                    lName.name = FieldValue(Rows[i], FIELD_SUMMONER_NAME);
                    lFriends[0].mInfo = lName;
                }
            }
            m_ListGrid.Reposition();
        }

        /// <summary>
        /// The row's tank on the report's stage, painted as the player's own tank of that kind
        /// when the row is his, and its parts.
        /// </summary>
        private void ShowTank(TReportRow Row)
        {
            DataResearchData lTank = DataManager.s_TankList[FieldValue(Row, FIELD_TANK)] as DataResearchData;
            if (lTank != null)
            {
                int lCoating = 0;
                if (FieldValue(Row, FIELD_SUMMONER_ID) == TankNetDataHolder.sPlayer.SummonerID && TankNetDataHolder.sTanks != null)
                {
                    for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
                    {
                        if (TankNetDataHolder.sTanks[i].StdID + string.Empty == FieldValue(Row, FIELD_TANK))
                        {
                            lCoating = (int)TankNetDataHolder.sTanks[i].Coating;
                            break;
                        }
                    }
                }
                DataManager.SetZhanBaoTank((uint)lTank.m_TankModelId, lCoating, lTank.m_IsOuterGold, 0);
            }
            if (UnitZhanbaoUI.mInstance != null)
            {
                UnitZhanbaoUI.mInstance.UpdateUnitICons(Row);
            }
        }

        public void UpdateBattleReportPersonInfo(int Index)
        {
            mPersonIndex = Index;
        }

        public void UpdateDepot_DataUpdate_ZhanBaoGeRenInfo()
        {
            if (mReport == null || mPersonIndex < 0 || mPersonIndex >= mReport.Rows.Count)
            {
                return;
            }
            Show(m_PaiHangPanel, false);
            Show(m_GeRenPanel, true);
            WriteRow(m_GeRenPanel, mReport.Rows[mPersonIndex]);
            ShowTank(mReport.Rows[mPersonIndex]);
        }

        public void UpdateDepot_DataUpdate_ZhanBaoPaiHangInfo()
        {
            Show(m_GeRenPanel, false);
            Show(m_PaiHangPanel, true);
        }

        public void ZhanBaoExpUpdate()
        {
            if (m_ExpLabel != null && DepotUIDataUpdate.mIns != null)
            {
                m_ExpLabel.text = DepotUIDataUpdate.mIns.m_Exp + "/" + DepotUIDataUpdate.mIns.m_Upgrade_Exp;
            }
        }

        //经验变化
        public void ZhanBaoJingYanChange()
        {
            ZhanBaoExpUpdate();
        }

        public void ShowZhanZhanbaoSimple()
        {
            Show(m_ListPanel, false);
            Show(m_SimplePanel, true);
        }

        public void ShowZhanZhanbaoList()
        {
            Show(m_SimplePanel, false);
            Show(m_ListPanel, true);
        }
    }
}
