/*
 * Decides whether upgrade hints should show for tank parts, using the shared cooldown list and
 * part list in TankNetDataHolder. Each tab index owns one cooldown entry at the same index and six
 * consecutive parts (tab t covers parts t*6 to t*6+5). A part counts as upgradable when its tab is
 * off cooldown and its level1 is below the cap from MaxLevel. Results are pushed to
 * TipStrengthShow widgets through Show and Hide. Callers reach the lazily created singleton
 * through Cal(); Destory drops it, so the next Cal() builds a new one.
 */
using System;
namespace TankUnity
{
    using System.Collections.Generic;
    using UnityEngine;
    using PROTO_TANK;

    //计算类
    public class StrengthCalculate
    {
        private static StrengthCalculate mCal = null;
        public static StrengthCalculate Cal()
        {
            if (mCal == null)
            {
                mCal = new StrengthCalculate();
            }
            return mCal;
        }

        public static void Destory()
        {
            mCal = null;
        }

        /// <summary>
        /// 配件能否强化
        /// </summary>
        public bool CalInDepotMainUI()
        {
            // Treats each cooldown entry as one tab, so sParts must hold at least six parts per
            // cooldown entry.
            var CoolDownList = TankNetDataHolder.sTankCoolDown;
            if (CoolDownList == null)
                return false;

            int count = CoolDownList.Count;
            TCltIntensifyCoolDown cooldown = null;
            List<Boolean> bList = new List<bool>();
            for (int i = 0; i < count; i++)
			{
                cooldown = CoolDownList[i];
                // A positive ExpirationTime marks the tab as still cooling down.
                if (cooldown.ExpirationTime > 0)//还在冷却期
                {
                    bList.Add(false);
                    continue;
                }
                if (!CheckSixParts(i))//每一个分页
                {
                    bList.Add(false);
                    continue;
                }

                bList.Add(true);
			}

            // Returns true if any tab recorded true; an empty cooldown list yields false.
            count = bList.Count;
            for (int i = 0; i < count; i++)
            {
                if (bList[i])
                    return true;
            }

            return false;
		}

        /// <summary>
        /// 检查6个部件
        /// </summary>
        /// <param name="index">tab index</param>
        /// <returns></returns>
        public bool CheckSixParts(int index)
        {
            var UListParts = TankNetDataHolder.sParts;
            if (UListParts == null)
                return false;

            // For index 2 this scans parts 12 through 17 and returns true at the first part below
            // its cap.
            int end = (index + 1) * 6;
            int start = index * 6;
            for (int i = start; i < end; i++)
            {
                // The absolute part index, not the position within the tab, is passed to MaxLevel.
                if (UListParts[i].level1 < MaxLevel(index, i))
                 return true;
            }
            return false;
        }

        /// <summary>
        /// 检查Tab
        /// </summary>
        /// <param name="sTab"></param>
        /// <param name="sTip"></param>
        public void CheckTab(int sTab, TipStrengthShow sTip)
        {
            var CoolDownList =TankNetDataHolder.sTankCoolDown;
            if (CoolDownList == null)
            {
                sTip.Hide();
                return;
            }
            PROTO_TANK.TCltIntensifyCoolDown cooldown = CoolDownList[sTab];
            // A tab that is still cooling down hides the hint without checking its parts.
            if(cooldown.ExpirationTime > 0)
	        {
                sTip.Hide();
                return;
	        }
            int end = sTab * 6 + 6;
            // count limits the scan to six parts, the same bound that end already gives.
            for (int i = sTab * 6, count = 0; i < end && count < 6; i++,count++)
            {
                if (CheckLeftGrid(sTab, i))
                {
                   sTip.Show();
                   return;
                }
            }
            sTip.Hide();
        }
        /// <summary>
        /// 检查某个小格子
        /// </summary>
        /// <param name="sTab"></param>
        /// <param name="sGridType"></param>
        /// <returns></returns>
        public bool CheckLeftGrid(int sTab, int sGridType)
        {
            var UListParts = TankNetDataHolder.sParts;
            if (UListParts == null)
                return false;
            if(TankNetDataHolder.sTankCoolDown == null)
                return false;
            // Any exception while reading the cooldown entry is caught, and the check then goes on
            // to the part level comparison.
            try
            {
                PROTO_TANK.TCltIntensifyCoolDown cooldown = TankNetDataHolder.sTankCoolDown[sTab];
                if (cooldown.ExpirationTime > 0)
                    return false;
            }
            catch(Exception e)
            {
                e.GetBaseException();
            }
            
            if (UListParts[sGridType].level1 < MaxLevel(sTab, sGridType))
                return true;
            return false;
        }

        /// <summary>
        /// Shows or hides the hint for a single part, using the same rule as CheckLeftGrid.
        /// </summary>
        public void CheckGradeUpBtn(int sTab, int sGridType, TipStrengthShow gm)
        {
            if (CheckLeftGrid(sTab, sGridType))
            {
                gm.Show();
            }
            else
            {
                gm.Hide();
            }
        }

        /// <summary>
        /// 坦克有无MaxLevel设置
        /// </summary>
        /// <param name="sTab"></param>
        /// <param name="sGridType"></param>
        /// <returns></returns>
        int MaxLevel(int sTab, int sGridType)
        {
            // Starts at 0, so for tabs other than 1 and 2 the cap is simply the GetMaxStrengthLv
            // value when that is positive.
            int maxStrengthLv = 0;
            switch (sTab)
            {
                // Tab 1 gets a floor of 10 when HasThisTankType(1) is false; tab 2 gets it when
                // type 2 is missing but type 1 is present. For example, tab 2 with type 1 present
                // and GetMaxStrengthLv returning 6 gives Max(6, 10) = 10.
                case 1:
                    if (!TankNetDataHolder.HasThisTankType(sTab)) maxStrengthLv = 10;
                    break;
                case 2:
                    if (!TankNetDataHolder.HasThisTankType(sTab) && TankNetDataHolder.HasThisTankType(1)) maxStrengthLv = 10;
                    break;
            } maxStrengthLv = Mathf.Max(TankNetDataHolder.GetMaxStrengthLv(sTab, sGridType), maxStrengthLv);

            return maxStrengthLv;
        }
    }
}
