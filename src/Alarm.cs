/// <summary>A roaming list.</summary>
public sealed class Alarm : Record
{
    private ChannelEntryList owner;
    private readonly System.Collections.Generic.List<int> members = new System.Collections.Generic.List<int>();
    private int field01;
    private int field02;

    public System.Collections.Generic.List<int> Members() { return members; }
    public void AddMember(int id) { members.Add(id); }
    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public void SetLevel(int value) { Field01(value); }
    public void AddChannel(int id) { AddMember(id); }

    /// <summary>Whether the list takes channels of the given signal type; a roam list takes any.</summary>
    public bool AcceptsSignalType(BFDX.DP015P2.BaseClass.Datas.SignalTypes type) { return true; }

    /// <summary>Lets the list take channels of the given signal type; a roam list already does.</summary>
    public void AllowSignalType(BFDX.DP015P2.BaseClass.Datas.SignalTypes type) { }

    /// <summary>Attaches the list to the table that holds it.</summary>
    public void SetOwner(ChannelEntryList value)
    {
        owner = value;
    }
}
