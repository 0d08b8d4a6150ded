/*
 * Parses one tab-separated consumption row into six integer fields.
 */
namespace TankUnity
{
    /// <summary>
    /// 战车科技升级消耗 (datas/TankIntensifyConsume 的一行).
    /// Id  StrengthLevel  StrengthType  Cost  CoolTime  LimitLevel
    /// </summary>
    public class DataStrengthConsume
    {
        public int mId;
        public int mStrengthLevel;
        public int mStrengthType;
        public int mCost;               //消耗金币
        public int mCoolTime;           //增加的冷却时间(秒)
        public int mLimitLevel;         //所需等级

        public DataStrengthConsume(string sData)
        {
            // Columns 0 to 5 must all be integers or int.Parse throws, while extra columns are
            // ignored. Columns reading 3, 2, 1, 500, 60 and 10 give level 2, a cost of 500, 60
            // seconds and a level limit of 10.
            string[] strs = sData.Split('\t');
            mId = int.Parse(strs[0]);
            mStrengthLevel = int.Parse(strs[1]);
            mStrengthType = int.Parse(strs[2]);
            mCost = int.Parse(strs[3]);
            mCoolTime = int.Parse(strs[4]);
            mLimitLevel = int.Parse(strs[5]);
        }
    }
}
