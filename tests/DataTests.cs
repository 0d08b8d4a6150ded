/*
 * Checks that the game's data tables load, first from the packaged resources and then from
 * gzip-compressed downloads in the persistent data folder, which are listed with their MD5
 * checksums in a manifest file. Each test gets its own temporary folder through the
 * UNITY_PERSISTENT_DATA_PATH environment variable, boots the engine host and clears GameManager's
 * loaded flag so LoadDatasFromDisk reads the tables again. Download writes the whole set of tables
 * plus the manifest, with one table optionally edited. The tests then check whose values reach
 * DataManager and which downloaded files are left on disk after a load is refused.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tables: the packaged ones (DataManagerInit(0)) and the downloaded ones chosen by
    /// GameManager.LoadDatasFromDisk.
    /// </summary>
    public class DataTests : IDisposable
    {
        /// <summary>
        /// Subclasses GameManager only to reach the static bLoadDatasFinished flag; clearing it
        /// lets another LoadDatasFromDisk call in the same process load the tables again.
        /// </summary>
        private class LoadAgain : GameManager
        {
            public static void Reset()
            {
                bLoadDatasFinished = false;
            }
        }

        /// <summary>
        /// Saved so that Dispose can put the variable back after the constructor points it at the
        /// temporary folder.
        /// </summary>
        private readonly string mOldPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
        /// <summary>
        /// A fresh GUID per instance, so each test writes its downloads into its own folder.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "tank-data-" + Guid.NewGuid().ToString("N"));

        public DataTests()
        {
            Directory.CreateDirectory(mDir);
            // Set before Boot, so the engine started next already sees the temporary folder as its
            // persistent path.
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mDir);
            EngineHost.FrameMilliseconds = 0;
            EngineHost.Boot();
            // The flag is static and survives earlier tests in the process, so it is cleared for
            // every new instance.
            LoadAgain.Reset();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mOldPath);
            // Recursive, so the downloaded .asset files and the manifest go with the folder.
            Directory.Delete(mDir, true);
        }

        /// <summary>Writes every packaged table as a download, with edit applied to the text of one.</summary>
        private void Download(string table, Func<string, string> edit)
        {
            // The manifest gets one line per table: its name, a tab, the uppercase hex MD5 of the
            // compressed file, and a newline.
            StringBuilder md5 = new StringBuilder();
            foreach (string path in DataManager.TankConfigFile)
            {
                // Turns a resource path such as "datas/TankList" into the download name
                // "TankList", which is also the value compared with table.
                string name = path.Replace("datas/", string.Empty);
                string text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"));
                byte[] bytes = Encoding.UTF8.GetBytes(name == table ? edit(text) : text);
                // PersistentPath.GetPath() is joined by plain concatenation, so its result is
                // expected to end with a separator.
                string file = PersistentPath.GetPath() + name + ".asset";
                using (GZipOutputStream gz = new GZipOutputStream(File.Create(file)))
                {
                    gz.Write(bytes, 0, bytes.Length);
                }
                // The file is hashed only after the using block has closed the gzip stream, so the
                // hash covers the finished file.
                md5.Append(name + "\t" + Convert.ToHexString(MD5.HashData(File.ReadAllBytes(file))) + "\n");
            }
            // Written last, once every table has been compressed and hashed.
            File.WriteAllText(PersistentPath.GetPath() + "MD5ConfigFile.asset", md5.ToString());
        }

        [Fact]
        public void EveryPackagedTableLoads()
        {
            // Argument 0 loads the packaged tables; each assertion below checks one value from a
            // different table.
            DataManager.DataManagerInit(0);

            Assert.Equal("IS-2", DataManager.ReadCurTankName("32004"));
            Assert.Equal("修理包", ((string[])DataManager.s_ItemData["1001"])[1]);
            Assert.Equal(4, DataManager.s_MemberData.Count);
            // the second and third effect of a skill are read into their own fields
            Assert.Equal(307, ((MemberSkillData)DataManager.s_MemberSkills["101_1"]).m_EffectID2);
            Assert.NotNull(DataManager.GetDataStrength(1, 3, 2));
            Assert.NotNull(DataManager.GetStrengthConsume(1, 3, 1));
            Assert.NotEmpty(DataManager.s_OrnamentItems);
            Assert.NotEmpty(DataManager.m_CangkuPosData);
            Assert.NotNull(DataManager.GetBufferData(3));
            Assert.NotNull(DataManager.GetSummoningArtifact(1));
            Assert.Equal(10, DataManager.TankRankName.Count);
            Assert.Equal(5, DataManager.s_TankVipDatas.Count);
            Assert.Equal("附加装甲", DataManager.GetDataPartById(2).mName);
            Assert.Equal(3, DataManager.s_TankHandBookList.Count);
            Assert.Equal(5, DataManager.s_TankSlotPriceByLv.Count);
            Assert.Equal(2, DataManager.s_TankItemResourceByItemID.Count);
            Assert.Equal(2, DataManager.s_TankMemberSkillExtractById.Count);
            Assert.NotEmpty(DataManager.s_MapDataList);
            // Each character of a filtered word is replaced by the mask character, so the masked
            // text keeps its length.
            Assert.Equal("你是**吧", TrieFilter.Instance().Replace("你是傻逼吧", '*'));
            Assert.Equal("IS-2 II", DataManager.GetDataTankEvolution("32004", 2).mName);
            Assert.True(DataManager.ReadLoadingTextDataToArrayList(0));
            Assert.True(DataManager.ReadRamNameDataToArrayList(0));
            Assert.Contains("_", DataManager.RamNameCreate());
        }

        [Fact]
        public void DownloadedTablesAreReadAndABrokenOneFallsBackToThePackage()
        {
            // The edited name tells the downloaded TankList apart from the packaged one.
            Download("TankList", t => t.Replace("IS-2", "IS-2M"));
            GameManager.LoadDatasFromDisk();
            Assert.Equal("IS-2M", DataManager.ReadCurTankName("32004"));

            // a row of the parts table lost its columns
            Download("TankParts", t => t.Replace("\t强化炮管\t", "\n"));
            // The first load set the flag, so it has to be cleared before the second load.
            LoadAgain.Reset();
            GameManager.LoadDatasFromDisk();
            // One unreadable table rejects the whole download: the intact TankList falls back to
            // the package, and the manifest and TankList download are deleted.
            Assert.Equal("IS-2", DataManager.ReadCurTankName("32004"));
            Assert.Equal("附加装甲", DataManager.GetDataPartById(2).mName);
            Assert.False(File.Exists(PersistentPath.GetPath() + "MD5ConfigFile.asset"));
            Assert.False(File.Exists(PersistentPath.GetPath() + "TankList.asset"));
        }

        [Theory]
        [InlineData("changed")]
        [InlineData("missing")]
        public void ADownloadThatDoesNotMatchItsMD5IsNotRead(string fault)
        {
            // TankList is edited here, so the package's name proves the downloads were skipped.
            Download("TankList", t => t.Replace("IS-2", "IS-2M"));
            string file = PersistentPath.GetPath() + "TankVIPData.asset";
            if (fault == "changed")
            {
                // One appended byte changes the file's MD5, so it no longer matches the manifest.
                File.AppendAllText(file, "x");
            }
            else
            {
                File.Delete(file);
            }

            GameManager.LoadDatasFromDisk();

            Assert.Equal("IS-2", DataManager.ReadCurTankName("32004"));
            // Unlike an unreadable table, a checksum mismatch leaves the downloaded files in
            // place.
            Assert.True(File.Exists(PersistentPath.GetPath() + "TankList.asset"));
        }
    }
}
