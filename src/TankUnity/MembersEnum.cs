/*
 * Static lookup tables that turn small integer codes for crew slots, member types and quality
 * grades into display values: NGUI color tags, sprite names and localized labels. Each method is a
 * switch with a fallback for unknown input. The quality-based methods return the quality-0 value,
 * the type-based string methods return an empty string, and GetTypeBySIdType returns 1.
 */
using UnityEngine;

namespace TankUnity
{
    public class MembersEnum
    {
        /// <summary>
        /// Rotates 0..3 one step forward, with 3 wrapping to 0: for example 2 gives 3 and 3 gives
        /// 0. Any other value, negatives included, gives 1, the same result as input 0.
        /// </summary>
        public static int GetTypeBySIdType(int sIndex)
        {
            switch (sIndex)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 3;
                case 3:
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Quality runs from 0 to 4, and the result is an NGUI color tag meant to prefix label
        /// text; unknown values get the quality-0 tag.
        /// </summary>
        public static string GetColorNameByQuality(int sQuality)
        {
            switch (sQuality)
            {
                case 0:
                    return "[f5f6f6]";
                case 1:
                    return "[7ade5f]";
                case 2:
                    return "[6ac9f8]";
                case 3:
                    return "[c06cfb]";
                case 4:
                    return "[ffd93f]";
                default:
                    return "[f5f6f6]";
            }
        }

        /// <summary>
        /// MembersMainUI calls this with a left-grid slot index, so 0 is the commander slot. Slots
        /// 1..3 give plain numeric sprite names, the same names MembersSelectExpendUI builds as "3"
        /// plus a digit for member types 0..2.
        /// </summary>
        public static string GetTypeSpriteNameByType(int sType)
        {
            switch (sType)
            {
                case 0:
                    return "0_officer_mark";
                case 1:
                    return "30";
                case 2:
                    return "32";
                case 3:
                    return "31";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only qualities 1..3 have a badge sprite; 0 and 4 give an empty name, in line with
        /// QualityStr in MembersSelectExpendUI.
        /// </summary>
        public static string GetScoreByQuality(int sQuality)
        {
            switch (sQuality)
            {
                case 1:
                    return "0_good";
                case 2:
                    return "0_better";
                case 3:
                    return "0_best";

                default:
                    return string.Empty;
            }
        }

        public static string GetNameLabelByType(int sType)
        {
            switch (sType)
            {
                case 0:
                    return Str.L("指挥官");
                case 1:
                    return Str.L("车长");
                case 2:
                    return Str.L("炮手");
                case 3:
                    return Str.L("驾驶员");
                default:
                    return string.Empty;
            }
        }

        public static string GetSpriteTypeBgByType(int sType)
        {
            switch (sType)
            {
                case 0:
                    return "0_member_officer";
                case 1:
                    return "0_member_sir";
                case 2:
                    return "0_member_gunner";
                case 3:
                    return "0_member_driver";
                default:
                    return string.Empty;
            }
        }

        public static string GetAttrBgByQuality(int sQuality)
        {
            switch (sQuality)
            {
                case 0:
                    return "white";
                case 1:
                    return "green";
                case 2:
                    return "blue";
                case 3:
                    return "purple";
                case 4:
                    return "gold";
                default:
                    return "white";
            }
        }
    }
}
