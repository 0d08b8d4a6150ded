using System.Collections.Generic;
using UnityEngine;
using PROTO_CLIENT_CHALLENGE;

namespace TankUnity
{
    /// <summary>
    /// 挑战: the challenge ranking screen. The last messages of the challenge family (32) are
    /// kept in the statics (GameManager clears them at logout) and shown by the open screen: the
    /// ranking (TSM_PLAYER_LIST, ChallengeRankItem rows under mRankGrid), another player's
    /// line-up (TSM_PLAYER_INFO, ChallengePlayerInfoTankItem rows in mPlayerInfoTankPanel) and the
    /// rank rewards (TSM_CONFIG, ChallengeRankAwardItem rows under mAwardGrid); the rows are the
    /// prefabs ui/Challenge/&lt;class&gt;. The line-up being chosen is sSelectTank, at most
    /// MAX_SELECT_TANK tanks: the player's tanks are ChallengeSelTankItem rows under mTankGrid,
    /// the chosen ones fill the ChallengeHaveSelTankItem slots Slot0 ... Slot4 of mSelectedPanel.
    /// </summary>
    public class ChallengeUIPanel : MonoBehaviour
    {
        public const int MAX_SELECT_TANK = 5;

        public static ChallengeUIPanel sChallengeUI = null;
        public static ActivityAwardDetail s_AcitivityAwardDetail = null;

        public static TSM_PLAYER_LIST sMplayerList = null;
        public static TSM_WINNER_LIST_S sSWinnerList = null;
        public static TSM_WINNER_LIST sWinnerList = null;
        public static TSM_CHALLENGE_COOLDOWN sCooldown = null;
        public static TSM_CONFIG sConfig = null;
        public static TSM_PLAYER_INFO sPlayerInfo = null;
        public static TSM_SELECT_TANK sSelectTank = null;
        public static TChallengePlayer sCurrentSelectRole = null;
        public static Queue<TSM_RANKING_MSG> SRankMsgQueue = new Queue<TSM_RANKING_MSG>();
        public static Queue<TSM_RANKING_MSG> SCopyRankMsgQueue = new Queue<TSM_RANKING_MSG>();
        /// <summary>
        /// Heavy tanks in the line-up; at most two may go.
        /// </summary>
        public static int mHaveSelectWeightNum = 0;

        public GameObject mPlayerInfoTankPanel;
        public GameObject mSelectEffect;
        public Transform mRankGrid;
        public Transform mAwardGrid;
        public Transform mTankGrid;
        public Transform mSelectedPanel;

        private List<ChallengeSelTankItem> mTankItems = new List<ChallengeSelTankItem>();
        private List<ChallengeHaveSelTankItem> mSlots = new List<ChallengeHaveSelTankItem>();

        void Awake()
        {
            sChallengeUI = this;
            Transform lDetail = transform.FindChild("AwardDetail");
            if (lDetail != null)
            {
                s_AcitivityAwardDetail = lDetail.GetComponent<ActivityAwardDetail>();
            }
        }

        void OnDestroy()
        {
            if (sChallengeUI == this)
            {
                sChallengeUI = null;
            }
        }

        /// <summary>
        /// The screen opens on what the server sent last, with the line-up being chosen.
        /// </summary>
        void Start()
        {
            if (sSelectTank == null)
            {
                sSelectTank = new TSM_SELECT_TANK();
            }
            ShowSelectTanks();
            ShowRanking();
            ShowPlayerInfo();
            ShowAwards();
        }

        /// <summary>
        /// The challenge family (32) of the room server; the open screen shows what came.
        /// </summary>
        public static void OnReceiveNetMessage(int cmd, object obj)
        {
            if (obj is TSM_PLAYER_LIST)
            {
                sMplayerList = (TSM_PLAYER_LIST)obj;
            }
            else if (obj is TSM_PLAYER_INFO)
            {
                sPlayerInfo = (TSM_PLAYER_INFO)obj;
            }
            else if (obj is TSM_CONFIG)
            {
                sConfig = (TSM_CONFIG)obj;
            }
            else if (obj is TSM_SELECT_TANK)
            {
                sSelectTank = (TSM_SELECT_TANK)obj;
            }
            else if (obj is TSM_WINNER_LIST_S)
            {
                sSWinnerList = (TSM_WINNER_LIST_S)obj;
            }
            else if (obj is TSM_WINNER_LIST)
            {
                sWinnerList = (TSM_WINNER_LIST)obj;
            }
            else if (obj is TSM_CHALLENGE_COOLDOWN)
            {
                sCooldown = (TSM_CHALLENGE_COOLDOWN)obj;
            }
            else if (obj is TSM_RANKING_MSG)
            {
                SRankMsgQueue.Enqueue((TSM_RANKING_MSG)obj);
            }
            if (sChallengeUI == null)
            {
                return;
            }
            if (obj is TSM_PLAYER_LIST)
            {
                sChallengeUI.ShowRanking();
            }
            else if (obj is TSM_PLAYER_INFO)
            {
                sChallengeUI.ShowPlayerInfo();
            }
            else if (obj is TSM_CONFIG)
            {
                sChallengeUI.ShowAwards();
            }
            else if (obj is TSM_SELECT_TANK)
            {
                sChallengeUI.ShowSelectTanks();
            }
        }

