/// <summary>
/// 多语言文字. The code keys every text by its Chinese source text, and the game packages no table
/// of translated texts, so a text is shown as it is keyed.
/// </summary>
public static class Str
{
    /// <summary>
    /// The text shown for sText. sComment is a note on the text for translators; callers pass null.
    /// </summary>
    public static string L(string sText, string sComment = null)
    {
        return sText;
    }
}
