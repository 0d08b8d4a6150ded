/*
 * Turns numeric color markers in text into bracketed hex color tags. GetColor maps ids 1 to 12 to
 * fixed tags. GetNewText splits text on '[' and calls GetColor for each piece that starts with a
 * number followed by ']'.
 */
using System;

namespace TankUnity
{
    public static class MsgColor
    {
        public static string GetColor(int id)
        {
            switch (id)
            {
                case 1:
                    return ("[a0a486]"); //#19191a,#a0a486  灰色
                case 2:
                    return ("[f4b620]");//#754305,#f4b620  橙色
                case 3:
                    return ("[27ff03]");//#085502,#27ff03  绿色
                case 4:
                    return ("[ff0000]");//#550402,#ff0000     红色
                case 5:
                    return ("[3788ae]");//#203744,#3788ae     蓝色
                case 6:
                    return ("[ff874d]");//#600e00,#ff874d     橙色
                case 7:
                    return ("[5a1011]");//#300809,#5a1011     暗红色
                case 8:
                    return ("[dfff4b]");//#4a5602,#dfff4b    黄色
                case 9:
                    return ("[b73422]");//#3a0401,#b73422    红色
                case 10:
                    return ("[a4a4a4]");//#171f1c,#a4a4a4   浅灰色
                case 11:
                    return ("[cecece]");//#2b2b2b,#cecece  白色
                case 12:
                    return ("[9c52bf]");//#2e031d,#9c52bf   紫色

                // Any id outside 1 to 12, including 0 and negatives, gets the same tag as id 12.
                default:
                    return ("[9c52bf]");
            }
        }

        /// <summary>
        /// Example: "[3]Win[x]" splits into "", "3]Win" and "x]". The empty piece is skipped,
        /// "3]Win" becomes "[27ff03]Win", and "x]" fails to parse and gets its '[' back, giving
        /// "[27ff03]Win[x]". A piece with no ']', or with ']' first, is appended without its '['.
        /// </summary>
        public static string GetNewText(string text)
        {
            // Split runs before the try block, so a null text throws to the caller rather than
            // being caught.
            string[] values = text.Split(new char[] { '[' });
            string newValue = string.Empty;
            int index = -1;
            string tempString = string.Empty;
            try
            {
                for (int i = 0; i < values.Length; i++)
                {
                    tempString = values[i];
                    if (string.IsNullOrEmpty(tempString)) continue;
                    index = tempString.IndexOf(']');
                    if (index > 0)
                    {
                        int colorIndex = 0;
                        if (int.TryParse(tempString.Substring(0, index).Trim(), out colorIndex))
                        {
                            values[i] = GetColor(colorIndex) + tempString.Substring(index + 1);
                        }
                        else values[i] = "[" + values[i];
                    }
                    newValue += values[i];
                }
            }
            catch (Exception)
            {
                // Returns the text built from the pieces handled before the exception.
                return newValue;
            }
            return newValue;
        }
    }
}
