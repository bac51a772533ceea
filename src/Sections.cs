using System.Collections.Generic;
using System.Linq;

/// <summary>The short messages: count texts of at most length characters, also the labels of the one-touch keys.</summary>
public sealed class LabelTable
{
    private readonly TextRecord[] labels;
    private readonly int length;

    public LabelTable(int count, int length)
    {
        this.length = length;
        labels = new TextRecord[count];
        for (int i = 0; i < count; i++)
        {
            labels[i] = new TextRecord(i);
        }
    }

    /// <summary>The report that holds the table; set when the table is registered.</summary>
    internal DeviceReport Report { get; set; }

    public int GetCount()
    {
        return labels.Length;
    }

    public TextRecord GetLabel(int index)
    {
        return index >= 0 && index < labels.Length ? labels[index] : null;
    }

    public List<TextRecord> FindLabelsNotEmpty()
    {
        return labels.Where(label => label.GetTextLength() > 0).ToList();
    }

    public OneTouchCallSettings[] GetOneTouchCallSettings()
    {
        return Report.GetButtonSettings().Handlers();
    }

    public CallItem FindCallItem(int id)
    {
        return Report.GetAddressBook().FindById(id);
    }
}

/// <summary>The signalling system, with its MDC and digital red alert entries.</summary>
public sealed class KeyValueRule
{
    private readonly int length;

    public KeyValueRule(string title, int count, int length)
    {
        this.length = length;
        Folders = new RecordTable<Folder>(title, count);
        Groups = new RecordTable<GroupItem>(title, count);
    }

    /// <summary>The MDC entries.</summary>
    public RecordTable<Folder> Folders { get; private set; }

    /// <summary>The digital red alert entries.</summary>
    public RecordTable<GroupItem> Groups { get; private set; }
}

/// <summary>The receive groups, each of at most groupSize members.</summary>
public sealed class GroupTable : RecordTable<Channel>
{
    private readonly int groupSize;

    public GroupTable(string title, int count, int groupSize) : base(title, count)
    {
        this.groupSize = groupSize;
    }
}

/// <summary>The zones and their channels, for the model and band of the metadata.</summary>
public sealed class RuleChain : RecordTable<Device>
{
    public const int ZoneCapacity = 64;

    private readonly ModelMetadata metadata;
    private readonly string channelFormat;

    public RuleChain(ModelMetadata metadata, string zoneFormat, string channelFormat) : base(zoneFormat, ZoneCapacity)
    {
        this.metadata = metadata;
        this.channelFormat = channelFormat;
    }

    public Device CreateDevice()
    {
        return new Device(channelFormat);
    }

    /// <summary>Adds a zone; its channels then take channel IDs that no other zone uses.</summary>
    public bool AddDevice(Device zone)
    {
        if (zone == null || !Add(zone))
        {
            return false;
        }
        List<Defaults> channels = zone.DefinedSignals().ToList();
        zone.DefinedSignals().Chain = null;
        foreach (Defaults channel in channels)
        {
            zone.DefinedSignals().Remove(channel);
        }
        zone.DefinedSignals().Chain = this;
        foreach (Defaults channel in channels)
        {
            zone.DefinedSignals().Add(channel);
        }
        return true;
    }
}

/// <summary>The scan lists; a list holds between minimum and maximum members.</summary>
public sealed class RangeRule : RecordTable<ChannelItem>
{
    private readonly int minimum;

    public RangeRule(string title, int minimum, int maximum) : base(title, maximum)
    {
        this.minimum = minimum;
    }
}

/// <summary>The encryption keys of one kind.</summary>
public sealed class KeyTable
{
    private readonly KeyKind kind;
    private readonly int keyLength;

    public KeyTable(string title, int count, KeyKind kind, int keyLength)
    {
        this.kind = kind;
        this.keyLength = keyLength;
    }
}

public enum KeyKind
{
    Primary,
    Secondary,
    Extended
}

/// <summary>The phone book.</summary>
public sealed class DeviceNameTable : RecordTable<Zone>
{
    public DeviceNameTable(string title, int count) : base(title, count)
    {
    }
}

/// <summary>The menu settings.</summary>
public sealed class FlagBlock
{
}

