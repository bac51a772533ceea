using BFDX.DP015P2.BaseClass.Datas;

/// <summary>An entry of the digital address book: a private, group or all call with its number.</summary>
[System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
public sealed class CallItem
{
    /// <summary>How many free indexes a search probes at most.</summary>
    public static int MaxIndexProbes = 1024;

    private CallTypes callType;
    private Bits number = new Bits(1);
    private ChannelCollection owner;
    private int callMode;
    private int stopGroup;

    public CallItem(CallTypes callType)
    {
        this.callType = callType;
    }

    /// <summary>An entry taken from a contacts file; the entry keeps only its type.</summary>
    public CallItem(CallTypes callType, bool imported, bool placeholder) : this(callType)
    {
    }

    /// <summary>The highest call number.</summary>
    public static int MaxNumber
    {
        get { return Bits.MaxNumber; }
    }

    [BindingName(1570203810)]
    public int ID { get; set; }

    [BindingName(1570203831)]
    public string Name { get; set; }

    /// <summary>The highest ID an entry can have.</summary>
    public static int HighestId()
    {
        return 1024;
    }

    /// <summary>The ID of a placeholder entry in a pick list.</summary>
    public static int NewId() { return HighestId(); }

    /// <summary>The number of the all call.</summary>
    public static Bits AllCallNumber()
    {
        return new Bits(16777215);
    }

    /// <summary>
    /// The ID a one-touch key or a virtual cluster holds when it calls no entry: a pick list's
    /// placeholder ID, which no call of the address book has.
    /// </summary>
    public static int DefaultId()
    {
        return NewId();
    }

    /// <summary>The member ID that ends a receive group; a group must not hold it.</summary>
    public static int QuitId()
    {
        return 0xFFFF;
    }

    /// <summary>The call mode of a one-touch key that calls nothing.</summary>
    public static CallModes GetNoAssignmentMode()
    {
        return CallModes.None;
    }

    public CallTypes GetCallType()
    {
        return callType;
    }

    public void SetCallType(CallTypes value)
    {
        callType = value;
    }

    /// <summary>Attaches the entry to the list that holds it.</summary>
    public void SetOwner(ChannelCollection value)
    {
        owner = value;
    }

    /// <summary>True for the placeholder entry that stands for no call.</summary>
    public bool IsPlaceholder()
    {
        return callType == CallTypes.None;
    }

    public Bits GetNumber()
    {
        return number;
    }

    /// <summary>The call number, as the radio's address book record names it.</summary>
    public Bits CallNumber()
    {
        return GetNumber();
    }

    public int GetCallMode()
    {
        return callMode;
    }

    public void CallMode(int value)
    {
        callMode = value;
    }

    public int GetStopGroup()
    {
        return stopGroup;
    }

    public void SetStopGroup(int value)
    {
        stopGroup = value;
    }
}
