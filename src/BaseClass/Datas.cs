namespace BFDX.DP015P2.BaseClass.Datas
{
    /// <summary>The kinds of a digital call entry.</summary>
    public enum CallTypes
    {
        None,
        Private,
        Group,
        All,
        Dispatch,
        Repeater,
        PC
    }

    /// <summary>A channel's signal type; the order is that of the channel editor's type list.</summary>
    public enum SignalTypes
    {
        Digital,
        Analog,
        DigitalCompAnalog,
        AnalogCompDigital,
        Default = Digital
    }

    /// <summary>How a one-touch key calls.</summary>
    public enum CallModes
    {
        None
    }

    /// <summary>The kind of call a one-touch key makes.</summary>
    public enum OneTouchCallTypes
    {
        PrivateCall,
        GroupCall
    }
}
