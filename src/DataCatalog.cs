using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

/// <summary>Value lists the editors offer.</summary>
public static class DataCatalog
{
    /// <summary>
    /// The values a five-tone decoder's first setting takes, 0 to 15, of which 7 turns the second
    /// setting off. Their texts are not part of this source, so each value shows as its number.
    /// </summary>
    public static List<ValueItem> FiveToneDecoderValues()
    {
        return Enumerable.Range(0, 16).Select(value => new ValueItem(value)).ToList();
    }
}

/// <summary>A choice of a value list: its value and the text it shows.</summary>
[TypeDescriptionProvider(typeof(BindingNameProvider))]
public sealed class ValueItem
{
    public ValueItem(int value)
    {
        Value = value;
    }

    [BindingName(1570205193)]
    public int Value { get; private set; }

    [BindingName(1570205239)]
    public string Text
    {
        get { return Value.ToString(); }
    }

    public override string ToString()
    {
        return Text;
    }
}
