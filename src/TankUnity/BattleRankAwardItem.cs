/*
 * Shows one reward tier in a ranking reward list. Awake caches the child widgets by name, and Init
 * fills them from a gift entry using the item data table. A click opens the shared award detail
 * view for the tier's first item.
 */
using UnityEngine;
using ProtoMsg = PROTO_RANK_BATTLE_POINT;

namespace TankUnity
{
    /// <summary>
    /// /// 对战宝箱奖励
    /// </summary>
    public class BattleRankAwardItem : MonoBehaviour
    {

        private UISprite mAward;
        private UISprite mAwardBg;
        private UISprite mBg;
        private UILabel mRank;
        private UISprite mRankSprite;
        private UILabel mAwardNum;
        /// <summary>
        /// Item table key of the first gift item; Init sets it and OnClick passes it to the detail
        /// view.
        /// </summary>
        private string mResId;

        void Awake()
        {
            mAward = transform.FindChild("Award").GetComponent<UISprite>();
            mBg = transform.FindChild("Bg").GetComponent<UISprite>();
            mRank = transform.FindChild("Rank").GetComponent<UILabel>();
            mRankSprite = transform.FindChild("RankSprite").GetComponent<UISprite>();
            mAwardBg = transform.FindChild("AwardBg").GetComponent<UISprite>();
            mAwardNum = transform.FindChild("AwardNum").GetComponent<UILabel>();
        }

        public void Init(ProtoMsg.GIFT_INSTANCE data, uint no, int index)
        {
            // Only the first item of the gift is shown. Its numeric id becomes the string key for
            // the item table.
            mResId = data.items[0].id + string.Empty;
            string[] detail = (string[])DataManager.s_ItemData[mResId];
            uint color = 0;
            int icon = 0;
            // Without a table row the icon and quality background keep their previous sprites; the
            // count and rank are still set below.
            if (detail != null)
            {
                // Column 8 holds the icon sprite number and column 13 the quality colour. For
                // example, colour 3 selects background "QBG2".
                icon = int.Parse(detail[8]);
                if (!string.IsNullOrEmpty(detail[13]))
                {
                    color = uint.Parse(detail[13]);
                }
                mAward.spriteName = icon + string.Empty;
                if (mAwardBg)
                {
                    mAwardBg.spriteName = "QBG" + (color - 1);
                }
            }
            mAwardNum.text = "X" + data.items[0].number + string.Empty;
            // Ranks 1 to 3 get a medal sprite "F1".."F3", background "FB1".."FB3" and an empty
            // rank label.
            if (data.rank <= 3)
            {
                mRankSprite.spriteName = "F" + data.rank;
                mRankSprite.gameObject.SetActive(true);
                mBg.spriteName = string.Format("FB{0}", data.rank.ToString());
                mRank.text = string.Empty;
            }
            else
            {
                mBg.spriteName = "FB";
                mRankSprite.gameObject.SetActive(false);
                // Other tiers show a grey range from no + 1 to rank; for example, no 3 and rank 10
                // give 第4-10名.
                mRank.text = "[C1C1C1]" + Str.L("第") + (no + 1) + "-" + data.rank + Str.L("名") + "[-]";
            }
        }

        private void OnClick()
        {
            // The detail view is activated before Refresh so the refreshed content is visible.
            if (RankUIPanel.s_AcitivityAwardDetail.gameObject.activeSelf == false)
            {
                RankUIPanel.s_AcitivityAwardDetail.gameObject.SetActive(true);
            }
            RankUIPanel.s_AcitivityAwardDetail.Refresh(mResId);
        }
    }
}
