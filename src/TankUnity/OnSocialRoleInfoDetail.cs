/*
 * Fills a role-detail panel from a PROTO_FRIEND.TSM_FRIEND_DETAIL record. Awake resolves every
 * label once by a fixed child path. InitRoleInfo then writes each field, attaching localized unit
 * suffixes, scaling the stored integers into percentages or decimals, and guarding against
 * divide-by-zero and non-positive values. Every write is skipped when its label is null, so Awake
 * must run before InitRoleInfo, or nothing is written at all.
 */
using UnityEngine;
using System;

namespace TankUnity
{
    public class OnSocialRoleInfoDetail : MonoBehaviour
    {
        private UILabel mMingCheng;
        private UILabel mUserID;
        private UILabel mNotVip;
        private UILabel mZhanDou;
        private UILabel mJunXian;
        private UILabel mShengli;
        private UILabel mJunxianJingyan;
        private UILabel mShibai;
        private UILabel mYanfaDengji;
        private UILabel mJianDi;
        private UILabel mYanfaJingyan;
        private UILabel mSunHui;
        private UILabel mMvp;
        private UILabel mMingZhong;
        private UILabel mDanCiJiandi;
        private UILabel mShengLv;
        private UILabel mPingJunMeichang;
        private UILabel mDanCiShanghai;
        private UILabel mChuangJianShijian;
        private UILabel mZhanDouShijian;
        private UILabel mScore;
		private UILabel mZhanDui;

        /// <summary>
        /// These paths must match the prefab hierarchy. If a path is missing, FindChild returns
        /// null and the chained GetComponent call throws.
        /// </summary>
        void Awake()
        {
            mZhanDui = transform.FindChild("MingChengObject/ZhanDuiLable").GetComponent<UILabel>();
            mMingCheng = transform.FindChild("MingChengObject/MingChengLable").GetComponent<UILabel>();
            mNotVip = transform.FindChild("MingChengObject/NotVIPLable").GetComponent<UILabel>();
            mUserID = transform.FindChild("MingChengObject/UserIDChengLable").GetComponent<UILabel>();
            mZhanDou = transform.FindChild("Contents/ZhanDouObject/ZhanDouLable").GetComponent<UILabel>();
            mJunXian = transform.FindChild("Contents/ZhanDouObject/JunXianLable").GetComponent<UILabel>();
            mShengli = transform.FindChild("Contents/ShengLiObject/ShengLiLable").GetComponent<UILabel>();
            mJunxianJingyan = transform.FindChild("Contents/ShengLiObject/JunXianJingYanLable").GetComponent<UILabel>();
            mShibai = transform.FindChild("Contents/ShiBaiObject/ShiBaiLable").GetComponent<UILabel>();
            mYanfaDengji = transform.FindChild("Contents/ShiBaiObject/YanFaDengJiLable").GetComponent<UILabel>();
            mJianDi = transform.FindChild("Contents/JianDiObject/JianDiLable").GetComponent<UILabel>();
            mYanfaJingyan = transform.FindChild("Contents/JianDiObject/YanFaJingYanLable").GetComponent<UILabel>();
            mSunHui = transform.FindChild("Contents/SunHuiObject/SunHuiLable").GetComponent<UILabel>();
            mMvp = transform.FindChild("Contents/SunHuiObject/MVPLable").GetComponent<UILabel>();
            mMingZhong = transform.FindChild("Contents/MingZhongObject/MingZhongLable").GetComponent<UILabel>();
            mDanCiJiandi = transform.FindChild("Contents/MingZhongObject/DianCiJianDiLable").GetComponent<UILabel>();
            mShengLv = transform.FindChild("Contents/ShengLvObject/ShengLvLable").GetComponent<UILabel>();
            mPingJunMeichang = transform.FindChild("Contents/ShengLvObject/PingJunMeiChangLable").GetComponent<UILabel>();
            mDanCiShanghai = transform.FindChild("Contents/DanCiObject/DianCiChangHaiLable").GetComponent<UILabel>();
            mChuangJianShijian = transform.FindChild("ShiJian/ChuangJianTimeTable").GetComponent<UILabel>();
            mZhanDouShijian = transform.FindChild("ShiJian/ZhanDouShiJianTable").GetComponent<UILabel>();
            mScore = transform.FindChild("Contents/ZhanJiObject/ZhanJiLable").GetComponent<UILabel>();
        }

