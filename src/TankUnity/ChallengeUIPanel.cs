using System.Collections.Generic;
using UnityEngine;
using PROTO_CLIENT_CHALLENGE;

namespace TankUnity
{
    /// <summary>
    /// 挑战: the challenge ranking screen. The last messages of the challenge family (32) are
    /// kept in the statics (GameManager clears them at logout); the line-up being chosen is
    /// sSelectTank, at most MAX_SELECT_TANK tanks.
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
            if (mSelectEffect == null || mRankGrid == null)
            {
                return;
            }
            ChallengeRankItem[] lRows = mRankGrid.GetComponentsInChildren<ChallengeRankItem>();
            for (int i = 0; i < lRows.Length; i++)
            {
                if (lRows[i].mIndex == Index)
                {
                    mSelectEffect.transform.parent = lRows[i].transform;
                    mSelectEffect.transform.localPosition = Vector3.zero;
                    mSelectEffect.SetActive(true);
                    return;
                }
            }
            mSelectEffect.SetActive(false);
        }
    }
}
