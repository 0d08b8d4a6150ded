using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.GZip;

namespace TankUnity
{
    /// <summary>
    /// 更新的配置表: tables downloaded into PersistentPath as gzip files "Name.asset", listed with
    /// their MD5 in "MD5ConfigFile.asset" (one "Name\tMD5" line per table, the MD5 of the gzip file).
    /// </summary>
    public static class DataUpdateManager
    {
        /// <summary>
        /// True when the MD5 file is there and every table it lists is there with that MD5, so a
        /// partial or damaged download is never read in place of the packaged tables.
        /// </summary>
        public static bool CheckMD5FileExists()
        {
            string md5File = PersistentPath.GetPath() + DataManager.MD5ConfigFile.Replace("datas/", string.Empty) + ".asset";
            if (!File.Exists(md5File))
            {
                return false;
            }
            foreach (string line in File.ReadAllLines(md5File))
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] datas = line.Split('\t');
                string tableFile = PersistentPath.GetPath() + datas[0].Trim() + ".asset";
                if (datas.Length < 2 || !File.Exists(tableFile) || !GetFileMD5(tableFile).Equals(datas[1].Trim().ToLowerInvariant()))
                {
                    GameUtil.LogError("MD5ConfigFile : " + datas[0] + " is missing or changed", true);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解压 the gzip file sSrc into sDest; a damaged file throws.
        /// </summary>
        public static void UnGzipFile(string sSrc, string sDest)
        {
            using (GZipInputStream input = new GZipInputStream(File.OpenRead(sSrc)))
            using (FileStream output = File.Create(sDest))
            {
                input.CopyTo(output);
            }
        }

        private static string GetFileMD5(string sFile)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(sFile))
            {
                return System.BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