        /// <summary>
        /// Fields are written independently, so adding a stat means adding one label lookup in
        /// Awake and one guarded block here.
        /// </summary>
        public void InitRoleInfo(PROTO_FRIEND.TSM_FRIEND_DETAIL tInfo)
        {
			if(null != mZhanDui)
			{
				mZhanDui.text = tInfo.CorpsName;
			}
            
            if (mMingCheng)
            {
                mMingCheng.text = tInfo.szName;
            }

            if (mUserID)
            {
                mUserID.text = tInfo.szID;
            }
            
            if (mNotVip)
            {
                // A VIP level of zero or below selects the first string; any positive level
                // selects the second.
                if (tInfo.uVipLevel <= 0)
                {
                    mNotVip.text = Str.L("普通玩家");
                }
                else
                {
                    mNotVip.text = Str.L("VIP玩家");
                }
            }

            if (mZhanDou)
            {
                // Counts are shown as the raw number followed by a localized unit, for example 120
                // plus the unit.
                mZhanDou.text = tInfo.unFightCount + Str.L("场");
            }

            if (mJunXian)
            {
                // unLevel is used as a 1-based index into DataManager.TankRankName: level 1 reads
                // entry 0.
                mJunXian.text = DataManager.TankRankName[Convert.ToInt32(tInfo.unLevel) - 1].ToString();
            }

            if (mShengli)
            {
                mShengli.text = tInfo.unWinningCount + Str.L("场");
            }

            if (mJunxianJingyan)
            {
                // Shown as current over required experience, e.g. "350/1000".
                mJunxianJingyan.text = tInfo.unExp + "/" + tInfo.unUpExp;
            }

            if (mShibai)
            {
                mShibai.text = tInfo.unLostCount + Str.L("场");
            }

            if (mYanfaDengji)
            {
                mYanfaDengji.text = tInfo.unDevelop + "";
            }

            if (mJianDi)
            {
                mJianDi.text = tInfo.unKillCount + Str.L("辆");
            }

            if (mYanfaJingyan)
            {
                mYanfaJingyan.text = tInfo.unDevelopExp + "";
            }

            if (mSunHui)
            {
                mSunHui.text = tInfo.unDieCount + Str.L("次");
            }

            if (mMvp)
            {
                mMvp.text = tInfo.unMvpCount + Str.L("次");
            }

            if (mMingZhong)
            {
                // unAtkOdds is stored multiplied by 1000: 45678 becomes 45.678 and is shown as
                // "45.68%". A value of zero or below is shown as a bare "0" with no percent sign.
                if (tInfo.unAtkOdds <= 0)
                {
                    mMingZhong.text = "0";
                }
                else
                {
                    mMingZhong.text = string.Format("{0}%", ((float)tInfo.unAtkOdds / 1000f).ToString("F2"));
                }
            }

            if (mDanCiJiandi)
            {
                mDanCiJiandi.text = tInfo.unOneKillCount + "";
            }

            if (mShengLv)
            {
                // This guard keeps the division from running with a zero fight count. Example: 37
                // wins out of 50 fights gives 74.0, shown as "74.0%".
                if (tInfo.unFightCount <= 0 || tInfo.unWinningCount <= 0)
                {
                    mShengLv.text = 0 + "";
                }
                else
                {
                    mShengLv.text = string.Format("{0}%", ((float)tInfo.unWinningCount / (float)tInfo.unFightCount * 100f).ToString("F1"));
                }
            }

            if (mPingJunMeichang)
            {
                // unMeanKillCount is stored in hundredths: 1234 becomes 12.34 and is shown as
                // "12.3". Zero or below is printed as the raw integer.
                if (tInfo.unMeanKillCount <= 0)
                {
                    mPingJunMeichang.text = tInfo.unMeanKillCount + "";
                }
                else
                {
                    mPingJunMeichang.text = ((float)tInfo.unMeanKillCount / 100f).ToString("F1");
                }
            }

            if (mDanCiShanghai)
            {
                mDanCiShanghai.text = tInfo.unOneDamage + "";
            }

            if (mChuangJianShijian)
            {
                // Both times are appended as received, after a localized prefix, with no date
                // formatting here.
                mChuangJianShijian.text = Str.L("创建时间") + tInfo.creatTime;
            }

            if (mZhanDouShijian)
            {
                mZhanDouShijian.text = Str.L("最后战斗时间") + tInfo.lastBattleTime;
            }

            if (mScore)
            {
                mScore.text = tInfo.unstandings + "";
            }
        }
    }
}
