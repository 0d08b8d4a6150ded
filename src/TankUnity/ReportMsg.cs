namespace TankUnity
{
    /// <summary>
    /// 战报: one player's line of the battle report, as the report messages update it.
    /// </summary>
    public class ReportMsg
    {
        public string Id;
        public string Name;
        public string type;
        public int Index;
        public int Camp;
        public bool IsEnemy;
        public int Kill;
        public int Dead;
        public int Attack;
        public int Damage;
        public int Mvp;
        public int Evolution;
        public int IntensifyStar;
        public int MutationSuc;
        public int MutationBeSuc;

        public ReportMsg()
        {
        }
    }
}
