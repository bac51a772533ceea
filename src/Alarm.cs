/// <summary>A roaming list.</summary>
public sealed class Alarm : Record
{
    private ChannelEntryList owner;

    /// <summary>Attaches the list to the table that holds it.</summary>
    public void bli(ChannelEntryList value)
    {
        owner = value;
    }
}
