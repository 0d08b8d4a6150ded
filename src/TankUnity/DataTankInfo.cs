/*
 * Builds the stat sheet of one tank as a table of 32 attribute rows, each holding six integer
 * columns. Init clears the table and fills base values from the research data. It then adds
 * bonuses from parts strengthening, selected crew members and their skills, and equipped parts,
 * and finally folds each row into a single bonus figure. The Update methods share one pattern:
 * they map a numeric property ID to a row and add a value to a chosen column, ignoring IDs they do
 * not list. The static s_Info instance is also read by the fight power method and the member step,
 * whichever instance is being built.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class DataTankInfo
	{
        /// <summary>
        /// Row indices into m_OtherValues; OTHER_VALUE_COUNT is the row count, so a new row needs
        /// both a new index below it and a larger count.
        /// </summary>
        public const int   HP_INDEX                   = 0;
        public const int   ATTACK_INDEX               = 1;
        public const int   DEFENE1_INDEX              = 2;
        public const int   DEFENE2_INDEX              = 3;
        public const int   DEFENE3_INDEX              = 4;
        public const int   BLOCK_INDEX                = 5;
        public const int   SPEED_INDEX                = 6;
        public const int   ZHUANGTIAN_INDEX           = 7;
        public const int   TURNSPEED_INDEX            = 8;
        public const int   PENETRATION_INDEX          = 9;
        public const int   TURNSPEED2_INDEX           = 10;
        public const int   MISS_INDEX                 = 11;
        public const int   TRACKBREAK_INDEX           = 12;
        public const int   ACCURACY_INDEX             = 13;
        public const int   TURRUETBREAK_INDEX         = 14;
        public const int   AIMTIME_INDEX_AD           = 15;
        public const int   AIMTIME_INDEX_AC           = 16;
        public const int   AIMTIME_INDEX_AJ           = 17;
        public const int   FIREDRATE_INDEX            = 18;
        public const int   ISGOLD_INDEX               = 19;
        public const int   GOLD_ADD_INDEX             = 20;
        public const int   PAOGUAN_ADD                = 21;
        public const int   PAOTA_ADD                  = 22;
        public const int   LVDAI_ADD                  = 23;
        public const int   QIANHUIJIA_ADD             = 24;
        public const int   CEHUJIA_ADD                = 25;
        public const int   HOUHUJIA_ADD               = 26;
        public const int   RONGLIANG                  = 27;
        public const int   HUIFUTIME                  = 28;
        public const int   AOEFANWEI                  = 29;
        public const int   HUIFUDANFA                 = 30;
        public const int   ADDFIGHTPOWER              = 31;
        public const int   OTHER_VALUE_COUNT          = 32;
        public string      m_Info_Name;
        public string      m_Info_TankId;
        /// <summary>
        /// Jagged table [row][column] of 32 rows by 6 columns, allocated once by Init. As
        /// GetFinalValue reads it, column 0 is the base value and 1 a flat bonus. Column 2 is a
        /// percentage in 1/10000 units, 3 a flat bonus applied after the percentage, and 4 the
        /// computed result minus the base.
        /// </summary>
        public int[][]     m_OtherValues;
        public int         m_Level;
        public int         m_Nation;
        public int         m_Type;
        /// <summary>
        /// Upper bound for strengthening levels, copied from m_GunBarrelStrengthMax;
        /// GetTankInfoFromStrenth clamps to it, so GetBaseTankInfo must set it first.
        /// </summary>
        public int         m_limitLevel;
        public int         m_Icon;
        public int         m_FireType;

		/// <summary>
		/// Shared instance; GetCurTankFightPower and GetTankInfoFromMember read it rather than the
		/// current object.
		/// </summary>
		public static DataTankInfo s_Info = new DataTankInfo();
        
        //---------------固定值+百分比+固定值
        public void GetFinalValue()
        {
            // Evolution data is folded only into the HP row; when none exists, HP uses the plain
            // formula like every other row.
            DataTankEvolution mTankEvoData = DataManager.GetCurTankEvolutionData();
            for (int i = 0; i < OTHER_VALUE_COUNT; i++)
            {
                if (i == 0 && mTankEvoData != null)
                {
                    m_OtherValues[i][4] = (int)((m_OtherValues[i][0] + m_OtherValues[i][1] + mTankEvoData.mHp) * ((10000 + m_OtherValues[i][2]) / 10000f) + m_OtherValues[i][3]);
                }
                else
                {
                    // Example: base 1000, flat 200, percent 1500 and post-flat 50 give (1000 +
                    // 200) * 1.15 + 50 = 1430, truncated toward zero by the int cast.
                    m_OtherValues[i][4] = (int)((m_OtherValues[i][0] + m_OtherValues[i][1]) * ((10000 + m_OtherValues[i][2]) / 10000f) + m_OtherValues[i][3]);
                }

                // Only the base is subtracted, so column 4 holds the total bonus; in the example
                // it becomes 430, and for HP any evolution HP stays inside that bonus.
                m_OtherValues[i][4] = m_OtherValues[i][4] - m_OtherValues[i][0];
            }
        }

        public void Init()
        {
            // A null ID makes the private overload use the currently selected tank.
            Init(null);
        }

        public void Init(int resID)
        {
            // The ID is turned into its decimal string here and parsed back by the private
            // overload.
            Init(resID.ToString());
        }

		private void Init(string resId)
		{
            // Allocation happens once; later calls reuse the arrays, and GetBaseTankInfo zeroes
            // them.
            if (m_OtherValues == null)
            {
                m_OtherValues = new int[OTHER_VALUE_COUNT][];
                for (int i = 0; i < OTHER_VALUE_COUNT; i++)
                {
                    m_OtherValues[i] = new int[6];
                }
            }

            // With no tank list loaded, the method returns after allocation and leaves any values
            // from an earlier call untouched.
            if (TankNetDataHolder.sTanks == null) {
                return;
            }

            int tId;
            if (resId == null) {
                // sCurTankIndex selects from sSelTanks, and that entry's Id is converted to the
                // research table ID.
                string tStdId = TankNetDataHolder.sSelTanks [TankNetDataHolder.sCurTankIndex].Id;
                tId = DatasResearch.GetNetTankId (tStdId);
            } else {
                tId = int.Parse (resId);
            }

			// Order matters. GetBaseTankInfo zeroes every column and sets m_Type, m_Nation,
			// m_limitLevel, m_Level and the tech ratio rows that later steps read. The three bonus
			// steps only add into columns, and GetFinalValue must run last to combine them.
			GetBaseTankInfo (tId);
			GetTankInfoFromStrenth ();
			GetTankInfoFromMember();
			GetTankInfoFromPeiJian();

			GetFinalValue ();
		}

		public int GetTankFightPower(int ResID)
		{
			// Looks up the research entry keyed by the decimal string of the ID and returns its
			// fight power without touching the table.
			DataResearchData tData = (DataResearchData)DataManager.s_TankList["" + ResID];
			return tData.m_Add_Fight_Power;
		}


        public int GetCurTankFightPower()
        {
            // Column 0 of the fight power row is the flat sum and column 1 a percentage in 1/10000
            // units; for example, 5000 and 2500 give 5000 * 1.25 = 6250.
            return (int)(s_Info.m_OtherValues[ADDFIGHTPOWER][0] * (s_Info.m_OtherValues[ADDFIGHTPOWER][1] / 10000.0f + 1));
        }


		public void GetBaseTankInfo(int ResID)
		{
			// Clears all six columns of every row, including the columns the bonus steps add into.
			for (int i = 0; i < OTHER_VALUE_COUNT; i++)
			{
				m_OtherValues[i][0] = 0;
				m_OtherValues[i][1] = 0;
				m_OtherValues[i][2] = 0;
				m_OtherValues[i][3] = 0;
				m_OtherValues[i][4] = 0;
                m_OtherValues[i][5] = 0;
			}

			DataResearchData tData = (DataResearchData)DataManager.s_TankList["" + ResID];
			// If the ID has no research entry, the table stays all zero and the name, level,
			// nation and type fields keep their previous values.
			if (tData != null)
			{
				m_Info_TankId = tData.m_InsTankId;
				m_Info_Name = tData.m_TankName;
				m_Level = tData.m_TankLevel;
				m_Nation = tData.m_TankContry;
				m_Type = tData.m_TankType;
				m_Icon = tData.m_TankIconId;
				m_FireType = tData.m_AttackType;
				m_OtherValues[HP_INDEX][0] = tData.m_HpMax;
				m_OtherValues[ATTACK_INDEX][0] = tData.m_Attack;

				m_OtherValues[DEFENE1_INDEX][0] = tData.m_PreArmor;
				m_OtherValues[DEFENE2_INDEX][0] = tData.m_SideArmor;
				m_OtherValues[DEFENE3_INDEX][0] = tData.m_BackArmor;
				m_OtherValues[BLOCK_INDEX][0] = tData.m_PreParry;

                m_OtherValues[SPEED_INDEX][0] = tData.m_BodyMoveSpeed;
                m_OtherValues[ZHUANGTIAN_INDEX][0] = tData.m_ReloadBulletTime;
                m_OtherValues[TURNSPEED_INDEX][0] = tData.m_BodyRotateSpeed;
                m_OtherValues[PENETRATION_INDEX][0] = tData.m_BulletDamageSpeed;
                m_OtherValues[TURNSPEED2_INDEX][0] = tData.m_TurretRotateSpeed;
                m_OtherValues[MISS_INDEX][0] = tData.m_PreJumpRate;
                m_OtherValues[TRACKBREAK_INDEX][0] = tData.m_WheelDamageRate;
                m_OtherValues[ACCURACY_INDEX][0] = tData.m_BulletAccuracy;

                m_OtherValues[TURRUETBREAK_INDEX][0] = tData.m_BulletDamageRate;
                m_OtherValues[AIMTIME_INDEX_AD][0] = tData.m_MoveRing;
                m_OtherValues[AIMTIME_INDEX_AJ][0] = tData.m_RingGoBackSpeed;
                m_OtherValues[AIMTIME_INDEX_AC][0] = tData.m_StandardRadius;
                m_OtherValues[FIREDRATE_INDEX][0] = tData.m_EnginDamageRate;
                m_OtherValues[ISGOLD_INDEX][0] = tData.m_IsGold;

                m_OtherValues[GOLD_ADD_INDEX][0] = tData.m_TankFightSilverAdd;
                // The tech rows hold ratios in 1/10000 units; UpdateStrength reads them from
                // column 0 to scale strengthening bonuses.
                m_OtherValues[PAOGUAN_ADD][0] = tData.m_KeJi_PaoGuan;
                m_OtherValues[PAOTA_ADD][0] = tData.m_KeJi_PaoTa;
                m_OtherValues[LVDAI_ADD][0] = tData.m_KeJi_LvDai;
                m_OtherValues[QIANHUIJIA_ADD][0] = tData.m_KeJi_HuJia_Qian;
                m_OtherValues[CEHUJIA_ADD][0] = tData.m_KeJi_HuJia_Ce;
                m_OtherValues[HOUHUJIA_ADD][0] = tData.m_KeJi_HuJia_Hou;

                m_OtherValues[RONGLIANG][0] = (int)tData.m_TankSimpleCount;
                m_OtherValues[HUIFUTIME][0] = (int)tData.m_TankSimpleSingleCD;

                m_OtherValues[AOEFANWEI][0] = (int)tData.m_AttackRange;
                m_OtherValues[HUIFUDANFA][0] = tData.m_TankSingleCD;

                // Adds onto a column just zeroed above, so this amounts to an assignment.
                m_OtherValues[ADDFIGHTPOWER][0] += tData.m_Add_Fight_Power;

                m_limitLevel = tData.m_GunBarrelStrengthMax;
			}
		}


        public void GetTankInfoFromPeiJian()
        {
            // Only parts flagged PutOn count; each contributes up to three attribute entries from
            // its strength row and a fight power amount chosen by its level.
            PROTO_TANK.TCltTankInfo _tank = TankNetDataHolder.GetCurTankInfo();
            if (_tank.Parts != null && _tank.Parts.Count > 0)
            {
                for (int i = 0; i < _tank.Parts.Count; i++)
                {
                    if (_tank.Parts[i].PutOn)
                    {
                        uint _partID = _tank.Parts[i].ID;
                        DataPart _partData = DataManager.GetDataPartById((int)_partID);
                        if (_partData != null)
                        {
                            // The strength row index is the part level plus one, so a level 0 part
                            // reads row 1.
                            StrengthMsg _prop = _partData.GetMsgByIndex(_tank.Parts[i].Level + 1);

                            // UpdatePart skips entries whose attribute ID is 0, so a part can
                            // define fewer than three bonuses.
                            UpdatePart(_prop.mAttrNameIndex_1, _prop.mType_1, _prop.mAttrInitValue_1);
                            UpdatePart(_prop.mAttrNameIndex_2, _prop.mType_2, _prop.mAttrInitValue_2);
                            UpdatePart(_prop.mAttrNameIndex_3, _prop.mType_3, _prop.mAttrInitValue_3);

                            // Levels 0 to 5 pick mAddFightPower1 to mAddFightPower6; any other
                            // level adds no fight power, though its attributes were already
                            // applied above.
                            if (_tank.Parts[i].Level == 0)
                            {
                                m_OtherValues[ADDFIGHTPOWER][0] += _partData.mAddFightPower1;
                            }
                            else if (_tank.Parts[i].Level == 1)
                            {
                                m_OtherValues[ADDFIGHTPOWER][0] += _partData.mAddFightPower2;
                            }
                            else if (_tank.Parts[i].Level == 2)
                            {
                                m_OtherValues[ADDFIGHTPOWER][0] += _partData.mAddFightPower3;
                            }
                            else if (_tank.Parts[i].Level == 3)
                            {
                                m_OtherValues[ADDFIGHTPOWER][0] += _partData.mAddFightPower4;
                            }
                            else if (_tank.Parts[i].Level == 4)
                            {
                                m_OtherValues[ADDFIGHTPOWER][0] += _partData.mAddFightPower5;
                            }
                            else if (_tank.Parts[i].Level == 5)
                            {
                                m_OtherValues[ADDFIGHTPOWER][0] += _partData.mAddFightPower6;
                            }

                        }
                    }
                }
            }
        }

        public void UpdatePart(int ProID, int ProType, int ProValue)
        {
            // An ID of 0 marks an empty attribute slot.
            if (ProID == 0 )
            {
                return;
            }

            // Part property IDs in the 700 range map to rows; IDs not listed, such as 705, 706 or
            // 716, leave the index at -1 and are ignored.
            int _index = -1;
            if (ProID == 701)
            {
                _index = HP_INDEX;
            }
            else if (ProID == 702)
            {
                _index = ZHUANGTIAN_INDEX;
            }
            else if (ProID == 703)
            {
                _index = MISS_INDEX;
            }
            else if (ProID == 704)
            {
                _index = AIMTIME_INDEX_AD;
            }
            else if (ProID == 707)
            {
                _index = TURNSPEED_INDEX;
            }
            else if (ProID == 708)
            {
                _index = TURNSPEED2_INDEX;
            }
            else if (ProID == 709)
            {
                _index = SPEED_INDEX;
            }
            else if (ProID == 710)
            {
                _index = AIMTIME_INDEX_AC;
            }
            else if (ProID == 711)
            {
                _index = AIMTIME_INDEX_AJ;
            }
            else if (ProID == 712)
            {
                _index = ATTACK_INDEX;
            }
            else if (ProID == 713)
            {
                _index = DEFENE1_INDEX;
            }
            else if (ProID == 714)
            {
                _index = DEFENE2_INDEX;
            }
            else if (ProID == 715)
            {
                _index = DEFENE3_INDEX;
            }
            else if (ProID == 717)
            {
                _index = TURRUETBREAK_INDEX;
            }
            else if (ProID == 718)
            {
                _index = TRACKBREAK_INDEX;
            }
            else if (ProID == 719)
            {
                _index = FIREDRATE_INDEX;
            }
            else if (ProID == 720)
            {
                _index = PENETRATION_INDEX;
            }
            else if (ProID == 721)
            {
                _index = HUIFUDANFA;
            }
            else if (ProID == 722)
            {
                _index = HUIFUTIME;
            }

            if (_index != -1)
            {
                // ProType is used directly as the column index here, while the strength, skill and
                // member methods add one to it. So a ProType of 0 adds into the base column, and
                // it must lie between 0 and 5 or the access throws.
                m_OtherValues[_index][ProType] += ProValue;
            }
        }

        public void GetTankInfoFromStrenth()
        {
            // Without loaded strengthening data, no strength bonus or strength fight power is
            // added.
            if (TankNetDataHolder.sParts == null)
            {
                return;
            }

            // sParts is a flat list with six entries per tank type; for example, m_Type 2 reads
            // entries 12 to 17.
            int _index = m_Type * 6;
            for (int i = 0; i < 6; i++)
            {
                PROTO_TANK.TCltIntensifyInfo part = TankNetDataHolder.sParts[i + _index];
                // Level 0 means not strengthened and is skipped.
                if (0 < part.level1) {
                    uint _level = part.level1;
                    // Clamp to the limit set by GetBaseTankInfo; with a limit of 10, level 12
                    // becomes 10.
                    if (_level > m_limitLevel)
                    {
                        _level = (uint)m_limitLevel;
                    }
                    // The lookup is keyed by part ID, clamped level and the tank nation.
                    DataStrength _strData = DataManager.GetDataStrengthKey(part.id, _level, m_Nation, 0);
                    if (_strData == null) {
                        Debug.LogError("info.id=="+part.id);
                        // A missing strength row is logged and that part is skipped, contributing
                        // neither attributes nor fight power.
                        continue;
                    }
                    int[][] _attri =_strData.mAttValue1;
                    // Up to four [ID, type, value] triples are applied, stopping at the first null
                    // entry.
                    for ( int j= 0; j < 4; j++) {
                        if ( _attri[j] == null) {
                            break;
                        }
                        int[] tPro = _attri[j];
                        UpdateStrength(tPro[0], tPro[1], tPro[2]);
                    }

                    int addFightPower = _strData.mAddFightPower;
                    m_OtherValues[DataTankInfo.ADDFIGHTPOWER][0] += addFightPower;
                }
            }
        }

        public void UpdateStrength(int ProID, int ProType, int ProValue)
        {
            // Strength IDs 401 to 406 map to HP, attack, the three armor rows and speed, each
            // paired with a tech ratio row read from column 0; any other ID is ignored.
            int _index = -1;
            float _bili = 1;
            if (ProID == 401)
            {
                _index = HP_INDEX;
                _bili = m_OtherValues[DataTankInfo.PAOTA_ADD][0] / 10000.0f;
            }
            else if (ProID == 402)
            {
                _index = ATTACK_INDEX;
                _bili = m_OtherValues[DataTankInfo.PAOGUAN_ADD][0] / 10000.0f;
            }
            else if (ProID == 403)
            {
                _index = DEFENE1_INDEX;
                _bili = m_OtherValues[DataTankInfo.QIANHUIJIA_ADD][0] / 10000.0f;
            }
            else if (ProID == 404)
            {
                _index = DEFENE2_INDEX;
                _bili = m_OtherValues[DataTankInfo.CEHUJIA_ADD][0] / 10000.0f;
            }
            else if (ProID == 405)
            {
                _index = DEFENE3_INDEX;
                _bili = m_OtherValues[DataTankInfo.HOUHUJIA_ADD][0] / 10000.0f;
            }
            else if (ProID == 406)
            {
                _index = SPEED_INDEX;
                _bili = m_OtherValues[DataTankInfo.LVDAI_ADD][0] / 10000.0f;
            }

            if (_index != -1)
            {
                // When the room code version equals this literal, every value is added unscaled.
                if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.8"))
                {
                    m_OtherValues[_index][ProType + 1] += ProValue;
                }
                else
                {
                    if (ProType == 0)
                    {
                        // Flat values (ProType 0, going to column 1) are scaled by the tech ratio
                        // and truncated. For example, ProValue 200 with ratio 15000 adds 300, and
                        // a ratio of 0 adds nothing; other types are added unscaled.
                        m_OtherValues[_index][ProType + 1] += (int)(ProValue * _bili);
                    }
                    else
                    {
                        m_OtherValues[_index][ProType + 1] += ProValue;
                    }
                }
            }
        }

        public void UpdateSkillPro(int ProID, int ProType, int ProValue)
        {
            // Member skill IDs 302 to 319 map to rows; IDs not listed, such as 301, 309 or 310,
            // are ignored.
            int _index = -1;

            if (ProID == 302)
            {
                _index = MISS_INDEX;
            }
            else if (ProID == 303)
            {
                _index = TURNSPEED_INDEX;
            }
            else if (ProID == 304)
            {
                _index = AIMTIME_INDEX_AD;
            }
            else if (ProID == 305)
            {
                _index = TURNSPEED2_INDEX;
            }
            else if (ProID == 306)
            {
                _index = AIMTIME_INDEX_AJ;
            }
            else if (ProID == 307)
            {
                _index = ACCURACY_INDEX;
            }
            else if (ProID == 308)
            {
                _index = ZHUANGTIAN_INDEX;
            }
            else if (ProID == 311)
            {
                _index = HP_INDEX;
            }
            else if (ProID == 312)
            {
                _index = ATTACK_INDEX;
            }
            else if (ProID == 313)
            {
                _index = DEFENE1_INDEX;
            }
            else if (ProID == 314)
            {
                _index = DEFENE2_INDEX;
            }
            else if (ProID == 315)
            {
                _index = DEFENE3_INDEX;
            }
            else if (ProID == 316)
            {
                _index = SPEED_INDEX;
            }
            else if (ProID == 317)
            {
                _index = TURRUETBREAK_INDEX;
            }
            else if (ProID == 318)
            {
                _index = TRACKBREAK_INDEX;
            }
            else if (ProID == 319)
            {
                _index = FIREDRATE_INDEX;
            }

            if (_index != -1)
            {
                // Shifted by one, so ProType 0 lands in the flat column 1, ProType 1 in the
                // percentage column 2, and so on.
                m_OtherValues[_index][ProType + 1] += ProValue;
            }
        }

        public void UpdateDataPro(int ProID, int ProType, int ProValue)
        {
            // Member property IDs 201 to 209 map to rows; other IDs, including 0 for an empty
            // slot, are ignored.
            int _index = -1;
            if (ProID == 201)//开场血量
            {
                _index = HP_INDEX;
            }
            else if (ProID == 202)//开场炮的威力属性
            {
                _index = ATTACK_INDEX;
            }
            else if (ProID == 203)
            {
                _index = DEFENE1_INDEX;
            }
            else if (ProID == 204)
            {
                _index = DEFENE2_INDEX;
            }
            else if (ProID == 205)
            {
                _index = DEFENE3_INDEX;
            }
            else if (ProID == 206)
            {
                _index = SPEED_INDEX;
            }
            else if (ProID == 207)
            {
                _index = TURRUETBREAK_INDEX;
            }
            else if (ProID == 208)
            {
                _index = TRACKBREAK_INDEX;
            }
            else if (ProID == 209)
            {
                _index = FIREDRATE_INDEX;
            }
            if (_index != -1)
            {
                // Same one-column shift as UpdateSkillPro.
                m_OtherValues[_index][ProType + 1] += ProValue;
            }
        }
        //成员加成处理
        public void GetTankInfoFromMember()
        {
            // With no member list loaded, no crew bonus is applied.
            if (TankNetDataHolder.sMemberItems == null)
            {
                return;
            }

            for (int i = 0; i < TankNetDataHolder.sMemberItems.Count; i++)
            {
                PROTO_MEMBER.TCltMemberInfo tMemberInfo = TankNetDataHolder.sMemberItems[i];
                // Only members flagged Select contribute.
                if (tMemberInfo.Select)
                {
                    //(1)插入成员的入党属性、专业属性
                    uint tStdId = tMemberInfo.StdID;
                    uint curLvl = tMemberInfo.Level;
                    // The tank level comes from s_Info rather than from this instance.
                    ResetMemberPro(s_Info.m_Level, curLvl, tStdId);
                    //(2)计算成员技能属性
                    if (tMemberInfo.Skills != null && tMemberInfo.Skills.Count > 0)
                    {                  
                        for (int j = 0; j < tMemberInfo.Skills.Count; j++)
                        {
                            // Skills are looked up by the key SkillID_SkillLevel; an unknown key
                            // gives null and the skill is skipped.
                            MemberSkillData tSkillData = (MemberSkillData)DataManager.s_MemberSkills[tMemberInfo.Skills[j].SkillID + "_" + tMemberInfo.Skills[j].SkillLevel];
                            if (tSkillData != null)
                            {
                                UpdateSkillPro(tSkillData.m_EffectID1, tSkillData.m_Effect1Type, tSkillData.m_Effect1Value);
                                UpdateSkillPro(tSkillData.m_EffectID2, tSkillData.m_Effect2Type, tSkillData.m_Effect2Value);
                                UpdateSkillPro(tSkillData.m_EffectID3, tSkillData.m_Effect3Type, tSkillData.m_Effect3Value);
                                UpdateSkillPro(tSkillData.m_EffectID4, tSkillData.m_Effect4Type, tSkillData.m_Effect4Value);

                                // Skill fight power is a fraction converted to 1/10000 units and
                                // truncated; 0.05 becomes 500, which GetCurTankFightPower reads as
                                // +5%.
                                m_OtherValues[DataTankInfo.ADDFIGHTPOWER][1] += (int)(tSkillData.m_AddFightPower * 10000.0f);
                            }
                        }
                    }
                }
            }
        }

        public void ResetMemberPro(int mTankLevel, uint mMemberLevel, uint mMemberId)
        {
            // Member data is keyed by the decimal string of the member ID; no entry means no
            // bonus.
            MemberData tData = (MemberData)DataManager.s_MemberData[mMemberId + ""];
            if (tData != null)
            {
                //等级特质属性
                uint typeId = (uint)(mTankLevel * TURNSPEED2_INDEX);
                uint _lv;
                MemberPro tPro;
                if (typeId <= 30)
                {
                    // Up to 30, the member level is capped at typeId; for example, tank level 2
                    // gives 20, so a level 25 member reads its level 20 row. Above 30, the member
                    // level is used as is.
                    _lv = typeId < mMemberLevel ? typeId : mMemberLevel;
                    tPro = (MemberPro)DataManager.s_MemberPros[tData.m_ProID + "_" + _lv];
                }
                else
                {
                    tPro = (MemberPro)DataManager.s_MemberPros[tData.m_ProID + "_" + mMemberLevel];
                }

                // Without a matching property row, no attribute or fight power is added.
                if (tPro != null)
                {
                    UpdateDataPro(tPro.m_Pro1ID, tPro.m_Pro1Type, tPro.m_Pro1Value1);
                    UpdateDataPro(tPro.m_Pro2ID, tPro.m_Pro2Type, tPro.m_Pro2Value1);

                    // Adds the two slots' m_AddFightPower0 and m_AddFightPower1 in 1/10000 units.
                    m_OtherValues[DataTankInfo.ADDFIGHTPOWER][1] += (int)(tPro.m_AddFightPower0 * 10000.0f + tPro.m_AddFightPower1 * 10000.0f);
                }
            }
        }
	}
}
