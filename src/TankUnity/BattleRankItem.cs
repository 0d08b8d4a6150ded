/*
 * Renders one row of the battle-point ranking. Awake looks up the child widgets, and Init fills
 * them from a ranking result row: medal background and cup for places 1 to 3, and colour FFBA00
 * when the row is the local player. Clicking another player's row asks the rank panel to highlight
 * it by its index.
 */
using UnityEngine;
using ProtoMsg = PROTO_RANK_BATTLE_POINT;

namespace TankUnity
{
    /// <summary>
    /// /// 对战排行
    /// </summary>
    public class BattleRankItem : MonoBehaviour
    {

        private Transform mBgs;
        private UISprite mNBbg;
        private UISprite mNBFlag;
        private UISprite mNomalFlag;
        private UILabel mJifen;
        private UILabel mName;
        private UILabel mNumber;
        private UISprite mSelect;

        /// <summary>
        /// Rank position from the row data; OnClick passes it to RankUIPanel.SetSelectEffect to
        /// choose which row to highlight.
        /// </summary>
        public uint mIndex;

        /// <summary>
        /// Player id of the row, compared with the local summoner id so clicks on the player's own
        /// row are ignored.
        /// </summary>
        private string mRoleId;

        void Awake()
        {
            mBgs = transform.FindChild("BGs");
            // The medal background and cup sprites are only looked up when a "BGs" child exists.
            if (mBgs)
            {
                mNBbg = mBgs.FindChild("NBBG").GetComponent<UISprite>();
                mNBFlag = mBgs.FindChild("NBFLag").GetComponent<UISprite>();
                mNomalFlag = mBgs.FindChild("NOMALNG").GetComponent<UISprite>();
            }
            mJifen = transform.FindChild("Jifen").GetComponent<UILabel>();
            mName = transform.FindChild("Name").GetComponent<UILabel>();
            mNumber = transform.FindChild("Number").GetComponent<UILabel>();
            mSelect = transform.FindChild("Select").GetComponent<UISprite>();

        }

        public void Init(ProtoMsg.TRankingResultRow data)
        {
            // The highlight is hidden on every Init, so a reused row does not keep an earlier
            // selection.
            mSelect.gameObject.SetActive(false);
            mRoleId = data.id;
            mIndex = data.index;
            // Index 1, 2 and 3 pick the matching medal background and cup; any other index shows
            // the plain background and hides the cup.
            switch (data.index)
            {
                case 1:
                    mNBbg.spriteName = "First";
                    mNBFlag.gameObject.SetActive(true);
                    mNBFlag.spriteName = "FirstCup";
                    break;
                case 2:
                    mNBbg.spriteName = "Second";
                    mNBFlag.gameObject.SetActive(true);
                    mNBFlag.spriteName = "SecondCup";
                    break;
                case 3:
                    mNBbg.spriteName = "Third";
                    mNBFlag.gameObject.SetActive(true);
                    mNBFlag.spriteName = "ThirdCup";
                    break;
                default:
                    mNBbg.spriteName = "NormalFlag";
                    mNBFlag.gameObject.SetActive(false);
                    break;
            }
            // The local player's row uses FFBA00 for number, name and points whatever the rank.
            if (data.id.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                mNumber.text = "[FFBA00]" + data.index + "[-]";
                mName.text = "[FFBA00]" + data.name + "[-]";
                mJifen.text = "[FFBA00]" + data.point + "[-]";
            }
            else
            {
                // For other players only the number colour depends on rank: black for the top
                // three, grey below. Name and points are always grey.
                if (data.index <= 3)
                {
                    mNumber.text = "[000000]" + data.index + "[-]";
                }
                else
                {
                    mNumber.text = "[C1C1C1]" + data.index + "[-]";
                }
                mName.text = "[C1C1C1]" + data.name + "[-]";
                mJifen.text = "[C1C1C1]" + data.point + "[-]";
            }
        }

        void Start()
        {

        }

        void Update()
        {

        }

        private void OnClick()
        {
            // Clicking the local player's own row does nothing.
            if (mSelect && !mRoleId.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                RankUIPanel.sRankUIPanel.SetSelectEffect(mIndex);
            }
        }
    }
}