        private void ShowRanking()
        {
            if (sMplayerList == null)
            {
                return;
            }
            List<GameObject> lRows = RankUIPanel.MakeRows(mRankGrid, "ui/Challenge/ChallengeRankItem", sMplayerList.Players.Count);
            for (int i = 0; i < lRows.Count; i++)
            {
                lRows[i].GetComponent<ChallengeRankItem>().Init(sMplayerList.Players[i]);
            }
            if (mSelectEffect != null)
            {
                mSelectEffect.SetActive(false);
            }
        }

        private void ShowPlayerInfo()
        {
            if (sPlayerInfo == null || mPlayerInfoTankPanel == null)
            {
                return;
            }
            List<GameObject> lRows = RankUIPanel.MakeRows(mPlayerInfoTankPanel.transform, "ui/Challenge/ChallengePlayerInfoTankItem", sPlayerInfo.Tanks.Count);
            for (int i = 0; i < lRows.Count; i++)
            {
                lRows[i].GetComponent<ChallengePlayerInfoTankItem>().Init(sPlayerInfo.Tanks[i]);
            }
        }

        private void ShowAwards()
        {
            if (sConfig == null)
            {
                return;
            }
            List<GameObject> lRows = RankUIPanel.MakeRows(mAwardGrid, "ui/Challenge/ChallengeRankAwardItem", sConfig.Awards.Count);
            for (int i = 0; i < lRows.Count; i++)
            {
                lRows[i].GetComponent<ChallengeRankAwardItem>().Init(sConfig.Awards[i], i);
            }
        }

        /// <summary>
        /// A row for each of the player's tanks and the slots of the line-up; the heavy tanks are
        /// counted again as the slots fill.
        /// </summary>
        private void ShowSelectTanks()
        {
            List<DataResearchData> lTanks = DatasResearch.m_NetTankList;
            List<GameObject> lRows = RankUIPanel.MakeRows(mTankGrid, "ui/Challenge/ChallengeSelTankItem", lTanks.Count);
            mTankItems.Clear();
            for (int i = 0; i < lRows.Count; i++)
            {
                ChallengeSelTankItem lItem = lRows[i].GetComponent<ChallengeSelTankItem>();
                lItem.Init(lTanks[i]);
                lItem.UpdateFightPower += OnTankPicked;
                mTankItems.Add(lItem);
            }
            mSlots.Clear();
            mHaveSelectWeightNum = 0;
            for (int i = 0; mSelectedPanel != null && i < MAX_SELECT_TANK; i++)
            {
                ChallengeHaveSelTankItem lSlot = mSelectedPanel.FindChild("Slot" + i).GetComponent<ChallengeHaveSelTankItem>();
                lSlot.UpdateFightPower -= OnTankTakenOut;
                lSlot.UpdateFightPower += OnTankTakenOut;
                lSlot.Init(i < sSelectTank.Tanks.Count ? (int)sSelectTank.Tanks[i] : -1, i == 0, i);
                mSlots.Add(lSlot);
            }
        }

        /// <summary>
        /// A picked tank goes into the first empty slot.
        /// </summary>
        private void OnTankPicked(int TankId, string State)
        {
            for (int i = 0; i < mSlots.Count; i++)
            {
                if (mSlots[i].mId == -1)
                {
                    mSlots[i].Init(TankId, i == 0, i);
                    return;
                }
            }
        }

        /// <summary>
        /// A tank taken out of its slot can be picked again.
        /// </summary>
        private void OnTankTakenOut(int TankId, string State)
        {
            for (int i = 0; i < mTankItems.Count; i++)
            {
                if (mTankItems[i].mTankId == TankId)
                {
                    mTankItems[i].ResetSelect();
                }
            }
        }

        /// <summary>
        /// Adds a tank to the line-up; the result is its place in it, or -1 when it is already
        /// in or the line-up is full.
        /// </summary>
        public int SelectingTank(int TankID)
        {
            if (sSelectTank == null)
            {
                sSelectTank = new TSM_SELECT_TANK();
            }
            List<uint> lTanks = sSelectTank.Tanks;
            if (lTanks.Contains((uint)TankID) || lTanks.Count >= MAX_SELECT_TANK)
            {
                return -1;
            }
            lTanks.Add((uint)TankID);
            return lTanks.Count - 1;
        }

        public void ResetSelectTank(uint TankID)
        {
            if (sSelectTank != null)
            {
                sSelectTank.Tanks.Remove(TankID);
            }
        }

        /// <summary>
        /// The highlight moves onto the ranking row of the player at Index.
        /// </summary>
        public void SetSelectEffect(uint Index)
        {
            RankUIPanel.MoveSelectEffect<ChallengeRankItem>(mSelectEffect, mRankGrid, lRow => lRow.mIndex == Index);
        }
    }
}
