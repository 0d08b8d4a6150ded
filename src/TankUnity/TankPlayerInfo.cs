/*
 * Per-player tank state for the arena. TankDataInfo holds the tank's combat numbers with local
 * defaults, and TankPlayerInfo owns one of them together with HP, the PlayerController and cached
 * research data. Server fight properties and flags arrive as lists. ParsePlayerInfo converts each
 * property that PropertyParser finds from its wire scale into game units and writes it into
 * mTankInfo. ParsePlayerFlag turns fight flags into controller booleans and refreshes the
 * controller's display. GetDataResearch looks up static tank data by id and caches it per player.
 */
using System;
using System.Collections.Generic;
using PROTO_ARENA_FIGHTPROP;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The defaults here stay in place until ParsePlayerInfo receives the matching property; the
    /// constants are shared by all instances.
    /// </summary>
    public class TankDataInfo
    {
        public int mTankType = 0;//坦克类型
        public const float sBulletSpeed = 300f;//子弹速度
        public const float sBulletSpeddZiXing = 75f;//自行碰撞速度
        public float ShangHaiJiaCheng = 0;//最大伤害加成
        public float FireCurTime = 0f;
        public float ArmPieRat = 0;//穿甲率
        public float FanShang = 0;//反伤
        public float FanShangRat = 0;//反弹几率
        public float XiXueRat = 0;//吸血
        public float XiXuePer = 0;//吸血比例
        public float EmFightProp_single_cd = 0;//单枪击cd
        public float EmFightProp_clip_cd = 0;//弹夹cd

        public string mTankName = "Test Tank";
        public string mShapeID = string.Empty;
        public float mViewDistance = 75f;
        public float AttackValue = 1f;//攻击力
        public float BodyRotateSpeed = 45;//底盘转动速度
        public float HeadRotateSpeed = 4f;//炮塔转动速度
        public float HeadFollowRotateSpeed = 2f;//炮塔跟随转动速度
        public float BodyMoveSpeed = 15.5f;//底盘移动速度
        public float FireCoolTime = 1;//开炮冷却时间

        public float DefFront = 1f;
        public float DefFlank = 1f;
        public float DefBack = 1f;

        public float BloFront = 1f;
        public float BloFlank = 1f;
        public float BloBack = 1f;

        public float RicochetFront = 1f;
        public float RicochetFlank = 1f;
        public float RicochetBack = 1f;

        public float Danred = 1f;

        public float ArmPie = 1f;//穿甲

        public float DamedRat = 1f;
        public float FireRat = 1f;
        public float CatBreRat = 1f;
        public float CanPre = 1f;

        /// <summary>
        /// Scale factor for the aim-circle values in ParsePlayerInfo; it has to be parsed before
        /// them, because they multiply by it.
        /// </summary>
        public float R = 0.85f;
        public float StaticCollimationR = 1f;
        public float MoveCollimationR = 2f;
        public float RotateCollimationR = 1.8f;
        public float FireCollimationR = 1.5f;
        public float ToBigSpeed = 3.5f;
        public float ToSmallSpeed = 2f;
        public float CollimationChangeTime = 0.3f;
        public float MoveCollimationChangeRatio = 0.1f;

        public float SingleCD = 0.2f;
        public float SimpleSingleCD = 0.2f;
        /// <summary>
        /// SimpleCurCount is reset to SimpleAllCount whenever the server sends a new total.
        /// </summary>
        public float SimpleAllCount = 5;
        public float SimpleCurCount = 5;

        public float SheCheng = 70;

        public float AttactRange = 30;//攻击范围
    }

    public class TankPlayerInfo
    {
        public int mID;
        public string mName = "Default";
        public float mMoney = 0;//金币
        public float MaxHp;
        public float CurHp;
        public TankDataInfo mTankInfo = new TankDataInfo();
        public PlayerController mController = null;
        public DataResearchData mData = null;

        public TankPlayerInfo()
        {
        }

        /// <summary>
        /// Resolves the research data on the first call and keeps it; a later change to mID does
        /// not refresh mData.
        /// </summary>
        public DataResearchData GetDataResearch()
        {
            if (mData == null)
            {
                mData = GetDataResearch(mID);
            }
            return mData;
        }

        /// <summary>
        /// The key is the id as decimal text, so 12 looks up "12". If the lookup yields null, the
        /// result falls back to entry "1".
        /// </summary>
        public static DataResearchData GetDataResearch(int StdID)
        {
            DataResearchData result = (DataResearchData)DataManager.s_TankList[string.Empty + StdID];
            if (result == null)
            {
                result = (DataResearchData)DataManager.s_TankList["1"];
            }
            return result;
        }

        public void ParsePlayerFlag(List<TFightFlag> Flags)
        {
            // With no flag list or no controller nothing is changed and no display refresh
            // happens.
            if (Flags == null || mController == null)
            {
                return;
            }
            // temp carries each parsed flag. A controller field is written only when ParseFlag
            // returns true, and it receives the inverse, so a set limit flag turns the matching
            // ability off.
            bool temp = true;
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_can_frie, Flags, ref temp))
            {
                mController.bCanFire = !temp;
            }
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_speed_limit, Flags, ref temp))
            {
                mController.bCanMove = !temp;
            }
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_rotate_limit, Flags, ref temp))
            {
                mController.bCanRotateFire = !temp;
            }
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_use_item_limit, Flags, ref temp))
            {
                mController.bCanUseItem = !temp;
            }
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_hide_flag, Flags, ref temp))
            {
                mController.bCanHide = !temp;
            }
         
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_white_screen, Flags, ref temp))
            {
                mController.bNoWhiteScr = !temp;
            }
            if (PropertyParser.ParseFlag(EmFightFlag.EmFightFlag_warning, Flags, ref temp))
            {
                mController.bRadarEnable = !temp;
            }
            // The display refresh runs after all flags are written so it sees the new values. Any
            // exception it throws is caught and discarded, and the flags stay as written.
            try
            {
                mController.UpdateFlagState();
                mController.TankDisplay();
                mController.WhiteScrDisplay(mController.bNoWhiteScr);
                mController.RadarEnableDisplay(mController.bRadarEnable);

            }
            catch (Exception) { }
        }

        //解析坦克属性
        public void ParsePlayerInfo(List<TFightProp> Datas)
        {
            if (Datas == null)
            {
                return;
            }

            // Each conversion runs only when ParseProperty returns true. View distance comes in
            // hundredths, so 7500 becomes 75.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_inh_max_look_distance, Datas, ref mTankInfo.mViewDistance))
            {
                mTankInfo.mViewDistance /= 100;
            }

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_max_hp, Datas, ref MaxHp);

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_inh_power, Datas, ref mTankInfo.AttackValue);//攻击力

            // Stored as received, with no scaling applied here, unlike the speeds and times below.
            PropertyParser.ParseProperty(EmFightProp.EmFightProp_max_damage, Datas, ref mTankInfo.ShangHaiJiaCheng);//最大伤害加成 万分比

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_def_front, Datas, ref mTankInfo.DefFront);//前甲防御率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_def_flank, Datas, ref mTankInfo.DefFlank);//侧甲防御率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_def_back, Datas, ref mTankInfo.DefBack);//后甲防御率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_blo_front, Datas, ref mTankInfo.BloFront);//前暴击概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_blo_flank, Datas, ref mTankInfo.BloFlank);//侧暴击概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_blo_back, Datas, ref mTankInfo.BloBack);//后暴击概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_ricochet_front, Datas, ref mTankInfo.RicochetFront);//前跳弹概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_ricochet_flank, Datas, ref mTankInfo.RicochetFlank);//侧跳弹概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_ricochet_back, Datas, ref mTankInfo.RicochetBack);//后跳弹概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_increase_distance, Datas, ref mTankInfo.Danred);//减距离 万分比

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_penetration, Datas, ref mTankInfo.ArmPie);//穿甲

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_penetration_pceent, Datas, ref mTankInfo.ArmPieRat);//穿甲率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_cur_hp_reduce_rate, Datas, ref mTankInfo.DamedRat);//坦克受损

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_fire_reduce_rate, Datas, ref mTankInfo.FireRat);//坦克起火概率

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_track_reduce_rate, Datas, ref mTankInfo.CatBreRat);//履带破损率万分比

            PropertyParser.ParseProperty(EmFightProp.EmFightProp_skip, Datas, ref mTankInfo.CanPre);//跳弹


            // Speed is divided by 3600, so 54000 becomes 15.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_speed, Datas, ref mTankInfo.BodyMoveSpeed))
            {
                mTankInfo.BodyMoveSpeed /= 3600f;//底盘移动速度
            }
            // Divided by 300000, so 600000 becomes 2.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_gun_rotate_speed, Datas, ref mTankInfo.HeadFollowRotateSpeed))
            {
                mTankInfo.HeadFollowRotateSpeed /= 300000f;//炮台跟随转动速度
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_rotate_speed, Datas, ref mTankInfo.BodyRotateSpeed))
            {
                mTankInfo.BodyRotateSpeed /= 10000;//底盘转动速度
            }
            // The fire cooldown arrives in milliseconds (1500 becomes 1.5). The fire button of
            // type 4 then has its running cooldown rescaled to the new length.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_fire_cd, Datas, ref mTankInfo.FireCoolTime))
            {
                mTankInfo.FireCoolTime /= 1000f;//开炮冷却时间
                List<OnClickFire> firelist = ArenaGoodsController.sFireButtons;
                int len = firelist.Count;
                for (int i = 0; i < len; i++)
                {
                    OnClickFire click = firelist[i];
                    if (click.type != 4)
                        continue;

                    // Fraction of the old cooldown still to run: elapsed time is curtime minus
                    // lastTime, so cooltime 2 with 0.5 elapsed gives 0.75.
                    float OldCurCd = ((click.good.cooltime - (click.good.curtime - click.good.lastTime)) / click.good.cooltime);

                    click.good.cooltime = mTankInfo.FireCoolTime;

                    // With that 0.75 and a new cooltime of 1, the result is 1 - 0.75 + (-0.5) =
                    // -0.25.
                    float CurCd = click.good.cooltime - OldCurCd * click.good.cooltime + click.good.lastTime - click.good.curtime;

                    // Only values below -10 are reset to 0; smaller negatives such as -0.25 are
                    // kept.
                    if (CurCd < -10) CurCd = 0;

                    click.good.descCDValue = CurCd;

                    // Only the first button with type 4 is updated.
                    break;
                }
            }
            

            // R arrives in ten-thousandths (8500 becomes 0.85). A value that converts to about
            // zero is replaced with the default 0.85 so the circle values below are not multiplied
            // down to nothing.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_R, Datas, ref mTankInfo.R))
            {
                mTankInfo.R = mTankInfo.R / 10000f;
                //在这里禁掉了服务器是R值也没有没有从服务器取到的情况
                if (Mathf.Approximately(mTankInfo.R, 0))
                {
                    //默认值
                    mTankInfo.R = 0.85f;
                }
            }
            // Must be computed before the move, rotate and fire circles, which add it. With R
            // 0.85, a wire value of 200 gives 200 * 0.85 / 100 = 1.7.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_static_collimation_r, Datas, ref mTankInfo.StaticCollimationR))
            {
                mTankInfo.StaticCollimationR = mTankInfo.StaticCollimationR * mTankInfo.R / 100;//基准瞄准环
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_move_collimation_r, Datas, ref mTankInfo.MoveCollimationR))
            {
                // Continuing that example, a wire value of 5000 gives (0.5 + 1.7) * 0.85 = 1.87;
                // the rotate and fire circles use the same formula.
                mTankInfo.MoveCollimationR = (mTankInfo.MoveCollimationR / 10000f + mTankInfo.StaticCollimationR) * mTankInfo.R;//移动变大的瞄准环,
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_rotate_collimation_r, Datas, ref mTankInfo.RotateCollimationR))
            {
                mTankInfo.RotateCollimationR = (mTankInfo.RotateCollimationR / 10000f + mTankInfo.StaticCollimationR) * mTankInfo.R;//转动的瞄准环
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_attack_collimation_r, Datas, ref mTankInfo.FireCollimationR))
            {
                mTankInfo.FireCollimationR = (mTankInfo.FireCollimationR / 10000f + mTankInfo.StaticCollimationR) * mTankInfo.R;//开炮瞄准环
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_ADDTOBIG, Datas, ref mTankInfo.ToBigSpeed))
            {
                // The expand and shrink speeds are scaled by R and divided by 100, like the static
                // circle.
                mTankInfo.ToBigSpeed = mTankInfo.ToBigSpeed * mTankInfo.R / 100;//扩大速度
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_ADDTOSMALL, Datas, ref mTankInfo.ToSmallSpeed))
            {
                mTankInfo.ToSmallSpeed = mTankInfo.ToSmallSpeed * mTankInfo.R / 100;//回缩速度
            }

            // Milliseconds to seconds: 200 becomes 0.2.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_single_cd, Datas, ref mTankInfo.SingleCD))
            {
                mTankInfo.SingleCD = mTankInfo.SingleCD / 1000f;//枪击cd
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_clip_cd, Datas, ref mTankInfo.SimpleSingleCD))
            {
                mTankInfo.SimpleSingleCD = mTankInfo.SimpleSingleCD / 1000f;//弹夹cd
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_amminitirion_num, Datas, ref mTankInfo.SimpleAllCount))
            {
                mTankInfo.SimpleCurCount = mTankInfo.SimpleAllCount;//总弹药数
            }
            
            // Hundredths to units: 7000 becomes 70; the effective attack range below uses the same
            // scale.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_run_range, Datas, ref mTankInfo.SheCheng))
            {
                mTankInfo.SheCheng = mTankInfo.SheCheng / 100;//最大射程

            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_attack_range, Datas, ref mTankInfo.AttactRange))
            {
                mTankInfo.AttactRange = mTankInfo.AttactRange / 100;//有效射程
            }
            // These read the same two properties as SingleCD and SimpleSingleCD above and store
            // them again in these fields, with the same millisecond-to-second conversion.
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_single_cd, Datas, ref mTankInfo.EmFightProp_single_cd))
            {
                mTankInfo.EmFightProp_single_cd = mTankInfo.EmFightProp_single_cd / 1000f;//枪击cd
            }
            if (PropertyParser.ParseProperty(EmFightProp.EmFightProp_clip_cd, Datas, ref mTankInfo.EmFightProp_clip_cd))
            {
                mTankInfo.EmFightProp_clip_cd = mTankInfo.EmFightProp_clip_cd / 1000f;//弹夹cd
            }
        }
    }
}
