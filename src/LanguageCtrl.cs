using System.Collections.Generic;
using GameDataEditor;

/// <summary>
/// The game's language ("Cn" for Chinese, anything else English) and its texts, the cn and en fields of
/// the TextInfo records.
/// </summary>
public class LanguageCtrl
{
    public static string nowLanguage = "En";

    static LanguageCtrl single;

    public static LanguageCtrl Sington()
    {
        if (single == null)
        {
            single = new LanguageCtrl();
        }
        return single;
    }

    /// <summary>The text of the record in the current language; the key itself when there is no such record.</summary>
    public string GetText(string key)
    {
        Main.Sington();
        Dictionary<string, object> record;
        string text;
        if (GDEDataManager.Get(key, out record) && record.TryGetString(nowLanguage == "Cn" ? "cn" : "en", out text))
        {
            return text;
        }
        return key;
    }
}
