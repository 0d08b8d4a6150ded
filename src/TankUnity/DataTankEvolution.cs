/*
 * Parses one evolution row of seventeen tab-separated columns into stats and costs. Each row is
 * identified by tank configuration id and level.
 */
namespace TankUnity
{
    /// <summary>
    /// 战车进阶 (datas/TankEvolution 的一行).
    /// Id  Level  Name  Hp  Attack  Speed  FrontArmor  SideArmor  AfterArmor  FightingForce
    /// Exp  IsOpenValue  God  Alloy  Damon  Material  Count
    /// </summary>
    public class DataTankEvolution
    {
        public int mId;                 //战车配置ID
        public int mLevel;              //进阶等级
        public string mName;
        public int mHp;
        public int mAttack;
        public int mSpeed;
        public int mFrontArmor;
        public int mSideArmor;
        public int mAfterArmor;
        public int FightingForce;       //战斗力加成
        public int mExp;                //所需经验
        public int mIsOpenValue;        //货币类型 OpenValueType: 5 金币 6 合金 7 钻石
        public int mGod;                //所需金币
        public int mAlloy;              //所需合金
        public int mDamon;              //所需钻石
        public int mMaterial;           //所需材料道具ID
        public int mCount;              //所需材料个数

        public DataTankEvolution(string sData)
        {
            // Columns 0 to 16 fill the fields in their declared order. All columns except Name go
            // through int.Parse, which throws on a blank or non-numeric cell. It accepts
            // surrounding white space, so a carriage return left on the Count column still parses.
            // Name is trimmed.
            string[] strs = sData.Split('\t');
            mId = int.Parse(strs[0]);
            mLevel = int.Parse(strs[1]);
            mName = strs[2].Trim();
            mHp = int.Parse(strs[3]);
            mAttack = int.Parse(strs[4]);
            mSpeed = int.Parse(strs[5]);
            mFrontArmor = int.Parse(strs[6]);
            mSideArmor = int.Parse(strs[7]);
            mAfterArmor = int.Parse(strs[8]);
            FightingForce = int.Parse(strs[9]);
            mExp = int.Parse(strs[10]);
            mIsOpenValue = int.Parse(strs[11]);
            mGod = int.Parse(strs[12]);
            mAlloy = int.Parse(strs[13]);
            mDamon = int.Parse(strs[14]);
            mMaterial = int.Parse(strs[15]);
            mCount = int.Parse(strs[16]);
        }
    }
}
