using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>A record of a configuration table, known by its ID and its name.</summary>
public abstract class Record
{
    public int ID { get; set; }

    public string Name { get; set; }

    public string GetName()
    {
        return Name;
    }
}

/// <summary>
/// A titled table of at most a given number of records. An added record keeps its ID and name
/// unless they are taken or empty: it then gets the lowest free ID, and a name made from that
/// ID with the title as its number format.
/// </summary>
public abstract class RecordList<T> : IEnumerable<T> where T : class
{
    private readonly List<T> items = new List<T>();
    private readonly string title;
    private readonly int capacity;

    protected RecordList(string title, int capacity)
    {
        this.title = title;
        this.capacity = capacity;
    }

    protected abstract int IdOf(T item);
    protected abstract void SetId(T item, int id);
    protected abstract string NameOf(T item);
    protected abstract void SetName(T item, string name);

    public string GetTitle()
    {
        return title;
    }

    public int GetCapacity()
    {
        return capacity;
    }

    public int Count
    {
        get { return items.Count; }
    }

    public bool HasRoom()
    {
        return items.Count < capacity;
    }

    public virtual bool ContainsId(int id)
    {
        return items.Any(item => IdOf(item) == id);
    }

    public bool Add(T item)
    {
        if (item == null || !HasRoom())
        {
            return false;
        }
        int id = IdOf(item);
        if (ContainsId(id))
        {
            for (id = 0; ContainsId(id); id++)
            {
            }
            SetId(item, id);
        }
        string name = NameOf(item);
        if (string.IsNullOrEmpty(name) || Find(name) != null)
        {
            int number = id + 1;
            for (name = number.ToString(title); Find(name) != null; name = (++number).ToString(title))
            {
            }
            SetName(item, name);
        }
        items.Add(item);
        return true;
    }

    public bool Remove(T item)
    {
        return items.Remove(item);
    }

    public T Find(int id)
    {
        return items.FirstOrDefault(item => IdOf(item) == id);
    }

    public T Find(string name)
    {
        return items.FirstOrDefault(item => NameOf(item) == name);
    }

    public IEnumerator<T> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

/// <summary>A table of records that carry their ID and name themselves.</summary>
public class RecordTable<T> : RecordList<T> where T : Record
{
    public RecordTable(string title, int capacity) : base(title, capacity)
    {
    }

    protected override int IdOf(T item) { return item.ID; }
    protected override void SetId(T item, int id) { item.ID = id; }
    protected override string NameOf(T item) { return item.Name; }
    protected override void SetName(T item, string name) { item.Name = name; }
}

/// <summary>An MDC entry.</summary>
public sealed class Folder : Record { }

/// <summary>A digital red alert entry.</summary>
public sealed class GroupItem : Record { }

/// <summary>A receive group.</summary>
public sealed class Channel : Record { }

/// <summary>A scan list.</summary>
public sealed class ChannelItem : Record { }

/// <summary>A two-tone system.</summary>
public sealed class ProductRecord2 : Record { }

/// <summary>A two-tone contact.</summary>
public sealed class Counter : Record { }

/// <summary>A two-tone property set.</summary>
public sealed class Actuator : Record { }

/// <summary>A five-tone sequence.</summary>
public sealed class Controller : Record { }

/// <summary>A five-tone decoder.</summary>
public sealed class ItemModel : Record { }

/// <summary>A five-tone auto-reply.</summary>
public sealed class Ledger : Record { }

/// <summary>A five-tone contact.</summary>
public sealed class Account : Record { }

/// <summary>A five-tone property set.</summary>
public sealed class Motor : Record { }

/// <summary>A DTMF encoder.</summary>
public sealed class Fan : Record { }

/// <summary>A DTMF decoder.</summary>
public sealed class Heater : Record { }

/// <summary>A DTMF system.</summary>
public sealed class Camera : Record { }

/// <summary>A DTMF contact.</summary>
public sealed class Probe : Record { }

/// <summary>A DTMF property set.</summary>
public sealed class Relay2 : Record { }

/// <summary>A phone book entry.</summary>
public sealed class Zone : Record { }

/// <summary>One channel of a zone.</summary>
public sealed class Defaults : Record
{
    public SignalTypes SignalType { get; set; }

    /// <summary>The receive group the channel uses.</summary>
    public int ChannelId { get; set; }

    /// <summary>The contact the channel calls.</summary>
    public int CallId { get; set; }

    /// <summary>How many bytes a call number takes on this model.</summary>
    public int BytesOccupied { get; set; }

    public object Clone()
    {
        return MemberwiseClone();
    }
}

/// <summary>The channels of a zone; channel IDs are free across the whole chain of zones.</summary>
public sealed class SignalList : RecordTable<Defaults>
{
    public const int ChannelsPerZone = 16;

    public SignalList(string title) : base(title, ChannelsPerZone)
    {
    }

    /// <summary>The chain of zones the list is part of, once its zone is added to one.</summary>
    internal RuleChain Chain { get; set; }

    public override bool ContainsId(int id)
    {
        return Chain != null ? Chain.Any(zone => zone.DefinedSignals().ContainsOwnId(id)) : ContainsOwnId(id);
    }

    internal bool ContainsOwnId(int id)
    {
        return Find(id) != null;
    }

    public Defaults CreateNew()
    {
        return new Defaults();
    }

    public Defaults GetBy(string name)
    {
        return Find(name);
    }
}

/// <summary>A zone: a named list of channels.</summary>
public sealed class Device : Record
{
    private SignalList signals;

    public Device(string channelTitle)
    {
        signals = new SignalList(channelTitle);
    }

    public SignalList DefinedSignals()
    {
        return signals;
    }

    /// <summary>A copy with copies of the channels.</summary>
    public object Clone()
    {
        Device copy = (Device)MemberwiseClone();
        copy.signals = new SignalList(signals.GetTitle());
        foreach (Defaults channel in signals)
        {
            copy.signals.Add((Defaults)channel.Clone());
        }
        return copy;
    }
}
