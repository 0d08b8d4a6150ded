/*
 * Holds one tank's configuration as public fields, with no logic except copying. Every field is an
 * int, a bool or a string, so an instance holds no references to other mutable objects. A table
 * row acts as the shared template, and Clone produces the per-tank copy whose m_InsTankId can be
 * set without touching the row.
 */
namespace TankUnity
{
    /// <summary>
    /// 战车配置数据 (datas/TankList 的一行), filled column by column in DataManager.ReadTankData.
    /// DatasResearch gives a copy per owned tank; the row of a tank the player owns carries its
    /// instance id in m_InsTankId (DepotManager sets it as the tank list arrives).
    /// </summary>
    public class DataResearchData
    {
        public int m_TankId;                    //战车ID
        public string m_InsTankId;              //玩家战车的实例ID (玩家拥有这辆坦克时)
        public string m_TankName;
        public int m_IsGold;
        public int m_TankContry;                //国家
        public int m_TankType;                  //类型
        public int m_TankLevel;
        public int m_TankModelId;
        public int m_IsOuterGold;
        public int m_GunBarrelStrengthMax;
        public int m_TurretStrengthMax;
        public int m_WheelStrengthMax;
        public int m_PreWearStrengthMax;
        public int m_SideWearStrengthMax;
        public int m_BackWearStrengthMax;
        public int m_HpMax;
        public int m_PreArmor;
        public int m_SideArmor;
        public int m_BackArmor;
        public int m_ExtraDeductRate;
        public int m_PreJumpRate;
        public int m_SideJumpRate;
        public int m_BackJumpRate;
        public int m_PreParry;
        public int m_SideParry;
        public int m_BackParry;
        public int m_Attack;
        public int m_ReloadBulletTime;
        public int m_BulletAccuracy;
        public int m_StandardRadius;
        public int m_MoveRing;
        public int m_RotateRing;
        public int m_FireRing;
        public int m_ShakeRate;
        public int m_ShakeCycle;
        public int m_RingExpansionSpeed;
        public int m_RingGoBackSpeed;
        public int m_BodyMoveSpeed;
        public int m_BodyRotateSpeed;
        public int m_TurretRotateSpeed;
        public int m_BulletDamageSpeed;
        public int m_BulletDamageRate;
        public int m_WheelDamageRate;
        public int m_EnginDamageRate;
        public int m_DurableMax;
        public int m_DevTankConExp;             //研发所需经验
        public int m_DevTankConSilver;          //研发所需银币
        public int m_DevTankFrontId1;
        public int m_DevTankFrontId2;
        public int m_DevTankFrontId3;
        public int m_DevTankFrontId4;
        public int m_DevTankLevel;
        public int m_TankKeepTime;              //限时战车的时长(秒)
        public bool m_TankIsLock;
        public int m_TankIconId;
        public int m_TankJunXianLevel;          //所需军衔等级
        public int m_TankFightExpAdd;
        public int m_TankFightSilverAdd;
        public int m_Default_Unit_Slot_59;      //默认配件槽数
        public int m_Max_Unit_Slot_60;          //最大配件槽数
        public int m_YanFa_Lv_61;
        public int m_Sell_State_62;
        public int m_TankSellType;              //出售货币类型 1 金币 2 钻石
        public int m_TankSellPrice;
        public int m_AttackType;                //FireType
        public int m_TankSingleCD;
        public int m_TankSimpleSingleCD;
        public int m_TankSimpleCount;
        public int m_AttackRange;
        public int mDevelopGoodID;              //研发所需道具
        public int mDevelopGoodNum;
        public int m_KeJi_PaoGuan;
        public int m_KeJi_PaoTa;
        public int m_KeJi_LvDai;
        public int m_KeJi_HuJia_Qian;
        public int m_KeJi_HuJia_Ce;
        public int m_KeJi_HuJia_Hou;
        public int m_Add_Fight_Power;

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every field is a value type or an immutable
        /// string, so the copy shares nothing that can change. Setting m_InsTankId or any other
        /// field on the copy leaves the original untouched. For example, giving a cloned row an
        /// instance id keeps the table row's m_InsTankId as it was.
        /// </summary>
        public DataResearchData Clone()
        {
            return (DataResearchData)MemberwiseClone();
        }
    }
}
