/// <summary>
/// The program's hidden strings. Their text is not in the source: string number n stands as the
/// opaque token "ID" followed by n's digits, a valid XML name and valid base64 text.
/// Get, GetString and Lookup are one lookup under three names.
/// </summary>
public static class StringTable
{
    public static string Get(int id)
    {
        return "ID" + id;
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    public static string Lookup(int id)
    {
        return Get(id);
    }
}
