/// <summary>
/// The UI texts, looked up by number. Their resource files are not in the source: text number n
/// stands as "#" followed by n's digits. GetText, Get and GetString are one lookup.
/// </summary>
public static class ResourceText
{
    public static string GetText(int id)
    {
        return "#" + id;
    }

    public static string Get(int id)
    {
        return GetText(id);
    }

    public static string GetString(int id)
    {
        return GetText(id);
    }
}
