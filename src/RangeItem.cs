using System;

/// <summary>
/// An entry of a pick list: an ID and the number it is shown by. Items with the same ID are
/// equal, and items sort by ID.
/// </summary>
[System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
public sealed class RangeItem : IComparable
{
    private static readonly RangeItem blank = new RangeItem(Defaults.NoneValue(), Defaults.NoneValue());

    public RangeItem(int id, int number)
    {
        ID = id;
        Number = number;
    }

    [BindingName(1570203810)]
    public int ID { get; private set; }

    public int Number { get; private set; }

    /// <summary>The text the item shows: its number.</summary>
    [BindingName(1570203831)]
    public string Name
    {
        get { return Number.ToString(); }
    }

    /// <summary>The one placeholder item that heads a list, standing for no entry.</summary>
    public static RangeItem Blank()
    {
        return blank;
    }

    public static RangeItem CreateNone() { return Blank(); }

    /// <summary>The item that stands for every entry.</summary>
    public static RangeItem CreateAll() { return new RangeItem(Defaults.EndId(), Defaults.EndId()); }

    public int CompareTo(object obj)
    {
        RangeItem other = obj as RangeItem;
        return other == null ? 1 : ID.CompareTo(other.ID);
    }

    public override bool Equals(object obj)
    {
        RangeItem other = obj as RangeItem;
        return other != null && other.ID == ID;
    }

    public override int GetHashCode()
    {
        return ID;
    }

    public override string ToString()
    {
        return Name;
    }
}
