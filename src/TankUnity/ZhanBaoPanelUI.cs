using System.Collections.Generic;
using UnityEngine;
using PROTO_BATTLEREPORT;

namespace TankUnity
{
    /// <summary>
    /// 战报: the last battle's report. It shows either the short view or the list of all
    /// players, one player's lines (by row index) or the ranking; each row's fields are written
    /// to the labels named "Field_" + field ID under the panel shown.
    /// </summary>
    public class ZhanBaoPanelUI : MonoBehaviour
    {
        public static ZhanBaoPanelUI mIns = null;

        public GameObject m_SimplePanel;
        public GameObject m_ListPanel;
        public GameObject m_GeRenPanel;
        public GameObject m_PaiHangPanel;
        public UILabel m_ExpLabel;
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
        /// A new report; the own row is the one with a field holding the player's id.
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
            for (int i = 0; i < lRows.Count && m_SelfNumber < 0; i++)
            {
                for (int j = 0; j < lRows[i].Fields.Count; j++)
                {
                    if (lRows[i].Fields[j].Value == TankNetDataHolder.sPlayer.SummonerID)
                    {
                        m_SelfNumber = i;
                        break;
                    }
                }
            }
            if (m_SelfNumber >= 0)
            {
                WriteRow(m_SimplePanel, lRows[m_SelfNumber]);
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
