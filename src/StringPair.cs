/// <summary>
/// Holds two strings that the constructor sets once; the setters are private, so after construction
/// the pair can only be read through First and Second.
/// </summary>
internal sealed class StringPair
{
    private string first;

    private string second;

    public StringPair(string first, string second)
    {
        this.First(first);
        this.Second(second);
    }

    public string First()
    {
        return this.first;
    }

    private void First(string value)
    {
        this.first = value;
    }

    public string Second()
    {
        return this.second;
    }

    private void Second(string value)
    {
        this.second = value;
    }
}
