/*
 * Fills one row of the challenge rank reward table. Init picks the row's award sprite from its
 * index t and shows the rank, either as a single-rank sprite, with background names for ranks 1 to
 * 3, or as a "begin-end" range label. It then fills three fixed reward slots from info.Items,
 * reading each item's icon from column 8 and its quality from column 13 of its
 * DataManager.s_ItemData row. Slots without an item are hidden.
 */
using System;
using UnityEngine;
using PROTO_CLIENT_CHALLENGE;

namespace TankUnity
{
    public class ChallengeRankAwardItem : MonoBehaviour
    {
        private UISprite mAward;
        private UISprite mAward1;
        private UISprite mAward1Bg;
        private UILabel mAward1Num;
        private UISprite mAward2;
        private UISprite mAward2Bg;
        private UILabel mAward2Num;
        private UISprite mAward3;
        private UISprite mAward3Bg;
        private UILabel mAward3Num;
        private UISprite mBg;
        private UILabel mRank;
        private UISprite mRankSprite;

        void Awake()
        {
            mAward = transform.FindChild("Award").GetComponent<UISprite>();
            mAward1 = transform.FindChild("Award1").GetComponent<UISprite>();
            mAward1Bg = transform.FindChild("Award1Bg").GetComponent<UISprite>();
            mAward1Num = transform.FindChild("Award1Num").GetComponent<UILabel>();
            mAward2 = transform.FindChild("Award2").GetComponent<UISprite>();
            mAward2Bg = transform.FindChild("Award2Bg").GetComponent<UISprite>();
            mAward2Num = transform.FindChild("Award2Num").GetComponent<UILabel>();
            mAward3 = transform.FindChild("Award3").GetComponent<UISprite>();
            mAward3Bg = transform.FindChild("Award3Bg").GetComponent<UISprite>();
            mAward3Num = transform.FindChild("Award3Num").GetComponent<UILabel>();
            mBg = transform.FindChild("Bg").GetComponent<UISprite>();
            mRank = transform.FindChild("Rank").GetComponent<UILabel>();
            mRankSprite = transform.FindChild("RankSprite").GetComponent<UISprite>();
        }

        public void Init(TAward info, int t)
        {
            // t is zero-based: t = 0 gives "Award1".
            mAward.spriteName = "Award" + (t + 1);
            // A single rank such as 2 to 2 shows sprite "FR2" and background "Yin"; single ranks
            // above 3 keep whatever background the row had.
            if (info.BeginIndx == info.EndIndx)
            {
                mRank.text = string.Empty;
                mRankSprite.spriteName = "FR" + info.BeginIndx;
                mRankSprite.gameObject.SetActive(true);
                switch (info.BeginIndx)
                {
                    case 1:
                        mBg.spriteName = "Jin";
                        break;
                    case 2:
                        mBg.spriteName = "Yin";
                        break;
                    case 3:
                        mBg.spriteName = "Tong";
                        break;
                }
            }
            else
            {
                // A range such as 4 to 10 shows "4-10" between the two Str.L texts, hides the rank
                // sprite and uses the "PT" background.
                mRank.text = Str.L("第")+info.BeginIndx + "-" + info.EndIndx + Str.L("名");
                mRankSprite.gameObject.SetActive(false);
                mBg.spriteName = "PT";
            }
            string id = string.Empty;
            int icon = 0;
            uint quality = 0;
            // Always three passes; items after the third are not shown.
            for (int i = 0; i < 3; i++)
            {
                if (i < info.Items.Count)
                {
                    id = info.Items[i].Id + string.Empty;
                    // The row is a string array keyed by the id as text; int.Parse on column 8
                    // throws if that column is not a number.
                    string[] datas = (string[])DataManager.s_ItemData[id];
                    if (datas != null)
                    {
                        icon = int.Parse(datas[8]);
                        // An empty column 13 leaves the quality as it was.
                        if (!string.IsNullOrEmpty(datas[13]))
                        {
                            quality = uint.Parse(datas[13]);
                        }
                    }
                    if (i == 0)
                    {
                        // The icon number is used directly as the sprite name, so icon 305 gives
                        // sprite "305".
                        mAward1.spriteName = icon + string.Empty;
                        ChallengeAwardItemClick pc1 = mAward1.GetComponent<ChallengeAwardItemClick>();
                        if (pc1)
                        {
                            // Passes the item id to the click handler so the detail view can show
                            // this reward.
                            pc1.mResId = id;
                        }
                        // A count of 5 shows "x5".
                        mAward1Num.text = "x" + info.Items[i].Count;
                        mAward1.gameObject.SetActive(true);
                        if (mAward1Bg)
                        {
                            // The background index is quality minus 1: quality 3 gives "QBG2".
                            mAward1Bg.spriteName = "QBG" + (quality - 1);
                        }
                        mAward1Bg.gameObject.SetActive(true);
                    }
                    else if (i == 1)
                    {
                        mAward2.spriteName = icon + string.Empty;
                        ChallengeAwardItemClick pc2 = mAward2.GetComponent<ChallengeAwardItemClick>();
                        if (pc2)
                        {
                            pc2.mResId = id;
                        }
                        mAward2Num.text = "x" + info.Items[i].Count;
                        mAward2.gameObject.SetActive(true);
                        if (mAward2Bg)
                        {
                            mAward2Bg.spriteName = "QBG" + (quality - 1);
                        }
                        mAward2Bg.gameObject.SetActive(true);
                    }
                    else if (i == 2)
                    {
                        mAward3.spriteName = icon + string.Empty;
                        ChallengeAwardItemClick pc3 = mAward3.GetComponent<ChallengeAwardItemClick>();
                        if (pc3)
                        {
                            pc3.mResId = id;
                        }
                        mAward3Num.text = "x" + info.Items[i].Count;
                        mAward3.gameObject.SetActive(true);
                        if (mAward3Bg)
                        {
                            mAward3Bg.spriteName = "QBG" + (quality - 1);
                        }
                        mAward3Bg.gameObject.SetActive(true);
                    }
                }
                else
                {
                    // With only two items, the first two slots are filled here and the third is
                    // hidden and its count cleared.
                    if (i == 0)
                    {
                        mAward1.gameObject.SetActive(false);
                        mAward1Num.text= string.Empty;
                        mAward1Bg.gameObject.SetActive(false);
                    }
                    else if (i == 1)
                    {
                        mAward2.gameObject.SetActive(false);
                        mAward2Num.text = string.Empty;
                        mAward2Bg.gameObject.SetActive(false);
                    }
                    else if (i == 2)
                    {
                        mAward3.gameObject.SetActive(false);
                        mAward3Num.text = string.Empty;
                        mAward3Bg.gameObject.SetActive(false);
                    }
                    
                }
            }
        }
    }
}
