namespace TankUnity
{
    /// <summary>
    /// 战车科技升级数据 (datas/TankIntensify 的一行).
    /// Id  StrengthLevel  Nation  StrengthType  AddFightPower, then up to four attributes of
    /// ProID  ProType  Value  Name each; a blank ProID ends the list.
    /// </summary>
    public class DataStrength
    {
        public const int MAX_ATTR = 4;

        public int mId;
        public int mStrengthLevel;
        public int mNation;
        public int mStrengthType;
        public int mAddFightPower;
        /// <summary>
        /// {ProID, ProType, Value} per attribute; entries after the last attribute are null.
        /// </summary>
        public int[][] mAttValue1;
        /// <summary>
        /// {Name, Value} per attribute as the upgrade screen shows them; same layout as mAttValue1.
        /// </summary>
        public string[][] mAttrs;

        public DataStrength(string sData)
        {
            string[] strs = sData.Split('\t');
            mId = int.Parse(strs[0]);
            mStrengthLevel = int.Parse(strs[1]);
            mNation = int.Parse(strs[2]);
            mStrengthType = int.Parse(strs[3]);
            mAddFightPower = int.Parse(strs[4]);

            mAttValue1 = new int[MAX_ATTR][];
            mAttrs = new string[MAX_ATTR][];
            for (int i = 0; i < MAX_ATTR; i++)
            {
                int index = 5 + i * 4;
                if (index >= strs.Length || strs[index].Trim().Length == 0)
                {
                    break;
                }
                mAttValue1[i] = new int[] { int.Parse(strs[index]), int.Parse(strs[index + 1]), int.Parse(strs[index + 2]) };
                mAttrs[i] = new string[] { strs[index + 3].Trim(), strs[index + 2].Trim() };
            }
        }
    }
}
