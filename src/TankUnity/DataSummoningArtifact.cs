/*
 * Parses an id and its tip text from one tab-separated row.
 */
namespace TankUnity
{
    /// <summary>
    /// 召唤神器提示 (datas/TankSummoningArtifact 的一行): ID  Tips
    /// </summary>
    public class DataSummoningArtifact
    {
        public int sID;
        public string sTringTips;

        public DataSummoningArtifact(string sData)
        {
            string[] strs = sData.Split('\t');
            sID = int.Parse(strs[0]);
            // Trim drops surrounding spaces and line-ending characters. Any text after a second
            // tab is not included.
            sTringTips = strs[1].Trim();
        }
    }
}
