using System.Collections.Generic;

namespace TankUnity
{
    /// <summary>
    /// 研发数据: the player's own tanks (TankNetDataHolder.sTanks) joined with their rows of
    /// DataManager.s_TankList.
    /// </summary>
    public static class DatasResearch
    {
        /// <summary>
        /// One copy of the table row per owned tank, in the order of sTanks, with m_InsTankId set to
        /// the tank's instance id. Tanks without a table row are left out. Built on each read, so it
        /// follows the latest tank list.
        /// </summary>
        public static List<DataResearchData> m_NetTankList
        {
            get
            {
                List<DataResearchData> list = new List<DataResearchData>();
                if (TankNetDataHolder.sTanks == null || DataManager.s_TankList == null)
                {
                    return list;
                }
                for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
                {
                    DataResearchData data = DataManager.s_TankList[TankNetDataHolder.sTanks[i].StdID + string.Empty] as DataResearchData;
                    if (data != null)
                    {
                        data = data.Clone();
                        data.m_InsTankId = TankNetDataHolder.sTanks[i].Id;
                        list.Add(data);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 战车配置ID of the owned tank with this instance id; 0 when the player has no such tank.
        /// </summary>
        public static int GetNetTankId(string insTankId)
        {
            if (TankNetDataHolder.sTanks != null)
            {
                for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
                {
                    if (TankNetDataHolder.sTanks[i].Id == insTankId)
                    {
                        return (int)TankNetDataHolder.sTanks[i].StdID;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 开火类型 (FireType) of a tank from its table row; a tank without a row fires the common way.
        /// </summary>
        public static int GetFireType(int stdTankId)
        {
            DataResearchData data = DataManager.s_TankList == null ? null : DataManager.s_TankList[stdTankId + string.Empty] as DataResearchData;
            if (data != null)
            {
                return data.m_AttackType;
            }
            return (int)FireType.FireType_0_Common;
        }
    }
}
