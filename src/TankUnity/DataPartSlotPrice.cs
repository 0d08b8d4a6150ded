using System.Collections.Generic;

namespace TankUnity
{
    /// <summary>
    /// 配件槽开启价格 (datas/SlottedPrice 的一行): TankLv, then Money  Rmb  Hejing for each slot,
    /// the first group being the price of slot 0.
    /// </summary>
    public class DataPartSlotPrice
    {
        public int sTankLv;
        public List<SlotPrice> mSlots;

        public DataPartSlotPrice(string sData)
        {
            string[] strs = sData.Split('\t');
            sTankLv = int.Parse(strs[0]);
            mSlots = new List<SlotPrice>();
            for (int i = 1; i + 2 < strs.Length; i += 3)
            {
                SlotPrice price = new SlotPrice();
                price.sMoney = int.Parse(strs[i]);
                price.sRmb = int.Parse(strs[i + 1]);
                price.sHejing = int.Parse(strs[i + 2]);
                mSlots.Add(price);
            }
        }
    }
}
