/*
 * Parses a tab-separated handbook row into an id, a name and a list of child entries. After the
 * first two columns, each group of four columns (title, description, icon, button id) becomes one
 * MChild. Null or empty input returns before anything is set, which leaves mChildList null.
 */
using System;
using System.Collections.Generic;

namespace TankUnity
{
    public class DataHandBook
    {
        public int mId;
        public string mName;
        public List<MChild> mChildList;

        public DataHandBook(String sData=null)
        {
            if (string.IsNullOrEmpty(sData))
            {
                return;
            }
            string[] strs = sData.Split('\t');
            int len = strs.Length;
            if (len>0)
            {
                Int32.TryParse(strs[0], out mId);
            }
            if (len > 1)
            {
                mName = strs[1];
            }
            mChildList = new List<MChild>(10);
            int baseIndex = 2;
            // The i + 3 < len test only admits complete groups. For example, with len 9, i=2
            // passes (5<9) and i=6 fails (9<9), so one child is built and the last three columns
            // are ignored.
            for (int i = baseIndex; i + 3 < len; i = i + 4)
            {
               InitMChild(strs, i);                    
            }
        }

        void InitMChild(string[] datas,int index)
        {
            // A group whose title cell is empty is skipped entirely.
            if (!string.IsNullOrEmpty(datas[index]))
            {
                MChild child;
                child = new MChild();
                child.mTitle = datas[index];
                child.mDesc = datas[index + 1];
                // An apostrophe in the description serves as the line-break marker.
                child.mDesc = child.mDesc.Replace("'", "\n");
                child.mIcon = datas[index + 2];
                Int32.TryParse(datas[index + 3],out child.mBtnId);
                this.mChildList.Add(child);
            }
        }
    }
}
