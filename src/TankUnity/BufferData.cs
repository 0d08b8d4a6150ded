/*
 * Parses one tab-separated buff table row into public fields by column position. Column 0 is the
 * id, 1 the name, 2 and 3 the effect and icon ids, and columns 4 to 16 hold the flags and numbers
 * in the order the fields are declared. A row with fewer than four columns is logged through
 * GameUtil.LogError, and the object keeps its default field values.
 */
using System;

namespace TankUnity
{
    public class BufferData
    {
        public int BufferId;         // buff ID
        public string BufferName;    // buff名字
        public string EffectId;      // 粒子特效ID
        public string IConId;        // 图标ID
        public int IsGain;           // 是否为增益效果
        public bool IsVisible;        // 是否显示到备战界面
        public bool IsEmpDie;         // 是否使内雷炸毁消失
        public bool GroupId;          // 是否为相斥效果(组ID)
        public int LvBuff;           // Buff等级
        public int TypeMut;          // 相斥效果类型
        public int IsStack;          // 是否为可叠加效果
        public int TypeStack;        // 叠加效果类型
        public int StackNum;         // 可叠加上限
        public int mTime;            // 持续时间，注意量是秒
        public bool IsTime;           // 是否为计时Buff
        public int TypeTime;         // 计时Buff类型
        public int ToBuff;           // 转换BuffId

        public BufferData(string mDataStr)
        {
            string[] strs = mDataStr.Split('\t');
            if (strs.Length<4)
            {
                GameUtil.LogError("BufferData Error==>" + strs.Length + ",mDataStr=" + mDataStr, true);
                return;
            }
            // int.Parse throws a FormatException on a blank or non-numeric id, unlike the later
            // columns, which fall back to 0 or false.
            BufferId = int.Parse(strs[0].Trim());
            // The name is not trimmed, so any surrounding spaces stay in it.
            BufferName = strs[1];
            EffectId = strs[2].Trim();
            IConId = strs[3].Trim();
            IsGain = 0;
            // TryParse writes 0 to the out field when parsing fails, so a blank or text cell
            // leaves IsGain at 0.
            Int32.TryParse(strs[4].Trim(),out IsGain);
            IsVisible = false;
            // Boolean.TryParse accepts only "true" or "false", ignoring case and surrounding
            // whitespace. A cell holding "1" therefore yields false, and the same holds for every
            // bool column below.
            Boolean.TryParse(strs[5].Trim(), out IsVisible);
            IsEmpDie = false;
            Boolean.TryParse(strs[6].Trim(), out IsEmpDie);
            GroupId = false;
            Boolean.TryParse(strs[7].Trim(), out GroupId);
            LvBuff = 0;
            Int32.TryParse(strs[8].Trim(), out LvBuff);
            TypeMut = 0;
            Int32.TryParse(strs[9].Trim(), out TypeMut);
            IsStack = 0;
            Int32.TryParse(strs[10].Trim(), out IsStack);
            TypeStack = 0;
            Int32.TryParse(strs[11].Trim(), out TypeStack);
            StackNum = 0;
            Int32.TryParse(strs[12].Trim(), out StackNum);
            mTime = 0;
            Int32.TryParse(strs[13].Trim(), out mTime);
            IsTime = false;
            Boolean.TryParse(strs[14].Trim(), out IsTime);
            TypeTime = 0;
            Int32.TryParse(strs[15].Trim(), out TypeTime);
            ToBuff = 0;
            Int32.TryParse(strs[16].Trim(), out ToBuff);
        }
    }
}