/// <summary>The encryption switch.</summary>
public sealed class SwitchSettings
{
}

/// <summary>The GPS settings.</summary>
public sealed class NetworkSettings
{
}

/// <summary>A section with no settings of its own.</summary>
public sealed class Noop
{
}

/// <summary>The two-tone decoding parameters.</summary>
public sealed class Meter
{
}

/// <summary>The DTMF parameters.</summary>
public sealed class MapTable
{
}

/// <summary>Remote shutdown.</summary>
public sealed class BitTable
{
}

/// <summary>Emergency alert.</summary>
public sealed class CallTable
{
}

/// <summary>Auto position monitor. Declared in the global namespace so that it wins over System.Converter.</summary>
public sealed class Converter
{
}

/// <summary>Area monitor.</summary>
public sealed class BlockTable
{
}

/// <summary>Move monitor.</summary>
public sealed class SettingsStore
{
}

/// <summary>Patrol.</summary>
public sealed class Logger2
{
}

/// <summary>Two-tone systems.</summary>
public sealed class RateTable : RecordTable<ProductRecord2>
{
    public RateTable(string title, int count) : base(title, count) { }
}

/// <summary>Two-tone contacts.</summary>
public sealed class TimerTable : RecordTable<Counter>
{
    public TimerTable(string title, int count) : base(title, count) { }
}

/// <summary>Two-tone properties.</summary>
public sealed class MixerTable : RecordTable<Actuator>
{
    public MixerTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone sequences.</summary>
public sealed class ProfileTable : RecordTable<Controller>
{
    public ProfileTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone encoders.</summary>
public sealed class AlarmTable : RecordList<NamedItem>
{
    public AlarmTable(string title, int count) : base(title, count) { }

    protected override int IdOf(NamedItem item) { return item.Id(); }
    protected override void SetId(NamedItem item, int id) { item.SetId(id); }
    protected override string NameOf(NamedItem item) { return item.Name(); }
    protected override void SetName(NamedItem item, string name) { item.SetName(name); }
}

/// <summary>Five-tone decoders.</summary>
public sealed class SceneTable : RecordTable<ItemModel>
{
    public SceneTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone auto-replies.</summary>
public sealed class CurveTable : RecordTable<Ledger>
{
    public CurveTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone systems.</summary>
public sealed class LevelCurveTable : RecordList<ProductRecord>
{
    public LevelCurveTable(string title, int count) : base(title, count) { }

    protected override int IdOf(ProductRecord item) { return item.GetCode(); }
    protected override void SetId(ProductRecord item, int id) { item.SetCode(id); }
    protected override string NameOf(ProductRecord item) { return item.GetName(); }
    protected override void SetName(ProductRecord item, string name) { item.SetName(name); }
}

/// <summary>Five-tone contacts.</summary>
public sealed class LabelSettings : RecordTable<Account>
{
    public LabelSettings(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone properties.</summary>
public sealed class EventTable : RecordTable<Motor>
{
    public EventTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF encoders.</summary>
public sealed class EnergyTable : RecordTable<Fan>
{
    public EnergyTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF decoders.</summary>
public sealed class WindowTable : RecordTable<Heater>
{
    public WindowTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF auto-replies.</summary>
public sealed class PointTable : RecordList<ConfigEntry>
{
    public PointTable(string title, int count) : base(title, count) { }

    protected override int IdOf(ConfigEntry item) { return item.Number(); }
    protected override void SetId(ConfigEntry item, int id) { item.Number(id); }
    protected override string NameOf(ConfigEntry item) { return item.DisplayName(); }
    protected override void SetName(ConfigEntry item, string name) { item.DisplayName(name); }
}

/// <summary>DTMF systems.</summary>
public sealed class ZoneSettings : RecordTable<Camera>
{
    public ZoneSettings(string title, int count) : base(title, count) { }
}

/// <summary>DTMF contacts.</summary>
public sealed class MessageTable : RecordTable<Probe>
{
    public MessageTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF properties.</summary>
public sealed class HistoryTable : RecordTable<Relay2>
{
    public HistoryTable(string title, int count) : base(title, count) { }
}
