/// <summary>A roaming list.</summary>
public sealed class Alarm
{
    private ChannelEntryList owner;

    public int ID { get; set; }

    public string Name { get; set; }

    /// <summary>Attaches the list to the table that holds it.</summary>
    public void bli(ChannelEntryList value)
    {
        owner = value;
    }
}
