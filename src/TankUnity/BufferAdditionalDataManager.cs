/*
 * Loads the buff table once into a dictionary keyed by buff id and answers lookups from it.
 * GetAdditionalData triggers the load on first use, so calling Init beforehand is optional.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Buff 的附加表现（音效、特效），读自包内表 datas/BufferAdditionalData：
    /// 每行 buff 编号、音效路径、特效名、特效路径，以 Tab 分隔，# 开头的行是注释。只读一次。
    /// </summary>
    public static class BufferAdditionalDataManager
    {
        public const string TABLE_PATH = "datas/BufferAdditionalData";

        private static Dictionary<int, BufferAdditionalData> sDatas = null;

        public static void Init()
        {
            if (sDatas != null)
            {
                return;
            }
            // The dictionary is created before the table is loaded. A missing or empty table
            // therefore still counts as loaded, and every lookup returns null without retrying.
            sDatas = new Dictionary<int, BufferAdditionalData>();
            TextAsset Txt = Resources.Load(TABLE_PATH) as TextAsset;
            if (Txt == null || string.IsNullOrEmpty(Txt.text))
            {
                return;
            }
            string[] Lines = Txt.text.Split('\n');
            for (int i = 0; i < Lines.Length; i++)
            {
                // Removes the carriage return that Windows line endings leave after splitting on
                // line feeds.
                string Line = Lines[i].Trim('\r');
                if (Line.Length == 0 || Line.StartsWith("#"))
                {
                    continue;
                }
                string[] Datas = Line.Split('\t');
                int Id;
                // Rows with fewer than four fields or a non-numeric id are skipped. A repeated id
                // keeps the later row, and the whole line goes to the BufferAdditionalData
                // constructor.
                if (Datas.Length < 4 || !int.TryParse(Datas[0], out Id))
                {
                    continue;
                }
                sDatas[Id] = new BufferAdditionalData(Line);
            }
        }

        /// <summary>
        /// 没有这个 buff 的附加表现时为 null。
        /// </summary>
        public static BufferAdditionalData GetAdditionalData(int BufferId)
        {
            if (sDatas == null)
            {
                Init();
            }
            BufferAdditionalData Data = null;
            sDatas.TryGetValue(BufferId, out Data);
            return Data;
        }
    }
}
