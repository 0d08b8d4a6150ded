using System.Collections.Generic;
using UnityEngine;
using ProtoMsg = PROTO_RANK_BATTLE_POINT;

namespace TankUnity
{
    /// <summary>
    /// 对战排行: the PVP point ranking screen. BattleLevelNum asks for the ranking when it wakes;
    /// the room server answers with the rows (TSM_RANK_BATTLE_POINT_RESULT, 73/0), one
    /// BattleRankItem each (prefab ui/RankUI/BattleRankItem) under mRankGrid, and the reward
    /// brackets (TSM_RANK_BATTLE_POINT_GIFT, 73/1), one BattleRankAwardItem each
    /// (ui/RankUI/BattleRankAwardItem) under mAwardGrid.
    /// A reward's detail opens in the AwardDetail child.
    /// </summary>
    public class RankUIPanel : MonoBehaviour
    {
        public static RankUIPanel sRankUIPanel = null;
        public static ActivityAwardDetail s_AcitivityAwardDetail = null;

        public GameObject mSelectEffect;
        public Transform mRankGrid;
        public Transform mAwardGrid;

        void Awake()
        {
            sRankUIPanel = this;
            Transform lDetail = transform.FindChild("AwardDetail");
            if (lDetail != null)
            {
                s_AcitivityAwardDetail = lDetail.GetComponent<ActivityAwardDetail>();
            }
        }

        void OnDestroy()
        {
            if (sRankUIPanel == this)
            {
                sRankUIPanel = null;
                s_AcitivityAwardDetail = null;
            }
        }

        /// <summary>
        /// The room server's PVP ranking family (73); answers for a closed screen are dropped.
        /// </summary>
        public static void OnReceiveNetMessage(int cmd, object obj)
        {
            if (sRankUIPanel == null)
            {
                return;
            }
            if (obj is ProtoMsg.TSM_RANK_BATTLE_POINT_RESULT)
            {
                sRankUIPanel.ShowRanking(((ProtoMsg.TSM_RANK_BATTLE_POINT_RESULT)obj).rows);
            }
            else if (obj is ProtoMsg.TSM_RANK_BATTLE_POINT_GIFT)
            {
                sRankUIPanel.ShowAwards(((ProtoMsg.TSM_RANK_BATTLE_POINT_GIFT)obj).gifts);
            }
        }

        private void ShowRanking(List<ProtoMsg.TRankingResultRow> Rows)
        {
            List<GameObject> lRows = MakeRows(mRankGrid, "ui/RankUI/BattleRankItem", Rows.Count);
            for (int i = 0; i < lRows.Count; i++)
            {
                lRows[i].GetComponent<BattleRankItem>().Init(Rows[i]);
            }
            if (mSelectEffect != null)
            {
                mSelectEffect.SetActive(false);
            }
        }

        /// <summary>
        /// The brackets come in rank order; each starts after the last place of the one before
        /// (the first after place 0).
        /// </summary>
        private void ShowAwards(List<ProtoMsg.GIFT_INSTANCE> Gifts)
        {
            List<GameObject> lRows = MakeRows(mAwardGrid, "ui/RankUI/BattleRankAwardItem", Gifts.Count);
            uint lFrom = 0;
            for (int i = 0; i < lRows.Count; i++)
            {
                lRows[i].GetComponent<BattleRankAwardItem>().Init(Gifts[i], lFrom, i);
                lFrom = (uint)Gifts[i].rank;
            }
        }

        /// <summary>
        /// Count fresh rows of the prefab under Grid, in place of the old ones (the challenge
        /// screen's lists too).
        /// </summary>
        public static List<GameObject> MakeRows(Transform Grid, string Prefab, int Count)
        {
            List<GameObject> lRows = new List<GameObject>();
            if (Grid == null)
            {
                return lRows;
            }
            for (int i = Grid.childCount - 1; i >= 0; i--)
            {
                Destroy(Grid.GetChild(i).gameObject);
            }
            GameObject lPrefab = ResourceManager.LoadResource<GameObject>(Prefab);
            for (int i = 0; i < Count; i++)
            {
                GameObject lRow = NGUITools.AddChild(Grid.gameObject, lPrefab);
                lRow.name = "Item" + i;
                lRows.Add(lRow);
            }
            UIGrid lGrid = Grid.GetComponent<UIGrid>();
            if (lGrid != null)
            {
                lGrid.repositionNow = true;
            }
            return lRows;
        }

        /// <summary>
        /// The highlight moves onto the ranking row at Index.
        /// </summary>
        public void SetSelectEffect(uint Index)
        {
            MoveSelectEffect<BattleRankItem>(mSelectEffect, mRankGrid, lRow => lRow.mIndex == Index);
        }

        /// <summary>
        /// The highlight moves onto the first row under Grid that IsRow picks (the challenge
        /// ranking's too); without one it hides.
        /// </summary>
        public static void MoveSelectEffect<T>(GameObject Effect, Transform Grid, System.Predicate<T> IsRow) where T : Component
        {
            if (Effect == null || Grid == null)
            {
                return;
            }
            T[] lRows = Grid.GetComponentsInChildren<T>();
            for (int i = 0; i < lRows.Length; i++)
            {
                if (IsRow(lRows[i]))
                {
                    Effect.transform.parent = lRows[i].transform;
                    Effect.transform.localPosition = Vector3.zero;
                    Effect.SetActive(true);
                    return;
                }
            }
            Effect.SetActive(false);
        }
    }
}
