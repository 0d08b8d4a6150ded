/*
 * Parses a six-column tab-separated row into an aiming-path record. Null, empty or short rows
 * return early and leave every field at its default.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 射击瞄准轨迹 id  配表数据DataItemPath[ItemPath]
    /// </summary>
    public class DataItemPath
    {
        public int mId;
        public int mItemId;
        public string mName;
        public string mPathKaiPao;
        public bool mDefaultTwoWei;
        public string mPathMingZhong;

        //ID  ItemId  Name    PathKaiPao  DefaultTwoWei   PathMingZhong
        public DataItemPath(string sData)
        {
            if (string.IsNullOrEmpty(sData))
            {
                return;
            }
            string[] strs = sData.Split('\t');
            if (strs.Length<6)
            {
                return;
            }
            mId = 0;
            Int32.TryParse(strs[0],out mId);
            mItemId = 0;
            Int32.TryParse(strs[1], out mItemId);
            mName = strs[2];
            mPathKaiPao = strs[3];
            // Backslashes become forward slashes so the path uses '/' separators.
            mPathKaiPao=mPathKaiPao.Replace("\\","/");
            int n = 0;
            Int32.TryParse(strs[4], out n);
            // The flag is inverted: a value above 0 gives false, while 0, a negative value or an
            // unparsable cell gives true. For example, "1" gives false and "" gives true.
            mDefaultTwoWei = n > 0 ? false : true;
            mPathMingZhong = strs[5];
            mPathMingZhong = mPathMingZhong.Replace("\\", "/");
        }
    }
}
