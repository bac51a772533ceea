using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>
/// An entry of the channel editor's list of scan and roam lists. A scan list's value is its ID; a
/// roam list's value carries bit 7 besides its ID, so the two kinds keep apart in one list. The
/// leading entry has ChannelItem.NoneId(), standing for no list.
/// </summary>
[TypeDescriptionProvider(typeof(BindingNameProvider))]
public sealed class ComboItem
{
    private const int RoamBit = 128;

    public ComboItem(int id, string name)
    {
        ID = id;
        Name = name;
    }

    [BindingName(1570203810)]
    public int ID { get; private set; }

    [BindingName(1570203831)]
    public string Name { get; private set; }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>The leading entry, standing for no list.</summary>
    public static ComboItem CreateNone()
    {
        return new ComboItem(ChannelItem.NoneId(), ResourceText.GetText(3609));
    }

    /// <summary>Whether the value stands for a scan list rather than a roam list.</summary>
    public static bool IsScanList(int value)
    {
        return (value & RoamBit) == 0;
    }

    /// <summary>The value of a list ID: as it is for a scan list, with bit 7 for a roam list.</summary>
    public static int ToListValue(int id, bool scanList)
    {
        return scanList || id == ChannelItem.NoneId() ? id : id | RoamBit;
    }

    /// <summary>The entries of the scan lists and then the roam lists; either may be null.</summary>
    public static IEnumerable<ComboItem> FromLists(List<ChannelItem> scanLists, List<Alarm> roamLists)
    {
        var items = new List<ComboItem>();
        if (scanLists != null)
            scanLists.ForEach(list => items.Add(new ComboItem(ToListValue(list.ID, true), list.Name)));
        if (roamLists != null)
            roamLists.ForEach(list => items.Add(new ComboItem(ToListValue(list.ID, false), list.Name)));
        return items;
    }
}

/// <summary>A value and its text, bound by the same members as a KeyValuePair list.</summary>
[TypeDescriptionProvider(typeof(BindingNameProvider))]
public sealed class ResultItem
{
    public ResultItem(int key, string value)
    {
        Key = key;
        Value = value;
    }

    [BindingName(1570205193)]
    public int Key { get; private set; }

    [BindingName(1570205239)]
    public string Value { get; private set; }

    public override string ToString()
    {
        return Value;
    }
}

/// <summary>The channel record whose settings the channel editor changed.</summary>
public sealed class SettingsChangedArgs : EventArgs
{
    public SettingsChangedArgs(Defaults signal)
    {
        Signal = signal;
    }

    public Defaults Signal { get; private set; }
}

/// <summary>
/// Gives KeyValuePair&lt;int, string&gt; the hidden names its lists bind by (those of ResultItem's
/// Key and Value), as BindingNameProvider gives them to the program's own items.
/// </summary>
public sealed class PairBindingNames : TypeDescriptionProvider
{
    public PairBindingNames() : base(TypeDescriptor.GetProvider(typeof(KeyValuePair<int, string>)))
    {
    }

    public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
    {
        return new Descriptor(base.GetTypeDescriptor(objectType, instance));
    }

    private sealed class Descriptor : CustomTypeDescriptor
    {
        public Descriptor(ICustomTypeDescriptor parent) : base(parent)
        {
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var all = new List<PropertyDescriptor>(base.GetProperties(attributes).Cast<PropertyDescriptor>());
            all.Add(new BindingNameProvider.Alias(StringTable.Get(1570205193), all.First(property => property.Name == "Key")));
            all.Add(new BindingNameProvider.Alias(StringTable.Get(1570205239), all.First(property => property.Name == "Value")));
            return new PropertyDescriptorCollection(all.ToArray(), true);
        }
    }
}

public sealed partial class OptionsPanel
{
    static OptionsPanel()
    {
        TypeDescriptor.AddProvider(new PairBindingNames(), typeof(KeyValuePair<int, string>));
    }
}
