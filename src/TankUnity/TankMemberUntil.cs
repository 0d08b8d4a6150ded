/*
 * Static lookups shared by the member views. Quality codes 0 to 4 map to a label Color and to an
 * NGUI "[rrggbb]" colour tag. Career codes map to a localized name and to two sets of sprite
 * names. Every lookup returns a fallback for codes it does not list, so unknown values never
 * throw.
 */
using UnityEngine;

namespace TankUnity
{
    public class TankMemberUntil
    {
        public const int QUALITY_WHITE = 0;
        public const int QUALITY_GREEN = 1;
        public const int QUALITY_BLUE = 2;
        public const int QUALITY_PURPLE = 3;
        public const int QUALITY_GOLD = 4;

        public const int CAREER_LEADER = 0;
        /// <summary>
        /// The codes are not in order: driver is 2 and fighter is 1. The career lookups test only 0
        /// and 2, so every other code, including 1, falls through to the fighter result.
        /// </summary>
        public const int CAREER_DRIVER = 2;
        public const int CAREER_FIGHTER = 1;

        /// <summary>
        /// Label colours as RGB fractions from 0 to 1, with alpha left at 1.
        /// </summary>
        public static Color QU_COLOR_PURPLE = new Color(0.6117647f, 0.32156864f, 0.7490196f);
        public static Color QU_COLOR_WHITE = new Color(0.80784315f, 0.80784315f, 0.80784315f);
        public static Color QU_COLOR_GREEN = new Color(0.56078434f, 0.74509805f, 0.44705883f);
        public static Color QU_COLOR_BLUE = new Color(0.21568628f, 0.53333336f, 0.68235296f);
        public static Color QU_COLOR_GOLD = new Color(1f, 0.7529412f, 0f); 
        public static Color GetColorForQuality(uint q)
        {
            // uint codes are compared with int constants, and anything above 4 gets white; for
            // example, 7 returns QU_COLOR_WHITE.
            if (q == QUALITY_GREEN)
                return QU_COLOR_GREEN;

            if (q == QUALITY_BLUE)
                return QU_COLOR_BLUE;

            if (q == QUALITY_PURPLE)
                return QU_COLOR_PURPLE;
            
            if (q == QUALITY_GOLD)
                return QU_COLOR_GOLD;

            return QU_COLOR_WHITE;
        }

        //品质对应字符串
        public static string GetColorStrForQuality(uint q)
        {
            // These tags use pure colours that differ from the Color values above; green here is
            // full 00ff00 while QU_COLOR_GREEN is muted.
            if (q == QUALITY_GREEN)
                return "[00ff00]";

            if (q == QUALITY_BLUE)
                return "[0000ff]";

            if (q == QUALITY_PURPLE)
                return "[ff00ff]";

            if (q == QUALITY_GOLD)
                return "[ff9900]";

            return "[ffffff]";
        }

        //职业类型转译
        public static string GetCareerStr(uint career)
        {
            if (career == CAREER_LEADER)
                return Str.L("车长");

            if (career == CAREER_DRIVER)
                return Str.L("驾驶员");

            return Str.L("炮手");
        }

        //职业图标
        public static string GetCareerIcon(uint career)
        {
            // Plain sprite names used by TankUpdateMember and TenResultMember; GetCareerIcon2
            // returns a second set with an F prefix.
            if (career == CAREER_LEADER)
                return "30";

            if (career == CAREER_DRIVER)
                return "31";

            return "32";
        }

        //车长，驾驶员，炮手选择界面两个图标
        public static string GetCareerIcon2(uint career)
        {
            if (career == CAREER_LEADER)
                return "F0";

            if (career == CAREER_DRIVER)
                return "F1";

            return "F2";
        }
    }
}
