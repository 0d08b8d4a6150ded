/*
 * Parses one tab-separated part row: eleven header columns, then seven levels of attribute data,
 * then six fight-power bonuses. The constructor works out each level's columns and passes them to
 * ReadMsg, which reads three attributes per level through ReadAttr. GetMsgByIndex then returns a
 * level's StrengthMsg by number. A missing column or a non-numeric value makes the constructor
 * throw, so rows must be complete.
 */
namespace TankUnity
{
    /// <summary>
    /// 车厢车身配件 (datas/TankParts 的一行).
    /// ID  TankId  Loc  Name  Desc  Icon  IsVisible  Purchase  PutchaseItem  PutchaseNum  PutchaseOrAnd,
    /// then seven levels of three attributes (ProID  Type  Value) each, then AddFightPower1..6.
    /// </summary>
    public class DataPart
    {
        private const int LEVEL_COUNT = 7;
        private const int ATTR_COUNT = 3;
        /// <summary>
        /// Each level holds ATTR_COUNT attributes of three columns each (ProID, Type, Value), so
        /// one level spans 9 columns starting at column 11.
        /// </summary>
        private const int FIRST_LEVEL_COLUMN = 11;

        public int mID;
        public int mTankId;                 //所属战车
        public int mLoc;                    //部位
        public string mName;
        public string mDesc;
        public string mIcon;
        public bool mIsVisible;             //是否显示在配件列表中
        public int mPurchase;               //购买所需金币
        public int mPutchaseItem;           //购买所需道具
        public int mPutchaseNum;            //购买所需道具个数
        public int mPutchaseOrAnd;          //大于0时还需要金币

        public StrengthMsg mStrengthMsg1;
        public StrengthMsg mStrengthMsg2;
        public StrengthMsg mStrengthMsg3;
        public StrengthMsg mStrengthMsg4;
        public StrengthMsg mStrengthMsg5;
        public StrengthMsg mStrengthMsg6;
        public StrengthMsg mStrengthMsg7;

        public int mAddFightPower1;
        public int mAddFightPower2;
        public int mAddFightPower3;
        public int mAddFightPower4;
        public int mAddFightPower5;
        public int mAddFightPower6;

        public DataPart(string sData)
        {
            // Only tabs separate fields. int.Parse accepts surrounding white space, so a carriage
            // return left on the last column still parses.
            string[] strs = sData.Split('\t');
            mID = int.Parse(strs[0]);
            mTankId = int.Parse(strs[1]);
            mLoc = int.Parse(strs[2]);
            mName = strs[3];
            mDesc = strs[4];
            mIcon = strs[5].Trim();
            // Only an exact 1 after trimming makes the part visible; 0, 2 or an empty cell all
            // hide it.
            mIsVisible = strs[6].Trim() == "1";
            mPurchase = int.Parse(strs[7]);
            mPutchaseItem = int.Parse(strs[8]);
            mPutchaseNum = int.Parse(strs[9]);
            mPutchaseOrAnd = int.Parse(strs[10]);

            StrengthMsg[] msgs = new StrengthMsg[LEVEL_COUNT];
            for (int i = 0; i < LEVEL_COUNT; i++)
            {
                // Level i starts at column 11 + i * 9: level 1 at column 11, level 2 at 20 and
                // level 7 at 65. ReadMsg reads that column and the next eight.
                msgs[i] = ReadMsg(strs, FIRST_LEVEL_COLUMN + i * ATTR_COUNT * 3);
            }
            mStrengthMsg1 = msgs[0];
            mStrengthMsg2 = msgs[1];
            mStrengthMsg3 = msgs[2];
            mStrengthMsg4 = msgs[3];
            mStrengthMsg5 = msgs[4];
            mStrengthMsg6 = msgs[5];
            mStrengthMsg7 = msgs[6];

            // The bonuses follow the last level at 11 + 7 * 9 = 74, so AddFightPower1..6 are
            // columns 74 to 79 and a row needs at least 80 columns.
            int power = FIRST_LEVEL_COLUMN + LEVEL_COUNT * ATTR_COUNT * 3;
            mAddFightPower1 = int.Parse(strs[power]);
            mAddFightPower2 = int.Parse(strs[power + 1]);
            mAddFightPower3 = int.Parse(strs[power + 2]);
            mAddFightPower4 = int.Parse(strs[power + 3]);
            mAddFightPower5 = int.Parse(strs[power + 4]);
            mAddFightPower6 = int.Parse(strs[power + 5]);
        }

        /// <summary>
        /// 第 index 级 (1-7) 的属性; any other index gives an empty entry.
        /// </summary>
        public StrengthMsg GetMsgByIndex(uint index)
        {
            switch (index)
            {
                case 1: return mStrengthMsg1;
                case 2: return mStrengthMsg2;
                case 3: return mStrengthMsg3;
                case 4: return mStrengthMsg4;
                case 5: return mStrengthMsg5;
                case 6: return mStrengthMsg6;
                case 7: return mStrengthMsg7;
            }
            // Index 0 or any index above 7 gets a new default entry on each call rather than a
            // stored level.
            return new StrengthMsg();
        }

        /// <summary>
        /// Three attributes from column index on. A blank ProID leaves the attribute empty; the
        /// label and the shown value come from TankEnums.NameToAttrs.
        /// </summary>
        private static StrengthMsg ReadMsg(string[] strs, int index)
        {
            StrengthMsg msg = new StrengthMsg();
            int id, type, value;
            string name, show;
            ReadAttr(strs, index, out id, out type, out value, out name, out show);
            msg.mAttrNameIndex_1 = id; msg.mType_1 = type; msg.mAttrInitValue_1 = value; msg.mAttrName_1 = name; msg.mAttrValue_1 = show;
            ReadAttr(strs, index + 3, out id, out type, out value, out name, out show);
            msg.mAttrNameIndex_2 = id; msg.mType_2 = type; msg.mAttrInitValue_2 = value; msg.mAttrName_2 = name; msg.mAttrValue_2 = show;
            ReadAttr(strs, index + 6, out id, out type, out value, out name, out show);
            msg.mAttrNameIndex_3 = id; msg.mType_3 = type; msg.mAttrInitValue_3 = value; msg.mAttrName_3 = name; msg.mAttrValue_3 = show;
            return msg;
        }

        private static void ReadAttr(string[] strs, int index, out int id, out int type, out int value, out string name, out string show)
        {
            id = 0; type = 0; value = 0; name = string.Empty; show = string.Empty;
            // Only the ProID column is checked for blankness. When it has text, the Type and Value
            // columns must parse as integers.
            if (strs[index].Trim().Length == 0)
            {
                return;
            }
            id = int.Parse(strs[index]);
            type = int.Parse(strs[index + 1]);
            value = int.Parse(strs[index + 2]);
            float val = value;
            // NameToAttrs returns the label and may rewrite val through ref. The shown text is val
            // after that call, not the raw table value.
            name = TankEnums.NameToAttrs(id, type, ref val);
            show = val.ToString();
        }
    }
}
