/*
 * Loads the game's tab-separated configuration tables into static lookups and places tank models
 * in the depot, battle-report and research scenes. DataManagerInit reads every file listed in
 * TankConfigFile into its own ArrayList of raw lines. Each file comes either from a bundled
 * TextAsset or from a downloaded gzip copy that is unpacked to a temporary file. A parser per
 * table then splits those lines, fills a static Hashtable or list and empties the raw buffer.
 * Loading texts and random names have their own readers, called separately. All lookups read these
 * static tables, so loading must finish first, and the evolution checks also need the current tank
 * recorded by SetCurTank.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PROTO_COMMON;

namespace TankUnity
{
    /// <summary>
    /// All state here is static, so every caller shares one set of tables no matter how many
    /// instances of this MonoBehaviour exist.
    /// </summary>
    public class DataManager : MonoBehaviour
    {
        /// <summary>
        /// Each value doubles as an index into TankConfigFile and as the file-type code passed to
        /// ReadDataToArrayList, so the order of these names must match the order of the path array
        /// exactly; TankOrnament, for instance, is index 7 and therefore reads "datas/TankCoating".
        /// </summary>
        private enum TankConfigEnum
        {
            TankList = 0, 

            TankIntensify, 

            TankIntensifyConsume, 

            TankProp, 

            TankMember, 

            TankMemberProp, 

            TankMemberSkill, 

            TankOrnament, 

            TankStall, 

            TankFightBuff, 

            TankLoadingText, 

            TankRamName, 

            TankRankName, 

            TankSummoningArtifact, 

            TankVIPData ,

            TankParts,

            HandBook,

            SlottedPrice,

            TankPropResource,

            TankMemberSkillExtract,

            TankMapInfo,

            DirtyWorld,

            TankEvolution,
        }        

        /// <summary>
        /// Set by SetCurTank to 100 when the selected tank is found among the owned tanks,
        /// otherwise 0; CheckCurStarLevel4 derives its threshold from it.
        /// </summary>
        public static int m_MaxLevelCount;
        /// <summary>
        /// Star count of the current tank, copied from IntensifyStar in SetCurTank and compared
        /// against the threshold in CheckCurStarLevel4.
        /// </summary>
        public static int m_MaxCurLevelCount;

        /// <summary>
        /// default  Tank path 
        /// </summary>
        public static string MD5ConfigFile = "datas/MD5ConfigFile";

        /// <summary>
        /// Resources paths used when bundled data is read; for downloaded data the "datas/" prefix
        /// is stripped and ".asset" appended under PersistentPath, so "datas/TankList" becomes
        /// PersistentPath.GetPath() + "TankList.asset".
        /// </summary>
        public static string[] TankConfigFile =
        {
            "datas/TankList",
            "datas/TankIntensify",
            "datas/TankIntensifyConsume",
            "datas/TankProp",
            "datas/TankMember",
            "datas/TankMemberProp",
            "datas/TankMemberSkill",
            "datas/TankCoating",
            "datas/TankStall",
            "datas/TankFightBuff",
            "datas/TankLoadingText",
            "datas/TankRamName",
            "datas/TankRankName",
            "datas/TankSummoningArtifact",
            "datas/TankVIPData",
            "datas/TankParts",
            "datas/HandBook",
            "datas/SlottedPrice",
            "datas/TankPropResource",
            "datas/TankMemberSkillExtract",
            "datas/TankMapInfo",
            "datas/DirtyWorld",
            "datas/TankEvolution"
        };

        /// <summary>
        /// Raw line buffers: each holds unparsed lines from ReadDataToArrayList until the matching
        /// Read* parser turns them into lookup tables and clears it.
        /// </summary>
        private static ArrayList TankList = new ArrayList();
        private static ArrayList TankIntensify = new ArrayList();
        private static ArrayList TankIntensifyConsume = new ArrayList();
        

        private static ArrayList TankProp = new ArrayList();
        private static ArrayList TankMember = new ArrayList();
        private static ArrayList TankMemberProp = new ArrayList();
        private static ArrayList TankMemberSkill = new ArrayList();
        
        private static ArrayList TankOrnament = new ArrayList();
        private static ArrayList TankStall = new ArrayList();
        private static ArrayList TankFightBuff = new ArrayList();

        /// <summary>
        /// Filled by ReadLoadingTextDataToArrayList and kept after parsing, because
        /// LevelCheckLoadingText filters it again whenever the player level changes.
        /// </summary>
        public static ArrayList TankLoadingText = new ArrayList();
        /// <summary>
        /// Holds only the text column of the loading lines whose level range fits the level passed
        /// to LevelCheckLoadingText.
        /// </summary>
        public static ArrayList TankLevelLoadingText = new ArrayList();
        /// <summary>
        /// TankRamName and TankRamLastName are parallel: index i of both came from the same line of
        /// the name file.
        /// </summary>
        public static ArrayList TankRamName = new ArrayList();
        public static ArrayList TankRamLastName = new ArrayList();
        public static ArrayList TankRankName = new ArrayList();
        public static ArrayList TankSummoningArtifact = new ArrayList();
        public static ArrayList TankVIPData = new ArrayList();
        public static ArrayList TankPartsData = new ArrayList();
        public static ArrayList TankHandBookData = new ArrayList();
        public static ArrayList TankSlottedPriceData = new ArrayList();
        public static ArrayList TankPropResourceData = new ArrayList();
        private static ArrayList TankMemberSkillExtractData = new ArrayList();
        public static ArrayList TankMapInfoData = new ArrayList();

        /// <summary>
        /// Raw lines whose second column ReadDirtyWorldDatas feeds into TrieFilter.
        /// </summary>
        public static ArrayList DirtyWorldData = new ArrayList();

        public static ArrayList TankEvolution = new ArrayList();

        /// <summary>
        /// Shared name of the decompressed temporary file; every reader writes, reads and deletes
        /// PersistentPath + "Tmp.txt", so two reads must not overlap.
        /// </summary>
        public static string m_TmpFile = "Tmp";

        #region -- 道具数据 --

        /// <summary>
        /// 战车详细信息哈希表
        /// </summary>
        public static System.Collections.Hashtable s_ItemData;
        /// <summary>
        /// Keyed by the trimmed first column of each TankMember line, holding a MemberData.
        /// </summary>
        public static System.Collections.Hashtable s_MemberData;
        /// <summary>
        /// Keyed by "col0_col1" of each TankMemberProp line, for example "1001_5", holding a
        /// MemberPro.
        /// </summary>
        public static System.Collections.Hashtable s_MemberPros;
        /// <summary>
        /// Keyed by "id_level" built from columns 0 and 2 of each TankMemberSkill line, holding a
        /// MemberSkillData.
        /// </summary>
        public static System.Collections.Hashtable s_MemberSkills;
        /// <summary>
        /// One entry per TankCoating line in file order, each the full array of tab-separated
        /// columns.
        /// </summary>
        public static string[][] s_OrnamentItems;
        /// <summary>
        /// Keyed by the trimmed position index string, holding a CangkuPos.
        /// </summary>
        public static System.Collections.Hashtable s_TankStallDatas;
        /// <summary>
        /// Keyed by the boxed int BufferId, holding a BufferData; GetBufferData looks up with an
        /// int, so the key types must agree.
        /// </summary>
        public static System.Collections.Hashtable s_BufferDatas;
        public static System.Collections.Hashtable s_SummoningArtifact;
        public static System.Collections.Hashtable s_TankVipDatas;

        /// <summary>
        /// Parts by mID; a later line with the same id replaces the earlier one.
        /// </summary>
        public static System.Collections.Hashtable s_TankPartDatasById;
        /// <summary>
        /// Two-level table: tank id maps to a Hashtable whose keys are part locations and whose
        /// values are List&lt;DataPart&gt; in file order.
        /// </summary>
        public static System.Collections.Hashtable s_TankPartDatasByType;
        /// <summary>
        /// Sorted by ascending mId after loading; entries with mId of 0 or less are left out.
        /// </summary>
        public static List<DataHandBook> s_TankHandBookList;
        /// <summary>
        /// Keyed by sTankLv of each slot-price line.
        /// </summary>
        public static System.Collections.Hashtable s_TankSlotPriceByLv;
        /// <summary>
        /// Keyed by mItemId; the first line for an item id is kept and negative ids are skipped.
        /// </summary>
        public static System.Collections.Hashtable s_TankItemResourceByItemID;

        /// <summary>
        /// Keyed by the string "mId+mLevel", for example "30003+1", holding a DataTankEvolution.
        /// </summary>
        public static System.Collections.Hashtable s_TankEvolution;
        /// <summary>
        /// Id and std id of the tank chosen by SetCurTank; both are reset when that tank has no
        /// evolution data, and a null id makes GetCurTankEvolution return false.
        /// </summary>
        public static string CurTankEvolutionId;
        public static uint CurTankEvolutionStdId;
        /// <summary>
        /// Evolution tier of the current tank, taken from the owned-tank list by
        /// GetCurTankEvolution and updated by SetCurTankEvolutionLevel.
        /// </summary>
        public static int CurTankEvolutionLevel;
        public static bool CurTankEvolutionCondition;

        /// <summary>
        /// Keyed by the trimmed first column string, holding a MemberSkillExtractData.
        /// </summary>
        public static System.Collections.Hashtable s_TankMemberSkillExtractById;
        /// <summary>
        /// Keyed by the tank id as a string (m_TankId + ""), holding the DataResearchData parsed by
        /// ReadTankData; the ReadCurTank* getters look up with the same string form.
        /// </summary>
        public static System.Collections.Hashtable								s_TankList;

        public static bool m_SetCurTankEnble = false;
        /// <summary>
        /// Appended to by each run of SetCangkuPositionData in file order, alongside
        /// s_TankStallDatas.
        /// </summary>
        public static List<CangkuPos> m_CangkuPosData = new List<CangkuPos>();
        private static float TankSize = 5.0f;
        /// <summary>
        /// Index into TankNetDataHolder.sSelTanks used instead of the current index when SetCurTank
        /// runs with m_FirstTimeRun.
        /// </summary>
        public static int LastEntryArenaTankID = 0; 
        public static string[] CurUseMember = new string[3];
        /// <summary>
        /// Filled by ReadMapInfoDatas with one RoomMapData per valid map line.
        /// </summary>
        public static List<RoomMapData> s_MapDataList = new List<RoomMapData>();
        #endregion -- 道具数据 --


        #region Attribute
        /// <summary>
        /// Keyed by "id_level_nation_type"; replaced as a whole by ReadCurTankStrengthData.
        /// </summary>
        private static Hashtable StrengthData
        {
            get;
            set;
        }
        /// <summary>
        /// Keyed by "id_level_type"; replaced as a whole by ReadCurTankStrengthData.
        /// </summary>
        private static Hashtable StrengthConsums
        {
            get;
            set;
        }
        #endregion



        /// <summary>
        /// Rebuilds TankLevelLoadingText from TankLoadingText, whose lines are "min\tmax\ttext".
        /// With level 15, a line "10\t20\tHint" is kept and "21\t30\tTip" is skipped. Level 0 keeps
        /// the text of every line without parsing the bounds. Otherwise both bounds must parse as
        /// integers or int.Parse throws. BufferAdditionalDataManager.Init runs after the list is
        /// rebuilt, on every call.
        /// </summary>
        public static void LevelCheckLoadingText(uint m_CurPlayerLevel)
        {
            TankLevelLoadingText.Clear();

            for (int i = 0; i < TankLoadingText.Count; i++)
            {
                // ToString on each boxed line and Split('\t') give at least three columns for a
                // valid line; a line with fewer makes Datas[2] throw.
                string[] Datas = TankLoadingText[i].ToString().Split('\t');
                
                if (m_CurPlayerLevel != 0)
                {
                    if(m_CurPlayerLevel >= int.Parse(Datas[0]) && m_CurPlayerLevel <= int.Parse(Datas[1]))
                    {
                        TankLevelLoadingText.Add(Datas[2]);
                    }
                }
                else
                {
                    TankLevelLoadingText.Add(Datas[2]);
                }
            }
			BufferAdditionalDataManager.Init ();
        }


        /// <summary>
        /// Looks up the strength entry for the given tank, level and nation among rows of strength
        /// type 1, using the same key shape ReadCurTankStrengthData builds. Level 0 returns null
        /// before any lookup. A key that is absent yields null, because the Hashtable indexer
        /// returns null and the cast passes it through. StrengthData must already be built or the
        /// access throws.
        /// </summary>
        public static DataStrength GetDataStrengthKey(uint id, uint level, int nation, int strengthType)
        {
            if (!StrengthData.ContainsKey(id + "_" + level + "_" + nation + "_" + 1))
            {
            }
            if (level == 0)
                return null;
            return (DataStrength)StrengthData[id + "_" + level + "_" + nation + "_" + 1];
        }
        /// <summary>
        /// Same lookup as GetDataStrengthKey: the key "id_level_nation_1" for id 5, level 3 and
        /// nation 2 is "5_3_2_1". Level 0 is treated as having no entry and returns null.
        /// </summary>
        public static DataStrength GetDataStrength(uint id, uint level, int nation)
        {
            if (level == 0)
                return null;
            return (DataStrength)StrengthData[id + "_" + level + "_" + nation + "_" + 1];
        }


        /// <summary>
        /// Builds "id_level_type", for example "101_3_2", and returns the matching consume entry or
        /// null when absent; unlike the strength getters it has no special case for level 0.
        /// </summary>
        public static DataStrengthConsume GetStrengthConsume(uint id, uint level, int strengthType)
        {
            return (DataStrengthConsume)StrengthConsums[id + "_" + level + "_" + strengthType];
        }




        /// <summary>
        /// Deletes the downloaded MD5 list and each downloaded config under PersistentPath, mapping
        /// "datas/Name" to "Name.asset"; files that do not exist are skipped, so calling it twice
        /// is harmless.
        /// </summary>
        public static void DelAllConfigFile()
        {
            string TankFilePath = null;

            if (System.IO.File.Exists(PersistentPath.GetPath() + MD5ConfigFile.Replace("datas/", string.Empty) + ".asset"))
            {
                System.IO.File.Delete(PersistentPath.GetPath() + MD5ConfigFile.Replace("datas/", string.Empty) + ".asset");
            }

            for (int i = 0; i < TankConfigFile.Length;i++ )
            {
                TankFilePath = TankConfigFile[i];
                if (System.IO.File.Exists(PersistentPath.GetPath() + TankFilePath.Replace("datas/", string.Empty) + ".asset"))
                {
                    System.IO.File.Delete(PersistentPath.GetPath() + TankFilePath.Replace("datas/", string.Empty) + ".asset");
                }
            }


        }


        /// <summary>
        /// Fills TankLoadingText separately from DataManagerInit, because the generic reader has no
        /// branch for this file type and keeps none of its lines. A value of 0 reads the bundled
        /// TextAsset; any other value reads the downloaded gzip copy. It returns false and logs
        /// only when no lines were obtained.
        /// </summary>
        public static  bool ReadLoadingTextDataToArrayList(int m_EnableNewData)
        {
            string TankFilePath = TankConfigFile[(int)TankConfigEnum.TankLoadingText]; 
            TankLoadingText.Clear();
            string[] Datas = null;

            if (m_EnableNewData == 0)
            {
                // Resources.Load gives null for an unknown path, so the bundled file must exist
                // for txt.text to be read.
                TextAsset txt = Resources.Load(TankFilePath) as TextAsset;
                Datas = txt.text.Split('\n');
            }
            else
            {
                // Unpacks the downloaded .asset into the shared temporary text file so it can be
                // read as plain text.
                DataUpdateManager.UnGzipFile(PersistentPath.GetPath() + TankFilePath.Replace("datas/", string.Empty) + ".asset", PersistentPath.GetPath() + m_TmpFile + ".txt");

                System.IO.StreamReader reader = new System.IO.StreamReader(PersistentPath.GetPath() + m_TmpFile + ".txt");

                if (reader != null)
                {
                    while (!reader.EndOfStream)
                    {
                        // ReadToEnd consumes the whole stream, so this loop body runs at most once
                        // and Datas holds every line.
                        string To = reader.ReadToEnd();
                        Datas = To.Split('\n');
                    }
                    reader.Close();
                }
                else
                {
                    GameUtil.LogError(PersistentPath.GetPath() + TankFilePath.Replace("datas/", string.Empty) + ".txt is ERROR!!", true);
                }
                // The temporary file is removed after each read so the next reader can reuse the
                // same name.
                System.IO.File.Delete(PersistentPath.GetPath() + m_TmpFile + ".txt"); 
            }

            if (Datas != null)
            {                
                // The piece after the final '\n' is not added: "a\nb\n" splits into "a", "b" and
                // "", and only "a" and "b" are kept.
                for (int i = 0; i < Datas.Length - 1; i++)
                {
                    TankLoadingText.Add(Datas[i]);
                }
                return true;
            }
            else
            {
                GameUtil.Log(TankFilePath + " is missing ", true);
                return false;
            }

        }


        /// <summary>
        /// Empties both the raw loading texts and the level-filtered list; LevelCheckLoadingText
        /// yields nothing until the texts are read again.
        /// </summary>
        public static void ClearLoadingTextArrayList()
        {
            TankLoadingText.Clear();
            TankLevelLoadingText.Clear();
        }




        /// <summary>
        /// Reads the name file, where each line is "first\tlast", into the two parallel name lists.
        /// For example, "Iron\tWolf" adds "Iron" to TankRamName and "Wolf" to TankRamLastName. The
        /// choice of source and the skipping of the piece after the last newline match
        /// ReadLoadingTextDataToArrayList. Each kept line needs at least one tab or NameData[1]
        /// throws.
        /// </summary>
        public static bool ReadRamNameDataToArrayList(int EnableNewData)
        {
            string TankFilePath = TankConfigFile[(int)TankConfigEnum.TankRamName]; 
            TankRamName.Clear();
            TankRamLastName.Clear();
            string[] Datas = null;
            string[] NameData = null;

            if (EnableNewData != 0)
            {
                DataUpdateManager.UnGzipFile(PersistentPath.GetPath() + TankFilePath.Replace("datas/", string.Empty) + ".asset", PersistentPath.GetPath() + m_TmpFile + ".txt");

                System.IO.StreamReader reader = new System.IO.StreamReader(PersistentPath.GetPath() + m_TmpFile + ".txt");

                if (reader != null)
                {
                    while (!reader.EndOfStream)
                    {
                        string To = reader.ReadToEnd();
                        Datas = To.Split('\n');
                    }
                    reader.Close();
                }
                else
                {
                    GameUtil.LogError(PersistentPath.GetPath() + TankFilePath.Replace("datas/", string.Empty) + ".txt is ERROR!!", true);
                }
                System.IO.File.Delete(PersistentPath.GetPath() + m_TmpFile + ".txt"); 

            }
            else
            {
                // The bundled resource is read when EnableNewData is 0; the check above is the
                // reverse of the one in ReadLoadingTextDataToArrayList but selects the same
                // sources.
                TextAsset txt = Resources.Load(TankFilePath) as TextAsset;
                Datas = txt.text.Split('\n');
                
            }
           

            if (Datas != null)
            {
                for (int i = 0; i < Datas.Length - 1; i++)
                {
                    NameData = Datas[i].Split('\t');
                    TankRamName.Add(NameData[0]);
                    TankRamLastName.Add(NameData[1]);
                }
                return true;
            }
            else
            {
                GameUtil.Log(TankFilePath + " is missing ", true);
                return false;
            }

        }

        /// <summary>
        /// Picks one random first part and one random last part and joins them with "_".
        /// Random.Range with int arguments excludes the upper bound, so the indexes stay in range
        /// and Range(1, 5) gives 1 to 4. A draw of 2 or 4 gives "Iron_Wolf"; a draw of 1 or 3 gives
        /// "Wolf_Iron", each order with equal chance. Both lists must be non-empty: with a count of
        /// 0, Range returns 0 and the index throws.
        /// </summary>
        public static string RamNameCreate()
        {
            int FirstCount = UnityEngine.Random.Range(0, TankRamName.Count);
            int LastCount = UnityEngine.Random.Range(0, TankRamLastName.Count);
            string m_Name = string.Empty;

            if (UnityEngine.Random.Range(1, 5) % 2 == 0)
            {
                m_Name = TankRamName[FirstCount] + "_" + TankRamLastName[LastCount];
            }
            else
            {
                m_Name = TankRamLastName[LastCount] + "_" + TankRamName[FirstCount];
            }

            return m_Name;
        }


        /// <summary>
        /// Empties both name lists together so their indexes stay paired.
        /// </summary>
        public static void ClearTankRamNameArrayList()
        {
            TankRamName.Clear();
            TankRamLastName.Clear();
        }

        /// <summary>
        /// Reads the data to array list.
        /// </summary>
        /// <param name='m_TankListName'>
        /// M_ tank list name.
        /// </param>
        /// <param name='m_FileType'>
        /// M_ file type. tank list == 0 ; intensify == 1 ; 
        /// </param>
        private static bool ReadDataToArrayList(string m_TankListName, int m_FileType , int m_EnableNewData)
        {

            // Clears only the buffer for this file type, so a repeated load replaces rather than
            // appends. TankLoadingText (10) and TankRamName (11) have no branch in this chain or
            // in the one below. For those types the file is still read, but its lines are dropped;
            // their own readers fill those lists.
            if (m_FileType == (int)TankConfigEnum.TankList)
            {
                TankList.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankIntensify)
            {
                TankIntensify.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankIntensifyConsume)
            {
                TankIntensifyConsume.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankProp)
            {
                TankProp.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankMember)
            {
                TankMember.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankMemberProp)
            {
                TankMemberProp.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankMemberSkill)
            {
                TankMemberSkill.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankOrnament)
            {
                TankOrnament.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankStall)
            {
                TankStall.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankFightBuff)
            {
                TankFightBuff.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankRankName)
            {
                TankRankName.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankSummoningArtifact)
            {
                TankSummoningArtifact.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankVIPData)
            {
                TankVIPData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankParts)
            {
                TankPartsData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.HandBook)
            {
                TankHandBookData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.SlottedPrice)
            {
                TankSlottedPriceData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankPropResource)
            {
                TankPropResourceData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankMemberSkillExtract)
            {
                TankMemberSkillExtractData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankMapInfo)
            {
                TankMapInfoData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.DirtyWorld)
            {
                DirtyWorldData.Clear();
            }
            else if (m_FileType == (int)TankConfigEnum.TankEvolution)
            {
                TankEvolution.Clear();
            }

            string[] Datas = null;
            // The bundled TextAsset is used when new data is disabled or when sRoomCodeVersion
            // equals the literal compared here. Otherwise the downloaded gzip copy is unpacked to
            // the shared temporary file and read.
            if (m_EnableNewData == 0 || GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.3"))
            {
                TextAsset txt = Resources.Load(m_TankListName) as TextAsset;
                Datas = txt.text.Split('\n');
            }
            else
            {
                DataUpdateManager.UnGzipFile(PersistentPath.GetPath() + m_TankListName.Replace("datas/", string.Empty) + ".asset", PersistentPath.GetPath() + m_TmpFile + ".txt");
                
                System.IO.StreamReader reader = new System.IO.StreamReader(PersistentPath.GetPath() + m_TmpFile + ".txt");

                if (reader != null)
                {
                    while (!reader.EndOfStream)
                    {
                        string To = reader.ReadToEnd();
                        Datas = To.Split('\n');
                    }
                    reader.Close();
                }
                else
                {
                    GameUtil.LogError(PersistentPath.GetPath() + m_TankListName.Replace("datas/", string.Empty) + ".txt is ERROR!!", true);
                }
                System.IO.File.Delete(PersistentPath.GetPath() + m_TmpFile + ".txt"); 
            }                        

            // Each branch appends every line but the piece after the last '\n' to the buffer
            // chosen by m_FileType, in file order.
            if (Datas != null)
            {                
                if (m_FileType == (int)TankConfigEnum.TankList)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankList.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankIntensify)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankIntensify.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankIntensifyConsume)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankIntensifyConsume.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankProp)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankProp.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankMember)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankMember.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankMemberProp)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankMemberProp.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankMemberSkill)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankMemberSkill.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankOrnament)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankOrnament.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankStall)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankStall.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankFightBuff)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankFightBuff.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankRankName)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankRankName.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankSummoningArtifact)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankSummoningArtifact.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankVIPData)
                {
                    for (int i = 0; i < Datas.Length - 1; i++)
                    {
                        TankVIPData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankParts)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankPartsData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.HandBook)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankHandBookData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.SlottedPrice)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankSlottedPriceData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankPropResource)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankPropResourceData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankMemberSkillExtract)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankMemberSkillExtractData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankMapInfo)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankMapInfoData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.DirtyWorld)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        DirtyWorldData.Add(Datas[i]);
                    }
                }
                else if (m_FileType == (int)TankConfigEnum.TankEvolution)
                {
                    int Num = Datas.Length - 1;
                    for (int i = 0; i < Num; i++)
                    {
                        TankEvolution.Add(Datas[i]);
                    }
                }

                // True means lines were obtained, even for a file type with no branch here, whose
                // lines were then dropped.
                return true;
            }
            else
            {
                GameUtil.Log(m_TankListName + " is missing ", true);
                return false;
            }

        }



        /// <summary>
        /// Datamanager的初始化.
        /// </summary>
        public static void DataManagerInit(int m_EnableNewData)
        {
            // The loop index i is passed as the file type, which works only because TankConfigEnum
            // lists its values in the same order as TankConfigFile.
            for (int i = 0; i < TankConfigFile.Length; i++)
            {
                ReadDataToArrayList(TankConfigFile[i], i, m_EnableNewData);
            }

            // The parsers run only after every raw buffer is filled. Each consumes and clears its
            // own buffer, so a parser can run only once per load. Calling it again before the next
            // DataManagerInit leaves its table empty.
            ReadItemData();

            ReadCurTankStrengthData();
            ReadTankData();
             
            // Running DataManagerInit again rebuilds the hashtables, but m_CangkuPosData,
            // s_MapDataList and the TrieFilter keys receive another copy of their rows on top of
            // what they already hold.
            SetCangkuPositionData();
            ReadFightBufferData();

            ReadSummoningArtifact();
            ReadTankVipDatas();
            ReadTankPartDatas();
            ReadTankHandBookDatas();
            ReadTankSlotedPriceDatas();

            ReadPropResourceDatas();
            ReadMemberSkillExtractDatas();
            ReadMapInfoDatas();

            ReadDirtyWorldDatas();

            ReadTankEvolutionDatas();

            
        }

        /// <summary>
        /// Builds the item-resource table with room for twice the row count, skipping rows whose
        /// parsed mItemId is negative. Only the first row for each item id is kept.
        /// </summary>
        private static void ReadPropResourceDatas()
        {
            int count = TankPropResourceData.Count;
            s_TankItemResourceByItemID = new System.Collections.Hashtable(count*2);
            for( int i = 0; i < count; i++)
            {
                DataItemPath itemPath = new DataItemPath(TankPropResourceData[i] as string);
                if( itemPath.mItemId >= 0 && !s_TankItemResourceByItemID.ContainsKey( itemPath.mItemId ))
                {
                    s_TankItemResourceByItemID.Add(itemPath.mItemId, itemPath);
                }
            }
            TankPropResourceData.Clear();
        }

        /// <summary>
        /// Indexes slot prices by tank level; Hashtable.Add throws ArgumentException if two lines
        /// share the same sTankLv, which stops loading there.
        /// </summary>
        private static void ReadTankSlotedPriceDatas()
        {
            int count = TankSlottedPriceData.Count;
            s_TankSlotPriceByLv = new System.Collections.Hashtable(count*2);
            for( int i = 0; i < count; i++)
            {
                DataPartSlotPrice price = new DataPartSlotPrice(TankSlottedPriceData[i] as string);
                s_TankSlotPriceByLv.Add( price.sTankLv, price );
            }
            TankSlottedPriceData.Clear();
        }

        /// <summary>
        /// Keeps non-empty lines whose parsed mId is positive, then sorts them by mId so callers
        /// can walk the hand book in id order. For example, lines with ids 5, 0 and 2 give a list
        /// of 2 and 5.
        /// </summary>
        private static void ReadTankHandBookDatas()
        {
            int count = TankHandBookData.Count;
            s_TankHandBookList = new List<DataHandBook>(count);
            for( int i = 0; i < count; i++)
            {
                string str = TankHandBookData[i] as string;
                if( !string.IsNullOrEmpty(str))
                {
                    DataHandBook data = new DataHandBook(str);
                    if( data.mId > 0 )
                    {
                        s_TankHandBookList.Add( data );
                    }
                }
            }
            // List.Sort is not stable, so entries with equal mId may come out in any order.
            s_TankHandBookList.Sort(Compare);
            TankHandBookData.Clear();
        }

        /// <summary>
        /// Orders hand book entries by ascending mId: returns 1 when a has the larger id, -1 when
        /// it has the smaller, 0 when equal.
        /// </summary>
        private static int Compare( DataHandBook a, DataHandBook b)
        {
            if( a.mId > b.mId ) return 1; 
            if( a.mId < b.mId ) return -1;
            return 0;
        }


        /// <summary>
        /// 初始化车厢车身配件信息
        /// </summary>
        private static void ReadTankPartDatas()
        {
            // Builds both part tables in one pass. s_TankPartDatasById maps part id to part, and a
            // later row with the same id wins. s_TankPartDatasByType maps tank id to a table of
            // location to part list. A part with mTankId 7 and mLoc 2 is appended to
            // s_TankPartDatasByType[7][2], keeping file order within each location.
            int count = TankPartsData.Count;
            s_TankPartDatasById = new System.Collections.Hashtable(count * 2);
            s_TankPartDatasByType = new System.Collections.Hashtable(count);

            for (int i = 0; i < count; i++)
            {
                DataPart part = new DataPart(TankPartsData[i] as string );
                // The if/else makes a duplicate id overwrite instead of throwing, as Add would.
                if (!s_TankPartDatasById.ContainsKey(part.mID))
                {
                    s_TankPartDatasById.Add(part.mID, part);
                }
                else
                {
                    s_TankPartDatasById[part.mID] = part;
                }

                System.Collections.Hashtable subHT = null;
                // The per-tank location table is created the first time a tank id appears and
                // reused for its later parts.
                if (!s_TankPartDatasByType.ContainsKey(part.mTankId))
                {
                    subHT = new System.Collections.Hashtable();
                    s_TankPartDatasByType.Add(part.mTankId, subHT);
                }
                else
                {
                    subHT = s_TankPartDatasByType[part.mTankId] as System.Collections.Hashtable;
                }

                List<DataPart> list = null;
                // Same pattern one level down: the list for a location is created once, then each
                // further part at that location is added to it.
                if (!subHT.ContainsKey(part.mLoc))
                {
                    list = new List<DataPart>();
                    subHT[part.mLoc] = list;
                }
                else
                {
                    list = (List<DataPart>)subHT[part.mLoc];
                }
                list.Add(part);
                subHT [part.mLoc] = list;
                s_TankPartDatasByType[part.mTankId] = subHT;
            }

            TankPartsData.Clear();
        }

		/// <summary>
		/// Returns the location-to-part-list table for a tank, or null when the tank has no parts.
		/// </summary>
		public static System.Collections.Hashtable GetPartHashTable( int tankId )
		{
			if (!s_TankPartDatasByType.ContainsKey (tankId)) {
				return null;
			}
			return (System.Collections.Hashtable)s_TankPartDatasByType[tankId];
		}

		


        /// <summary>
        /// Returns the part with this id, or null when no row had it.
        /// </summary>
        public static DataPart GetDataPartById(int id)
        {
            if (!s_TankPartDatasById.ContainsKey(id))
            {
                return null;
            }
            return s_TankPartDatasById[id] as DataPart;
        }

		/// <summary>
		/// Counts the visible parts of a tank across all its locations and turns that into a page
		/// count at 8 parts per page, with at least 1 page. For example, 17 visible parts give
		/// CeilToInt(2.125) = 3, and 0 visible parts still give 1. A tank id with no parts at all
		/// returns 0 instead.
		/// </summary>
		public static int GetMaxPartNum(int tankId)
		{
			if ( !s_TankPartDatasByType.ContainsKey( tankId ) )
			{
                return 0;
			}

			System.Collections.Hashtable subHT = s_TankPartDatasByType[tankId] as System.Collections.Hashtable;
		
			int num = 0;
			int leng = 0;
			List<DataPart> list = null;
            DataPart part = null;
			// The foreach unboxes each key as int, so part locations must have been stored as int
			// values.
			foreach (int loc in subHT.Keys)
			{
				list = (List<DataPart>)subHT[loc];
				leng = list.Count;
				for( int i = 0; i < leng; i++)
				{
					part = list[i];
					if(part.mIsVisible)
					{	
						num++;
					}
				}
			}
			int pageNum = Mathf.CeilToInt(num / 8.0f);
			return Mathf.Max ( pageNum , 1 );
		}

        /// <summary>
        /// Indexes VIP rows by mVip level; only the first row for each level is kept.
        /// </summary>
        public static void ReadTankVipDatas()
        {
            int count = TankVIPData.Count;
            s_TankVipDatas = new System.Collections.Hashtable(count * 2);
            for( int i = 0; i < count; i++)
            {
                DataVip vip = new DataVip( TankVIPData[i] as string );
                if( !s_TankVipDatas.ContainsKey( vip.mVip ) )
                {
                    s_TankVipDatas.Add( vip.mVip, vip );
                }
            }
            TankVIPData.Clear();
        }


        /// <summary>
        /// Returns the tip text of a summoning artifact, or null for an unknown id;
        /// s_SummoningArtifact must already be built.
        /// </summary>
        public static string GetSummoningArtifact(int sId)
        {
            if (s_SummoningArtifact.ContainsKey(sId))
            {
                return (s_SummoningArtifact[sId] as DataSummoningArtifact).sTringTips;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Indexes artifact rows by sID; Hashtable.Add throws on a repeated id.
        /// </summary>
        public static void ReadSummoningArtifact()
        {
            int Num = TankSummoningArtifact.Count;
            s_SummoningArtifact = new System.Collections.Hashtable(Num * 2);

            DataSummoningArtifact data = null;
            for (int i = 0; i < Num; i++)
            {
                data = new DataSummoningArtifact(TankSummoningArtifact[i] as string);

                s_SummoningArtifact.Add(data.sID, data); //填充Hash
            }

            TankSummoningArtifact.Clear();
        }

        /// <summary>
        /// Indexes fight buffers by BufferId; Hashtable.Add throws on a repeated id.
        /// </summary>
        public static void ReadFightBufferData()
        {
            int Num = TankFightBuff.Count;
            s_BufferDatas = new System.Collections.Hashtable( Num*2 );

            BufferData data = null;
            for( int i = 0; i < Num; i ++ )
            {
                data = new BufferData( TankFightBuff[i] as string );

                s_BufferDatas.Add( data.BufferId, data );
            }


            TankFightBuff.Clear();

        }

        /// <summary>
        /// Returns the buffer for an id, or logs an error and returns null when the id has no row.
        /// </summary>
        public static BufferData GetBufferData(int bufferId)
        {                        
            if (s_BufferDatas.ContainsKey(bufferId))
            {
                return s_BufferDatas[bufferId] as BufferData;
            }

            GameUtil.LogError("FightBuffer配置表找不到bufferId = " + bufferId, true);


            return null;
        }

        /// <summary>
        /// 读取配件信息
        /// </summary>
        public static void ReadItemData()
        {
            // Parses four tables: item rows, member rows, member properties, member skills, then
            // ornament rows. Each raw buffer is cleared after its table is built. For items, the
            // whole column array is stored under the trimmed first column. Each line needs at
            // least four columns.
            s_ItemData = new System.Collections.Hashtable(TankProp.Count * 2);            
            for (int i = 0; i < TankProp.Count; i++)
            {
                string[] rows = ((string) TankProp[i]).Split('\t');
                // The array is stored before columns 2 and 3 are edited; the table holds the same
                // array, so the edits are visible through s_ItemData.
                s_ItemData[rows[0].Trim()] = rows;

                
                // A single quote in the text columns stands for a line break and is turned into
                // "\n".
                rows[2] = rows[2] == null ? string.Empty : rows[2].Replace("\'", "\n");
                rows[3] = rows[3] == null ? string.Empty : rows[3].Replace("\'", "\n");
            }
            TankProp.Clear(); //释放内存

            s_MemberData = new System.Collections.Hashtable(TankMember.Count * 2);
            for (int i = 0; i < TankMember.Count; i++)
            {
                // Member rows need columns up to 10 as integers. Column 7 decides whether columns
                // 7 and 8 are read at all. Column 11 decides whether the four requirement tiers in
                // columns 11 to 34 are read, six fields per tier.
                string[] rows = ((string) TankMember[i]).Split('\t');
                MemberData ss = new MemberData();

                ss.m_Name = rows[1].Trim();
                ss.m_Des = rows[2].Trim();
                ss.m_Nation =  int.Parse(rows[3].Trim());
                ss.m_Icon = int.Parse(rows[4].Trim());
                ss.m_Type = int.Parse(rows[5].Trim());
                ss.m_Quality = int.Parse(rows[6].Trim());
                // An empty column 7 leaves m_ProID and m_Sex at their defaults.
                if (rows[7].Trim() != string.Empty)
                {
                    ss.m_ProID = int.Parse(rows[7].Trim());
                    ss.m_Sex = int.Parse(rows[8].Trim());
                }
                ss.m_AdvancedNum = int.Parse(rows[9].Trim());
				ss.m_MembersSort = int.Parse(rows[10].Trim());
                // TryParse stores 0 when column 11 is empty or not a number, and then the tier
                // columns are not read. For example, "" or "0" leaves every tier at its default,
                // while "10" reads tiers 1 to 4 from columns 11 to 34.
                int.TryParse(rows[11].Trim(), out ss.m_RequiredLevel_1);
                if (ss.m_RequiredLevel_1 > 0)
                {
                    ss.m_RequiredLevel_1 = int.Parse(rows[11].Trim());
                    ss.m_MemberNum_1 = int.Parse(rows[12].Trim());
                    ss.m_MedalNum_1 = int.Parse(rows[13].Trim());
                    ss.m_MoneyNum_1 = int.Parse(rows[14].Trim());
                    ss.m_SkillID_1 = int.Parse(rows[15].Trim());
                    ss.m_DiamondNum_1 = int.Parse(rows[16].Trim());

                    ss.m_RequiredLevel_2 = int.Parse(rows[17].Trim());
                    ss.m_MemberNum_2 = int.Parse(rows[18].Trim());
                    ss.m_MedalNum_2 = int.Parse(rows[19].Trim());
                    ss.m_MoneyNum_2 = int.Parse(rows[20].Trim());
                    ss.m_SkillID_2 = int.Parse(rows[21].Trim());
                    ss.m_DiamondNum_2 = int.Parse(rows[22].Trim());

                    ss.m_RequiredLevel_3 = int.Parse(rows[23].Trim());
                    ss.m_MemberNum_3 = int.Parse(rows[24].Trim());
                    ss.m_MedalNum_3 = int.Parse(rows[25].Trim());
                    ss.m_MoneyNum_3 = int.Parse(rows[26].Trim());
                    ss.m_SkillID_3 = int.Parse(rows[27].Trim());
                    ss.m_DiamondNum_3 = int.Parse(rows[28].Trim());

                    ss.m_RequiredLevel_4 = int.Parse(rows[29].Trim());
                    ss.m_MemberNum_4 = int.Parse(rows[30].Trim());
                    ss.m_MedalNum_4 = int.Parse(rows[31].Trim());
                    ss.m_MoneyNum_4 = int.Parse(rows[32].Trim());
                    ss.m_SkillID_4 = int.Parse(rows[33].Trim());
                    ss.m_DiamondNum_4 = int.Parse(rows[34].Trim());

                }
                

                s_MemberData[rows[0].Trim()] = ss; //填充Hash
            }
            TankMember.Clear(); //释放内存

            s_MemberPros = new System.Collections.Hashtable(TankMemberProp.Count * 2);
            for (int i = 0; i < TankMemberProp.Count; i++)
            {
                // Each property row may carry two property slots. Slot 1 has its id in column 11
                // and three candidate value columns, 12 to 14. Slot 2 has its id in column 15 and
                // candidate values in 16 to 18. The first non-empty candidate decides the value,
                // and its offset 0 to 2 becomes the type.
                string[] rows = ((string) TankMemberProp[i]).Split('\t');
                MemberPro ss = new MemberPro();
                ss.m_LevelUpExp = uint.Parse(rows[3].Trim());//升级所需的英雄经验
                ss.m_CastExp = uint.Parse(rows[4].Trim());//提供给英雄的经验
                ss.m_CastMoney = uint.Parse(rows[5].Trim());//消费金币
                ss.m_Des1 = rows[6].Trim();//生战 描述
                ss.m_Des2 = rows[7].Trim();//死战 描述

                string tmpstr = rows[11];//属性OP1
                if (tmpstr != null && tmpstr.Trim().Length > 0) {
					ss.m_Pro1ID = int.Parse(tmpstr.Trim());//属性ID
					// With column 11 "3", column 12 empty and column 13 "25", m_Pro1ID is 3,
					// m_Pro1Type is 1 and m_Pro1Value1 is 25.
					for (int i2 = 0; i2 < 3; i2++) {
						//有  类型
						string tmpstr2 = rows[12+i2];//Pro1A属性OP1
						if(tmpstr2 != null && tmpstr2.Trim().Length > 0)
						{
							ss.m_Pro1Type = i2;//属性1类型
							ss.m_Pro1Value1 = int.Parse(tmpstr2.Trim());//属性1数值1
							break;
						}
					}

				}

				tmpstr = rows[15];//属性OP2
				if (tmpstr != null && tmpstr.Trim().Length > 0) {
					ss.m_Pro2ID = int.Parse(tmpstr.Trim());//属性2ID
					// 看 有 哪个 类型
					for (int i2 = 0; i2 < 3; i2++) {
						//有  类型
						string tmpstr2 = rows[16+i2];
						if(tmpstr2 != null && tmpstr2.Trim().Length > 0)
						{
							ss.m_Pro2Type = i2;//属性2类型
							ss.m_Pro2Value1 = int.Parse(tmpstr2.Trim());//属性2数值1
							break;
						}
					}
				}
                // The fight-power columns are optional; each is read only when the row is long
                // enough, and an empty one gives 0.
                if (rows.Length > 31)
                {
                    tmpstr = rows[31].Trim();
                    if (tmpstr.Length > 0)
                    {
                        ss.m_AddFightPower0 = float.Parse(tmpstr.Trim());
                    }
                    else
                    {
                        ss.m_AddFightPower0 = 0.0f;
                    }
                }
                if(rows.Length > 32)
                {
                    string tmpstr2 = rows[32];
                    if (tmpstr2.Length > 0)
                    {
                        ss.m_AddFightPower1 = float.Parse(tmpstr2.Trim());
                    }
                    else
                    {
                        ss.m_AddFightPower1 = 0.0f;
                    }
                }

                // The key joins the trimmed first two columns with "_", for example "1001_5"; a
                // repeated key replaces the earlier row.
                s_MemberPros[rows[0].Trim() + "_" + rows[1].Trim()] = ss; //填充Hash
            }
            TankMemberProp.Clear(); //释放内存

            s_MemberSkills = new System.Collections.Hashtable(TankMemberSkill.Count);
            for (int i = 0; i < TankMemberSkill.Count; i++)
            {
                // Skill rows carry three effect slots, with ids in columns 5, 9 and 13. Each id is
                // followed by three candidate value columns; the first non-empty one gives the
                // value and its offset 0 to 2 gives the type. Column 17 holds the skill type.
                string[] rows = ((string) TankMemberSkill[i]).Split('\t');
                MemberSkillData ss = new MemberSkillData();

                ss.m_Name = rows[1];
                ss.m_Icon =  int.Parse(rows[3].Trim());
                // As with item texts, a single quote in the description becomes a line break.
                ss.m_Des = rows[4].Replace("\'", "\n");
                if (rows[0] != string.Empty)
                {
                    ss.mId = int.Parse(rows[0].Trim());
                }
                if (rows[2] != string.Empty)
                {
                    ss.mLevel = int.Parse(rows[2].Trim());
                }
                if (rows[17] != string.Empty)
                {
                    //  技能类型
                    ss.mType = int.Parse(rows[17].Trim());
                }
                // 属性OP1
                string tmpstr = rows[5];
                if (tmpstr != null && tmpstr.Trim().Length > 0) {
					ss.m_EffectID1 = int.Parse(tmpstr.Trim());//属性1ID
					for (int i2 = 0; i2 < 3; i2++) {
						//有  类型
						string tmpstr2 = rows[6+i2];//Buff属性OP1
						if(tmpstr2 != null && tmpstr2.Trim().Length > 0)
						{
							ss.m_Effect1Type = i2;//属性1类型
							ss.m_Effect1Value = int.Parse(tmpstr2.Trim());//属性1数值1
							break;
						}
					}
				}

				// 属性OP2
				tmpstr = rows[9];
				if (tmpstr != null && tmpstr.Trim().Length > 0) {
					ss.m_EffectID2 = int.Parse(tmpstr.Trim());
					for (int i2 = 0; i2 < 3; i2++) {
						//有  类型
						string tmpstr2 = rows[10+i2];
						if(tmpstr2 != null && tmpstr2.Trim().Length > 0)
						{
							ss.m_Effect2Type = i2;//属性2类型
							ss.m_Effect2Value = int.Parse(tmpstr2.Trim());//属性2数值
							break;
						}
					}
				}

				// 属性OP3
				tmpstr = rows[13];
				if (tmpstr != null && tmpstr.Trim().Length > 0) {
					ss.m_EffectID3 = int.Parse(tmpstr.Trim());
					for (int i2 = 0; i2 < 3; i2++) {
						//有  类型
						string tmpstr2 = rows[14+i2];
						if(tmpstr2 != null && tmpstr2.Trim().Length > 0)
						{
							ss.m_Effect3Type = i2;//属性3类型
							ss.m_Effect3Value = int.Parse(tmpstr2.Trim());//属性3数值
							break;
						}
					}
				}

                // Column 18 is parsed as a float only when the row has more than 19 columns.
                if (rows.Length > 19)
                {
                    ss.m_AddFightPower = float.Parse(rows[18]);//100级属性加成
                }
                
                // The key is "id_level" from columns 0 and 2, for example "20_3", matching the
                // s_MemberSkills lookups.
                s_MemberSkills[rows[0].Trim() + "_" + rows[2].Trim()] = ss; //填充Hash
            }
            TankMemberSkill.Clear(); //释放内存

            // Ornament rows keep their file order, so index i is line i of the TankCoating file.
            s_OrnamentItems = new string[TankOrnament.Count][];
            for (int i = 0; i < TankOrnament.Count; i++)
            {
                string[] rows = ((string) TankOrnament[i]).Split('\t');
                
            
                s_OrnamentItems[i] = rows;
            }
            TankOrnament.Clear(); //释放内存
        }

        /// <summary>
        /// 读取战车 升级 数据
        /// </summary>
        public static void ReadCurTankStrengthData()
        {
            // Both tables are built in locals and assigned only when complete. If a repeated key
            // makes Add throw, StrengthData and StrengthConsums keep their previous contents.
            // Otherwise lookups switch to the new tables as a whole.
            Hashtable TmpStrengthData = new Hashtable();
            int n = TankIntensify.Count;
            string s;
            for (int i = 0; i < n; i++)
            {
                s = TankIntensify[i] as string;
                DataStrength ss = new DataStrength(s);
                // Key shape "id_level_nation_type"; GetDataStrength and GetDataStrengthKey build
                // the same shape with type 1.
                TmpStrengthData.Add(ss.mId + "_" + ss.mStrengthLevel + "_" + ss.mNation + "_" + ss.mStrengthType, ss);
            }
            StrengthData = TmpStrengthData;


            Hashtable TmpConsumeData = new Hashtable();
            n = TankIntensifyConsume.Count;
            for (int i = 0; i < n; i++)
            {
                s = TankIntensifyConsume[i] as string;
                DataStrengthConsume parms = new DataStrengthConsume(s);
                // Key shape "id_level_type", matching GetStrengthConsume.
                TmpConsumeData.Add(parms.mId + "_" + parms.mStrengthLevel + "_" + parms.mStrengthType, parms);
            }
            StrengthConsums = TmpConsumeData;

            TankIntensify.Clear();
            TankIntensifyConsume.Clear();
        }



        /// <summary>
        /// Reads the current tank level.当前战车 等级
        /// </summary>
        /// <returns>
        /// The current tank level.
        /// </returns>
        /// <param name='CurTankStd'>
        /// Cur tank level.
        /// </param>
        public static int ReadCurTankLevel(string CurTankStd)
        {
            // The Hashtable indexer returns null for an unknown std id, so an unknown tank reports
            // level 0 instead of throwing; ReadTankData must have run.
            DataResearchData data = s_TankList[CurTankStd] as DataResearchData;

            if (data != null)
            {
                return data.m_TankLevel;
            }
            else
            {
                return 0;
            }
            
        }

        /// <summary>
        /// Returns the configured tank name for a std id string, or null when the id is unknown.
        /// </summary>
        public static string ReadCurTankName(string CurTankStd)
        {
            DataResearchData data = s_TankList[CurTankStd] as DataResearchData;

            if (data != null)
            {
                return data.m_TankName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the model id used to build the tank's resource path, or 0 for an unknown std id.
        /// </summary>
        public static int ReadCurTankId(string StdID)
        {
            DataResearchData data = s_TankList[StdID] as DataResearchData;

            if (data != null)
            {
                return data.m_TankModelId;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns m_IsOuterGold for a std id, or 0 when unknown; SetCurTank passes the same field
        /// to SetGoldTank.
        /// </summary>
        public static int ReadCurTankIsGold(string StdID)
        {
            DataResearchData data = s_TankList[StdID] as DataResearchData;

            if (data != null)
            {
                return data.m_IsOuterGold;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 读取战车信息
        /// </summary>
        private static void ReadTankData()
        {
            
            // Turns each TankList line into a DataResearchData keyed by its tank id string.
            // Columns 0 to 52 must be integers, apart from column 2, whose failure is only logged.
            // Columns 54 to 61 use TryParse and fall back to 0. Columns 63 and 64 give 0 when
            // empty. Later columns are optional and read only when the row is long enough.
            string To = null;

            string[] Datas = null;

            s_TankList = new System.Collections.Hashtable(TankList.Count * 2);

            for (int i = 0; i < TankList.Count; i++)
            {
                DataResearchData data = new DataResearchData();

                To = TankList[i] as string;
                Datas = To.Split('\t');

                data.m_TankId = int.Parse(Datas[0]);
                data.m_TankName = Datas[1];
                // A bad value in column 2 is logged with the tank id and leaves m_IsGold at its
                // default, so one malformed cell does not stop the load.
                try
                {
                    data.m_IsGold = int.Parse(Datas[2]);
                }
                catch (System.Exception)
                {
                    Debug.LogError("data.m_TankId == > " + data.m_TankId + ", Datas[2]=" + Datas[2]);
                }
                data.m_TankContry = int.Parse(Datas[3]);
				data.m_TankType = int.Parse( Datas [4] );
				data.m_TankLevel = int.Parse(Datas[5]);
                data.m_TankModelId = int.Parse(Datas[6]);
                data.m_IsOuterGold = int.Parse(Datas[7]);
                data.m_GunBarrelStrengthMax = int.Parse(Datas[8]);
                data.m_TurretStrengthMax = int.Parse(Datas[9]);
                data.m_WheelStrengthMax = int.Parse(Datas[10]);
                data.m_PreWearStrengthMax = int.Parse(Datas[11]);
				data.m_SideWearStrengthMax = int.Parse (Datas [12]);
				data.m_BackWearStrengthMax = int.Parse (Datas [13]);
				data.m_HpMax = int.Parse (Datas [14]);
				data.m_PreArmor = int.Parse (Datas [15]);
				data.m_SideArmor = int.Parse (Datas [16]);
				data.m_BackArmor = int.Parse (Datas [17]);
				data.m_ExtraDeductRate = int.Parse (Datas [18]);
				data.m_PreJumpRate = int.Parse (Datas [19]);
				data.m_SideJumpRate = int.Parse (Datas [20]);
				data.m_BackJumpRate = int.Parse (Datas [21]);
				data.m_PreParry = int.Parse (Datas [22]);
				data.m_SideParry = int.Parse (Datas [23]);
				data.m_BackParry = int.Parse (Datas [24]);
				data.m_Attack = int.Parse (Datas [25]);
				data.m_ReloadBulletTime = int.Parse (Datas [26]);
				data.m_BulletAccuracy = int.Parse (Datas [27]);
				data.m_StandardRadius = int.Parse (Datas [28]);
				data.m_MoveRing = int.Parse (Datas [29]);
				data.m_RotateRing = int.Parse (Datas [30]);
				data.m_FireRing = int.Parse (Datas [31]);
				data.m_ShakeRate = int.Parse (Datas [32]);
				data.m_ShakeCycle = int.Parse (Datas [33]);
				data.m_RingExpansionSpeed = int.Parse (Datas [34]);
				data.m_RingGoBackSpeed = int.Parse (Datas [35]);
				data.m_BodyMoveSpeed = int.Parse (Datas [36]);
				data.m_BodyRotateSpeed = int.Parse (Datas [37]);
				data.m_TurretRotateSpeed = int.Parse (Datas [38]);
				data.m_BulletDamageSpeed = int.Parse (Datas [39]);
				data.m_BulletDamageRate = int.Parse (Datas [40]);
				data.m_WheelDamageRate = int.Parse (Datas [41]);
				data.m_EnginDamageRate = int.Parse (Datas [42]);
				data.m_DurableMax = int.Parse (Datas [43]);
				data.m_DevTankConExp = int.Parse (Datas [44]);
				data.m_DevTankConSilver = int.Parse (Datas [45]);
				data.m_DevTankFrontId1 = int.Parse (Datas [46]);
				data.m_DevTankFrontId2 = int.Parse (Datas [47]);
				data.m_DevTankFrontId3 = int.Parse (Datas [48]);
				data.m_DevTankFrontId4 = int.Parse (Datas [49]);
				data.m_DevTankLevel = int.Parse (Datas [50]);
				data.m_TankKeepTime = int.Parse (Datas [51]);
                // Any value greater than 0 in column 52 marks the tank as locked.
                data.m_TankIsLock = int.Parse(Datas[52]) > 0 ? true : false;
                int.TryParse(Datas[54].Trim(), out data.m_TankIconId);
                int.TryParse(Datas[55].Trim(), out data.m_TankJunXianLevel);
                int.TryParse(Datas[56].Trim(), out data.m_TankFightExpAdd);
                int.TryParse(Datas[57].Trim(), out data.m_TankFightSilverAdd);
                int.TryParse(Datas[58].Trim(), out data.m_Default_Unit_Slot_59);
                int.TryParse(Datas[59].Trim(), out data.m_Max_Unit_Slot_60);
                int.TryParse(Datas[60].Trim(), out data.m_YanFa_Lv_61);
                int.TryParse(Datas[61].Trim(), out data.m_Sell_State_62);
				if(!string.IsNullOrEmpty(Datas[63]))
                {
                    data.m_TankSellType = int.Parse(Datas[63]);
                }
                else
                {
                    data.m_TankSellType = 0;
                }
				
				if(!string.IsNullOrEmpty(Datas[64]))
                {
					data.m_TankSellPrice = int.Parse(Datas[64]);
                }
                else
                {
                    data.m_TankSellPrice = 0;
                }
				// The object is stored before the optional columns are filled; the table holds the
				// same object, so the assignments below still show up in s_TankList.
				s_TankList[data.m_TankId + string.Empty] = data;

                // Each optional column is read only when the row has at least one more column
                // after it, and an empty cell gives 0. For a row of 70 columns, columns 65 to 68
                // are read and columns 70 onward are not.
                if(Datas.Length > 66)
                {
                    if (Datas[65].Equals(string.Empty))
                    {
                        data.m_AttackType = 0;
                    }
                    else
                    {
                        data.m_AttackType = int.Parse(Datas[65]);
                    }
                }

                if(Datas.Length > 67)
                {
                    if(Datas[66].Equals(string.Empty))
                    {
                        data.m_TankSingleCD = 0;
                    }
                    else
                    {
                        data.m_TankSingleCD = int.Parse(Datas[66]);
                    }
                }

                if (Datas.Length > 68)
                {
                    if (Datas[67].Equals(string.Empty))
                    {
                        data.m_TankSimpleSingleCD = 0;
                    }
                    else
                    {
                        data.m_TankSimpleSingleCD = int.Parse(Datas[67]);
                    }
                }

                if (Datas.Length > 69)
                {
                    if (Datas[68].Equals(string.Empty))
                    {
                        data.m_TankSimpleCount = 0;
                    }
                    else
                    {
                        data.m_TankSimpleCount = int.Parse(Datas[68]);
                    }
                }
                

                if(Datas.Length > 71)
                {
                    if( Datas[70].Equals(string.Empty)  )
                    {
                        data.m_AttackRange = 0;
                    }
                    else
                    {
                        data.m_AttackRange = int.Parse(Datas[70]);
                    }
                }

                if (Datas.Length > 72)
                {
                    if(Datas[71].Equals(string.Empty))
                    {
                        data.mDevelopGoodID = 0;
                    }
                    else
                    {
                        data.mDevelopGoodID = int.Parse( Datas[71] );
                    }
                }

                if (Datas.Length > 73)
                {
                    if(Datas[72].Equals(string.Empty))
                    {
                        data.mDevelopGoodNum = 0;
                    }
                    else
                    {
                        data.mDevelopGoodNum = int.Parse( Datas[72] );
                    }
                }

                //KeJi_PaoGuan
                if (Datas.Length > 74)
                {
                    if (Datas[73].Equals(string.Empty))
                    {
                        data.m_KeJi_PaoGuan = 0;
                    }
                    else
                    {
                        data.m_KeJi_PaoGuan = int.Parse(Datas[73]);
                    }
                }

                //KeJi_PaoTa
                if (Datas.Length > 75)
                {
                    if (Datas[74].Equals(string.Empty))
                    {
                        data.m_KeJi_PaoTa = 0;
                    }
                    else
                    {
                        data.m_KeJi_PaoTa = int.Parse(Datas[74]);
                    }
                }

                //KeJi_LvDai
                if (Datas.Length > 76)
                {
                    if (Datas[75].Equals(string.Empty))
                    {
                        data.m_KeJi_LvDai = 0;
                    }
                    else
                    {
                        data.m_KeJi_LvDai = int.Parse(Datas[75]);
                    }
                }

                //KeJi_HuJia_Qian
                if (Datas.Length > 77)
                {
                    if (Datas[76].Equals(string.Empty))
                    {
                        data.m_KeJi_HuJia_Qian = 0;
                    }
                    else
                    {
                        data.m_KeJi_HuJia_Qian = int.Parse(Datas[76]);
                    }
                }

                //KeJi_HuJia_Ce
                if (Datas.Length > 78)
                {
                    if (Datas[77].Equals(string.Empty))
                    {
                        data.m_KeJi_HuJia_Ce = 0;
                    }
                    else
                    {
                        data.m_KeJi_HuJia_Ce = int.Parse(Datas[77]);
                    }
                }

                //KeJi_HuJia_Hou
                if (Datas.Length > 79)
                {
                    if (Datas[78].Equals(string.Empty))
                    {
                        data.m_KeJi_HuJia_Hou = 0;
                    }
                    else
                    {
                        data.m_KeJi_HuJia_Hou = int.Parse(Datas[78]);
                    }
                }

                //addFightPower
                if (Datas.Length > 80)
                {
                    if (Datas[79].Equals(string.Empty))
                    {
                        data.m_Add_Fight_Power = 0;
                    }
                    else
                    {
                        data.m_Add_Fight_Power = int.Parse(Datas[79]);
                    }
                }
            }

            TankList.Clear();
        }

        /// <summary>
        /// 战车信息
        /// </summary>
        public static PROTO_TANK.TCltTankInfo GetTankInfo(string id)
        {
            // Linear search of the owned tanks by Id string; returns the first match, or null.
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                if (id == TankNetDataHolder.sTanks[i].Id)
                {
                    return TankNetDataHolder.sTanks[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 设置战报战车
        /// </summary>
        public static void SetZhanBaoTank(uint m_ModelId, int TankeCoating,int TankIsGold,int ShengHuaMode)
        {
            // Shows a report tank under the scene object named "ShowZhanBaoTank" and does nothing
            // when that object is absent. The previous "CurZhanBaoTank" child is destroyed and the
            // model for m_ModelId is loaded and parented in its place. It is then placed on layer
            // 20 and adjusted by model id before paint and gold state are applied.
            GameObject ZhanBaoTankScene = GameObject.Find("ShowZhanBaoTank");

            if (ZhanBaoTankScene)
            {
                GameObject CurZhanbaoTankObject = null;

                CurZhanbaoTankObject = GameObject.Find("ShowZhanBaoTank/CurZhanBaoTank");
                if (CurZhanbaoTankObject)
                {
                    // Object.Destroy takes effect at the end of the frame, so the old tank still
                    // exists, though marked for removal, while the new one is created.
                    UnityEngine.Object.Destroy(CurZhanbaoTankObject);
                }
                string TankPath = GameUtil.GetTankPathByID(m_ModelId);
                // There is no fallback model here, so the resource path for m_ModelId must exist
                // or Instantiate receives null.
                CurZhanbaoTankObject = (GameObject)Resources.Load(TankPath, typeof(GameObject));
                CurZhanbaoTankObject = (GameObject)UnityEngine.Object.Instantiate(CurZhanbaoTankObject);
                CurZhanbaoTankObject.name = "CurZhanBaoTank";

                CurZhanbaoTankObject.transform.position = ZhanBaoTankScene.transform.position;
                CurZhanbaoTankObject.transform.rotation = ZhanBaoTankScene.transform.rotation;
                CurZhanbaoTankObject.transform.parent = ZhanBaoTankScene.transform;
                // The layer is set on the root and on its direct children only, since iterating a
                // Transform visits just one level.
                CurZhanbaoTankObject.layer = 20;
                foreach (Transform child in CurZhanbaoTankObject.transform)
                {
                    child.gameObject.layer = 20;
                }

                DepotPlayerController Tankcontroller = CurZhanbaoTankObject.AddComponent<DepotPlayerController>();

				// Per-model local offsets along x. The first branch that lists an id wins: 1032003
				// appears in both the 0.23 and the 0.14 lists and gets 0.23. Ids not listed stay
				// at the parent's position.
				Vector3 TankpositionP = new Vector3(0, 0, 0);
				
				if (m_ModelId == 10003 || m_ModelId == 410003 || m_ModelId == 33002 || m_ModelId == 33003 || m_ModelId == 34003 || m_ModelId == 34004) {
					TankpositionP.x = -0.4f; TankpositionP.y=0f; TankpositionP.z=0f;
				} else if (m_ModelId == 12005 || m_ModelId == 12105 || m_ModelId == 32004) {
					TankpositionP.x = 0.3f; TankpositionP.y=0f; TankpositionP.z=0f;
				} else if (m_ModelId == 12006 || m_ModelId == 412006 || m_ModelId == 422105 ) {
					TankpositionP.x = 0.4f; TankpositionP.y=0f; TankpositionP.z=0f;
				} else if (m_ModelId == 22003 || m_ModelId == 1032003 || m_ModelId == 32003) {
					TankpositionP.x = 0.23f; TankpositionP.y=0f; TankpositionP.z=0f;
				} else if (m_ModelId == 30003 || m_ModelId == 430003 || m_ModelId == 630003 || m_ModelId == 620001 || m_ModelId == 1032003) {
					TankpositionP.x = 0.14f; TankpositionP.y=0f; TankpositionP.z=0f;
				} else if (m_ModelId == 30103 || m_ModelId == 22006 || m_ModelId == 422006 || m_ModelId == 32106 || m_ModelId == 12106 || m_ModelId == 32006 || m_ModelId == 31002 || m_ModelId == 431002) {
					TankpositionP.x = 0.17f; TankpositionP.y=0f; TankpositionP.z=0f;
				} else if (m_ModelId == 33004) {
					TankpositionP.x = 0.6f; TankpositionP.y=0f; TankpositionP.z=0f;
				}

				CurZhanbaoTankObject.transform.localPosition = TankpositionP;
				
				// Per-model scale, sometimes shrinking only the z axis; unlisted ids keep a scale
				// of 1.
				Vector3 TankScaling = new Vector3(1f, 1f, 1f);
				
				if (m_ModelId == 12005 || m_ModelId == 12105 || m_ModelId == 22005 || m_ModelId == 22105 || m_ModelId == 41105  || m_ModelId == 33004) {
					TankScaling.x = 0.9f; TankScaling.y=0.9f; TankScaling.z=0.9f;
				} else if (m_ModelId == 12006 || m_ModelId == 412006) {
					TankScaling.x = 1f; TankScaling.y=1f; TankScaling.z=0.6f;
				} else if (m_ModelId == 30000 || m_ModelId == 32105 || m_ModelId == 32005 || m_ModelId == 33003) {
					TankScaling.x = 0.8f; TankScaling.y=0.8f; TankScaling.z=0.8f;
				} else if (m_ModelId == 22004 || m_ModelId == 422004) {
					TankScaling.x = 1f; TankScaling.y=1f; TankScaling.z=0.7f;
				} else if (m_ModelId == 22006 || m_ModelId == 422006) {
					TankScaling.x = 1f; TankScaling.y=1f; TankScaling.z=0.65f;
				} else if ( m_ModelId == 32106) {
					TankScaling.x = 1f; TankScaling.y=1f; TankScaling.z=0.8f;
				}
				else if ( m_ModelId == 12106) {
					TankScaling.x = 0.9f; TankScaling.y=0.9f; TankScaling.z=0.7f;
				}
				else if ( m_ModelId == 32006) {
					TankScaling.x = 0.9f; TankScaling.y=0.9f; TankScaling.z=0.8f;
				}
				else if (m_ModelId == 33002) {
					TankScaling.x = 1.1f; TankScaling.y=1.1f; TankScaling.z=1.1f;
				}
				else if (m_ModelId == 10005 || m_ModelId == 410005 || m_ModelId == 610005 || m_ModelId == 410006 || m_ModelId == 430005 || m_ModelId == 1010002 || m_ModelId == 34001) {
					TankScaling.x = 1.2f; TankScaling.y=1.2f; TankScaling.z=1.2f;
				}
				else if (m_ModelId == 21004 || m_ModelId == 421004 || m_ModelId == 422105  ) {
					TankScaling.x = 1f; TankScaling.y=1f; TankScaling.z=0.9f;
				}
				else if ( m_ModelId == 33001) {
					TankScaling.x = 1.5f; TankScaling.y=1.5f; TankScaling.z=1.5f;
				}
				else if ( m_ModelId == 34003) {
					TankScaling.x = 1f; TankScaling.y=1.2f; TankScaling.z=1f;
				}

				CurZhanbaoTankObject.transform.localScale=TankScaling;
                // 已经 涂装
                OnPaintUpdateDate.SetTankPaint(CurZhanbaoTankObject,TankeCoating,true, 2, ShengHuaMode);

                // The gold look comes from the TankIsGold argument, not from the tank tables.
                Tankcontroller.SetGoldTank(TankIsGold);
            }
        }

        /// <summary>
        /// 设置当前战车
        /// </summary>
        public static void SetCurTank(int m_FunctionType , bool m_FirstTimeRun = false)
        {
            // Replaces the depot tank with the currently selected one. It resolves the selected
            // index, records the tank's star counts and evolution ids, then loads its model with
            // fallbacks. The model goes under "ShowCurTank", is moved to "TankPosition" and
            // becomes the target of the main camera's zoom and orbit. Mode 1 also adds drag and
            // zoom controls and refreshes the selection arrows.
            if (TankNetDataHolder.sSelTanks == null)
            {
                return;
            }
            // Clearing these first means that any early return below leaves no evolution tank
            // recorded, so GetCurTankEvolution then reports false.
            CurTankEvolutionId = null;
            CurTankEvolutionStdId = 0;

            int _curTankIndex;
            // On the first run the stored LastEntryArenaTankID is used as the index; it must be
            // within sSelTanks or the access below throws.
            if (m_FirstTimeRun)
            {
                _curTankIndex = LastEntryArenaTankID;
            }
            else
            {
                _curTankIndex = TankNetDataHolder.GetCurTankIndex();
            }



            string TankId = TankNetDataHolder.sSelTanks[_curTankIndex].Id;
			
			m_MaxCurLevelCount = 0;
			m_MaxLevelCount = 0;

            PROTO_TANK.TCltTankInfo Tankinfo = GetTankInfo(TankId);
			
			// m_MaxLevelCount becomes 100 only when the selected id is found among the owned
			// tanks; with several matches, the last one sets the star count.
			for (int i = 0;i < TankNetDataHolder.sTanks.Count;i++)
			{
				if (TankId.Equals(TankNetDataHolder.sTanks[i].Id.ToString()))
				{
					m_MaxCurLevelCount = (int)TankNetDataHolder.sTanks[i].IntensifyStar;
					m_MaxLevelCount = 100;
				}
			}
            // Star counts are already updated when this returns, but the scene and evolution ids
            // are left untouched.
            if (Tankinfo == null)
            {
                return;
            }

            string TankPath = string.Empty;
            CurTankEvolutionId = Tankinfo.Id;
            CurTankEvolutionStdId = Tankinfo.StdID;
            DataResearchData data = s_TankList[Tankinfo.StdID + string.Empty] as DataResearchData;
            if (data != null)
            {
                TankPath = GameUtil.GetTankPathByID((uint)data.m_TankModelId);
			}
            // The depot property panel is refreshed before the model is built, whether or not the
            // tank had config data.
            DepotMessage.UIDepotDataUpdata_Property();

            // Model 32004 is used when no config row was found; the same id is used again below if
            // the resource for the chosen path does not load.
            if (TankPath.Length == 0)
            {
                //  暂时选团队第一辆军团
                TankPath = GameUtil.GetTankPathByID(32004);
            }

            GameObject CurTankObject = (GameObject)Resources.Load(TankPath, typeof(GameObject));
            
            if (CurTankObject == null)
            {
                GameUtil.LogError(TankPath, true);
                CurTankObject = (GameObject)Resources.Load(GameUtil.GetTankPathByID(32004), typeof(GameObject));
            }
            CurTankObject = (GameObject)UnityEngine.Object.Instantiate(CurTankObject);
            DepotPlayerController Tankcontroller = CurTankObject.AddComponent<DepotPlayerController>();


            // Mode 0 adds nothing; mode 1 adds camera rotation and zoom to the tank and updates
            // the arrows. Both values, and any other, are also passed on to SetTankPaint.
            if (m_FunctionType == 0)
            {

            }
            else if (m_FunctionType == 1)
            {
                Tankcontroller.AddCameraRotateControl();
                Tankcontroller.AddCameraZoom();         //车库里拖动转动坦克
                CountingCurTankIndex(_curTankIndex);
            }

            CurTankObject.name = "CurTank";

            GameObject ShowCurTankScene = GameObject.Find("ShowCurTank");

            if (ShowCurTankScene != null)
            {
                Transform Child = null;
                // Destroy is deferred to the end of the frame, so childCount and GetChild(i) stay
                // stable while this loop removes every previous child.
                for (int i = 0; i < ShowCurTankScene.transform.childCount; i++)
                {
                    Child = ShowCurTankScene.transform.GetChild(i);
                    UnityEngine.Object.Destroy(Child.gameObject);
                }
                Child = null;
                CurTankObject.transform.parent = ShowCurTankScene.transform;

            }
            GameUtil.SetLayer(CurTankObject, 16);

            // A "Main Camera" object must exist or GetComponent throws. Its zoom and orbit
            // components are disabled while the tank is moved and re-enabled with the new tank as
            // their target.
            CameraZoom MainCameraZoomControl = GameObject.Find("Main Camera").GetComponent<CameraZoom>();
            if (MainCameraZoomControl != null)
            {
                MainCameraZoomControl.enabled = false;
            }

            RotateAroundController MainCameraRotateAroundController = GameObject.Find("Main Camera").GetComponent<RotateAroundController>();
            if (MainCameraRotateAroundController != null)
            {
                MainCameraRotateAroundController.enabled = false;
            }
            GameObject TargetObject = GameObject.Find("TankPosition");
            // The found object, or null, is handed to the controller before the null check below.
            Tankcontroller.mTankPosition = TargetObject;
            if (TargetObject != null)
            {
                CurTankObject.transform.position = TargetObject.transform.position;
                CurTankObject.transform.rotation = TargetObject.transform.rotation;
            }
            if (MainCameraZoomControl != null)
            {
                MainCameraZoomControl.enabled = true;
                MainCameraZoomControl.mTarget = CurTankObject.transform;
            }
            if (MainCameraRotateAroundController != null)
            {
                MainCameraRotateAroundController.enabled = true;
                MainCameraRotateAroundController.m_RotateAroundPoint = CurTankObject.transform;
            }

            // Applies the coating from the server tank info; the last argument is 0 here, while
            // SetZhanBaoTank passes its ShengHuaMode.
            OnPaintUpdateDate.SetTankPaint(CurTankObject, (int)Tankinfo.Coating, false, m_FunctionType, 0);

            // Without a config row the gold state is left as the controller sets it.
            if( data != null )
            {
                Tankcontroller.SetGoldTank( data.m_IsOuterGold );
            }
        }

        /// <summary>
        /// 设置选择战车游标
        /// </summary>
        public static void CountingCurTankIndex(int m_CurTankIndex)
        {
            // Sets the left and right selection arrows from the index. With 3 tanks, index 0 gives
            // (false, true), index 2 gives (true, false) and index 1 gives (true, true). With a
            // single tank, index 0 matches the first case. Without a MainUI, only an error is
            // logged.
            if (MainUI.s_MainUI != null)
            {
                if (m_CurTankIndex == 0)
                {
                    MainUI.s_MainUI.UpdateLeftAndRightB(false, true);
                }
                else if (m_CurTankIndex + 1 == TankNetDataHolder.sSelTanks.Count)
                {
                    MainUI.s_MainUI.UpdateLeftAndRightB(true, false);
                }
                else
                {
                    MainUI.s_MainUI.UpdateLeftAndRightB(true, true);
                }
            }
            else
            {
                GameUtil.LogError("CountingCurTankIndex ==  ERRROR!!!!   Main ui error" , true);
            }
        }

        public static void ChangMainUILogo(int m_Country)
        {
            // Passes the country code straight to the depot UI logo update.
            DepotMessage.UIDepotDataChangeLogo(m_Country);
        }

        /// <summary>
        /// 设置研发界面的车
        /// </summary>
        public static void SetResearchShowTank(Transform tex, GameObject baseObject, uint tankId, int GoldTankId)
        {
            // Clears the research view and shows the tank for tankId under baseObject. Model 20001
            // is used when that resource fails to load. The new tank is placed on layer 16 at a
            // fixed local position and gets a TankInfoController bound to the view's camera, the
            // given texture and the gold id.
            Transform TankSceneTransform = baseObject.transform.FindChild("m_ShowTank");

            if (TankSceneTransform)
            {
                // GetComponentsInChildren includes the root transform itself, so the old
                // "m_ShowTank" object is destroyed together with everything under it.
                Transform[] Children = TankSceneTransform.GetComponentsInChildren<Transform>();

                foreach (Transform child in Children)
                {
                    Destroy(child.gameObject);
                }

            }

            GameObject ShowTank = ResourceManager.LoadResource<GameObject>(GameUtil.GetTankPathByID(tankId));

            if (!ShowTank)
            {
                tankId = 20001;
                ShowTank = ResourceManager.LoadResource<GameObject>(GameUtil.GetTankPathByID(tankId));

            }

            if (ShowTank)
            {
                ShowTank = (GameObject)UnityEngine.Object.Instantiate(ShowTank);

                GameUtil.SetLayer(ShowTank, 16);
                Camera ShowTankCamera = baseObject.GetComponentInChildren<Camera>();
                if (ShowTankCamera != null)
                {
                    // 65536 is 1 << 16, so the view camera renders only layer 16, the layer just
                    // given to the tank.
                    ShowTankCamera.cullingMask = 65536;
                }
                ShowTank.transform.parent = baseObject.transform;
                ShowTank.name = "m_ShowTank";
                ShowTank.transform.localPosition = new Vector3(-4.0f, -5.0f, -1.0f);
                TankInfoController ShowTankController = ShowTank.AddComponent<TankInfoController>();
                ShowTankController.mCamera = ShowTankCamera;
                ShowTankController.m_Texture = tex;
                ShowTankController.SetGoldTank(GoldTankId);
            }
        }

        /// <summary>
        /// 仓库位置数据
        /// </summary>
        public static void SetCangkuPositionData()
        {
            // Turns stall lines "index\tsilver\tgold" into CangkuPos values. Each is keyed by the
            // trimmed index in s_TankStallDatas and also appended to m_CangkuPosData. A repeated
            // index replaces the table entry, but both rows remain in the list.
            s_TankStallDatas = new System.Collections.Hashtable(TankStall.Count*2);
            for (int i = 0; i < TankStall.Count; i++)
            {
                string[] rows = ((string) TankStall[i]).Split('\t');
                CangkuPos cangkuPos;
                cangkuPos = new CangkuPos();
                cangkuPos.posIndex = rows[0].Trim();
                cangkuPos.silverPrice = rows[1].Trim();
                cangkuPos.goldPrice = rows[2].Trim();

                s_TankStallDatas[rows[0].Trim()] = cangkuPos; 
                m_CangkuPosData.Add(cangkuPos);
            }
            TankStall.Clear(); 
        }

        /// <summary>
        /// Each line is a skill form id followed by skill ids. The id list takes the non-empty
        /// columns from 1 up to, but not including, the last column. For example, "7\t11\t\t13\t"
        /// splits into "7", "11", "", "13" and "", giving form 7 with skills 11 and 13.
        /// </summary>
        private static void ReadMemberSkillExtractDatas()
        {
            int count = TankMemberSkillExtractData.Count;
            s_TankMemberSkillExtractById = new System.Collections.Hashtable(count*2);

            for( int i = 0; i < count; i++)
            {
                string[] rows = ((string) TankMemberSkillExtractData[i]).Split('\t');
                MemberSkillExtractData data = new MemberSkillExtractData();

                data.mSkillFormId = int.Parse( rows[0].Trim() );

                data.mSkillIds = new List<int>();

                for(int j = 1; j < rows.Length - 1; j++)
                {
                    if(rows[j] != string.Empty)
                        data.mSkillIds.Add(int.Parse( rows[j] ));
                }

                // Keyed by the trimmed id string, while mSkillFormId keeps the parsed int; a
                // repeated id replaces the earlier row.
                s_TankMemberSkillExtractById[rows[0].Trim()] = data;
            }

            TankMemberSkillExtractData.Clear();
        }

        /// <summary>
        /// Appends one RoomMapData per map line "id\tname\tplayers\tenabled\ticon". An id or player
        /// count that does not parse becomes -1 and the whole line is skipped. Only the exact text
        /// "1" enables a map. For example, "3\tDesert\t8\t1\tmap3" gives MapId 3, MaxPlayerNum 8
        /// and IsEnable true.
        /// </summary>
        private static void ReadMapInfoDatas()
        {
            if(s_MapDataList == null)
                s_MapDataList = new List<RoomMapData>();
            int count = TankMapInfoData.Count;
            for (int i=0; i<count;++i)
            {
                string[] info = ((string)TankMapInfoData[i]).Split('\t');

                //地图ID
                int id;
                id = int.TryParse(info[0],out id) ? id : -1;
                string name = info[1];
                int playerCount;
                playerCount = int.TryParse(info[2],out playerCount) ? playerCount : -1;

                bool isEnable = info[3].Equals("1") ? true : false;
                string iconName = info[4];

                // Because -1 marks a parse failure, a line whose id or player count really is -1
                // is skipped too.
                if(id != -1 && playerCount != -1)
                {
                    RoomMapData room = new RoomMapData();
                    room.MapId = (uint)id;
                    room.MapName = name;
                    room.MaxPlayerNum = (uint)playerCount;
                    room.IsEnable = isEnable;
                    room.MapThumbID = iconName;
                    s_MapDataList.Add(room);
                }
            }
            TankMapInfoData.Clear();
        }

        /// <summary>
        /// Adds the second column of each line as a key in the shared TrieFilter; every line needs
        /// at least two columns.
        /// </summary>
        private static void ReadDirtyWorldDatas()
        {
            int count = DirtyWorldData.Count;
            for( int i=0; i<count; ++i)
            {
                string[] info = ((string)DirtyWorldData[i]).Split('\t');
                TrieFilter.Instance().AddKey(info[1]);
            }
            DirtyWorldData.Clear();
        }


        /// <summary>
        /// Indexes evolution rows by "mId+mLevel", for example "30003+2", joined with a plus sign
        /// rather than the underscore used elsewhere. The first row for a key is kept.
        /// </summary>
        private static void ReadTankEvolutionDatas()
        {
            int count = TankEvolution.Count;
            s_TankEvolution = new System.Collections.Hashtable( count * 2 );
            string key = null;
            for ( int i = 0; i < count; i++ )
            {
                DataTankEvolution data = new DataTankEvolution(TankEvolution[i] as string);
                key =  data.mId + "+" + data.mLevel;
                if (!s_TankEvolution.ContainsKey(key))
                {
                    s_TankEvolution.Add(key, data);
                }
            }
            TankEvolution.Clear();
        }


        /// <summary>
        /// Decides whether the tank recorded by SetCurTank can evolve at all, by checking for a
        /// tier-1 row under its std id. If the row exists, the current tier is read from the owned
        /// tanks and true is returned. If not, the recorded ids and level are cleared and false is
        /// returned. With no tank recorded, false is returned at once.
        /// </summary>
        public static bool GetCurTankEvolution()
        {
            if (CurTankEvolutionId == null)
            {
               return false;
            }
            string key = CurTankEvolutionStdId + "+" + 1;
            if (s_TankEvolution.ContainsKey(key))
            {
                CurTankEvolutionLevel = GetCurTankEvolutionLevel(CurTankEvolutionId);

                return true;
            }
            CurTankEvolutionId = null;
            CurTankEvolutionStdId = 0;
            CurTankEvolutionLevel = 0;
            return false;

        }

        /// <summary>
        /// The threshold is four fifths of m_MaxLevelCount, rounded down at the division. With 100
        /// it is 80, so 81 stars pass and 80 do not. When no tank was found, both counts are 0 and
        /// the check fails.
        /// </summary>
        public static bool CheckCurStarLevel4()
        {
            int StarDot = m_MaxLevelCount / 5;
            int FourStar = StarDot * 4;
            if (m_MaxCurLevelCount > FourStar)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the row for std id and level joined as "id+level", or null when the pair has no
        /// row.
        /// </summary>
        public static DataTankEvolution GetDataTankEvolution(string m_id, int m_level)
        {
            string key = m_id + "+" + m_level;
            return (DataTankEvolution)s_TankEvolution[key];
        }

        /// <summary>
        /// Returns the evolution tier of the owned tank with this Id, or 0 when none matches.
        /// </summary>
        public static int GetCurTankEvolutionLevel(string mId)
        {
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                if (mId == TankNetDataHolder.sTanks[i].Id)
                {
                    return (int)TankNetDataHolder.sTanks[i].EvolutionLevel;
                }
            }
            return 0;
        }
        /// <summary>
        /// Writes the new tier into every owned tank with this Id and mirrors it into
        /// CurTankEvolutionLevel; nothing changes when no tank matches.
        /// </summary>
        public static void SetCurTankEvolutionLevel(string mId, uint mLevel)
        {
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                if (mId == TankNetDataHolder.sTanks[i].Id)
                {
                    TankNetDataHolder.sTanks[i].EvolutionLevel = mLevel;
                    CurTankEvolutionLevel = (int)mLevel;
                }
            }
        }


        /// <summary>
        /// Checks the row for the next tier, so for a current tier of 2 it reads "stdId+3". A
        /// missing row logs a warning and returns false. The final star check uses the counts
        /// SetCurTank stored for the current tank, not ones looked up by the std id passed in.
        /// </summary>
        public static bool CheckEvolutionCondition(uint m_CurTankEvolutionStdId, int m_CurTankEvolutionLevel)
        {
            // The next level is the given current level plus one. Exp is checked first, then the
            // currency chosen by mIsOpenValue (5, 6 or 7; any other value fails), then the
            // material count, then the star level.
            int NextLevel = m_CurTankEvolutionLevel + 1;
            DataTankEvolution data = GetDataTankEvolution(m_CurTankEvolutionStdId.ToString(), NextLevel);
            uint UseItemCount = 0;
            if (data != null)
            {
                if (DepotUIDataUpdate.mIns.m_FunctionRedSprite < data.mExp)
                {
                    Debug.LogWarning("进阶 经验 不足");
                    return false;
                }
                else
                {
                    if (data.mIsOpenValue == 5)
                    {
                        if (DepotUIDataUpdate.mIns.m_SiverValue < data.mGod)
                        {
                            Debug.LogWarning("进阶 金币 不足");
                            return false;
                        }
                    }
                    else if (data.mIsOpenValue == 6)
                    {
                        if (TankNetDataHolder.sPlayer.Meritorious < data.mAlloy)
                        {
                            Debug.LogWarning("进阶 合金 不足");
                            return false;
                        }
                    }
                    else if (data.mIsOpenValue == 7)
                    {
                        if (DepotUIDataUpdate.mIns.m_GoldValue < data.mDamon)
                        {
                            Debug.LogWarning("进阶 钻石 不足");
                            return false;
                        }
                    }
                    else
                    {
                        Debug.LogWarning("进阶 三种 类型 错误 = " + data.mIsOpenValue);
                        return false;
                    }
                }
 
                // The material count comes from the player's bag through DepotMessage and must
                // reach mCount.
                UseItemCount = DepotMessage.GetPacketCurItem(data.mMaterial);
                if (UseItemCount < data.mCount)
                {
                    Debug.LogWarning("进阶 材料 不足");
                    return false;
                }

                if (!CheckCurStarLevel4())
                {
                    return false;
                }

                return true;
            }
            else
            {
                Debug.LogWarning("进阶 没有 此项 stdid = " + m_CurTankEvolutionStdId + " NextLevel = " + NextLevel);
            }

            return false;

        }
        /// <summary>
        /// Maps tiers 1 to 10 to Roman numerals, for example 4 to "IV"; any other value, including
        /// 0, gives null.
        /// </summary>
        public static string GetCurRomanEvolution(int mCurEvolution)
        {
            if (mCurEvolution == 1)
            {
                return "I";
            }
            else if (mCurEvolution == 2)
            {
                return "II";
            }
            else if (mCurEvolution == 3)
            {
                return "III";
            }
            else if (mCurEvolution == 4)
            {
                return "IV";
            }
            else if (mCurEvolution == 5)
            {
                return "V";
            }
            else if (mCurEvolution == 6)
            {
                return "VI";
            }
            else if (mCurEvolution == 7)
            {
                return "VII";
            }
            else if (mCurEvolution == 8)
            {
                return "VIII";
            }
            else if (mCurEvolution == 9)
            {
                return "IX";
            }
            else if (mCurEvolution == 10)
            {
                return "X";
            }
            return null;
        }

        /// <summary>
        /// Full evolution check for a tank type. There must be a tier-1 row for the std id. The
        /// first owned tank of that std id must have more than 80 stars. Then
        /// CheckEvolutionCondition must pass for that tank's current tier. A tank type the player
        /// does not own gets tier 0 but fails the star check.
        /// </summary>
        public static bool ChecksTanksEvolutionCondition(int mStdId)
        {
            int mCurEvolution;
            string key = mStdId + "+" + 1;
            if (s_TankEvolution.ContainsKey(key))
            {
                // The tier of the first owned tank with this std id, as CheckMoreThan4Start reads its stars.
                PROTO_TANK.TCltTankInfo tank = TankNetDataHolder.sTanks.Find(t => t.StdID == mStdId);
                mCurEvolution = tank == null ? 0 : (int)tank.EvolutionLevel;
                if (!CheckMoreThan4Start(mStdId)) 
                {
                    return false;
                }
                if (!CheckEvolutionCondition((uint)mStdId, mCurEvolution)) //达到进阶等级，
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Looks only at the first owned tank with this std id: 81 stars return true and 80 log a
        /// warning and return false. When no owned tank matches, false is returned without a
        /// warning.
        /// </summary>
        public static bool CheckMoreThan4Start(int mStdId)
        {
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                if (mStdId == TankNetDataHolder.sTanks[i].StdID)
                {

                    int mCuntankStart = (int)TankNetDataHolder.sTanks[i].IntensifyStar;
                    int mDestStart = 80;
                    if (mCuntankStart > mDestStart)
                    {
                        return true;
                    }
                    else
                    {
                        Debug.LogWarning("科技 小于 4颗星");
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the evolution row for the current tank at its current tier, not the next one. It
        /// returns null when GetCurTankEvolution finds no evolution data or that tier has no row.
        /// </summary>
        public static DataTankEvolution GetCurTankEvolutionData()
        {
            if (GetCurTankEvolution())
            {
                DataTankEvolution data = GetDataTankEvolution(CurTankEvolutionStdId.ToString(), CurTankEvolutionLevel);
                if (data != null)
                {
                    return data;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
