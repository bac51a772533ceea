/// <summary>Picks a text by the user's language setting, as the hosts pick their language.</summary>
internal static class Uil
{
    /// <summary>The first text for language 0, the second for any other.</summary>
    public static string LanguageSelect(string first, string other)
    {
        return BFDX.DP015P2.Properties.Settings.Default.Language == StringTable.Get(1570203787) ? first : other;
    }
}

/// <summary>The base of an option that holds one value.</summary>
internal abstract class ValueHolderBase
{
}

/// <summary>Tables built the first time they are needed and shared after that.</summary>
internal static class CodeTables
{
    /// <summary>The two-digit key names, each with its position.</summary>
    public static System.Collections.Generic.Dictionary<string, int> NameToCode;
}
