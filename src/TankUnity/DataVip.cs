namespace TankUnity
{
    /// <summary>
    /// VIP 特权 (datas/TankVIPData 的一行): Vip  Dec1 .. Dec7; an empty Dec is no perk.
    /// </summary>
    public class DataVip
    {
        public int mVip;
        public string mDec1;
        public string mDec2;
        public string mDec3;
        public string mDec4;
        public string mDec5;
        public string mDec6;
        public string mDec7;

        public DataVip(string sData)
        {
            string[] strs = sData.Split('\t');
            mVip = int.Parse(strs[0]);
            mDec1 = strs[1].Trim();
            mDec2 = strs[2].Trim();
            mDec3 = strs[3].Trim();
            mDec4 = strs[4].Trim();
            mDec5 = strs[5].Trim();
            mDec6 = strs[6].Trim();
            mDec7 = strs[7].Trim();
        }
    }
}
