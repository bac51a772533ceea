using System.Collections.Generic;
using System.Linq;

/// <summary>A titled table of a configuration that holds at most a given number of records.</summary>
public abstract class RecordTable
{
    private readonly string title;
    private readonly int capacity;

    protected RecordTable(string title, int capacity)
    {
        this.title = title;
        this.capacity = capacity;
    }

    public string GetTitle()
    {
        return title;
    }

    public int GetCapacity()
    {
        return capacity;
    }
}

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
public sealed class KeyValueRule : RecordTable
{
    private readonly int length;

    public KeyValueRule(string title, int count, int length) : base(title, count)
    {
        this.length = length;
    }
}

/// <summary>The receive groups, each of at most groupSize members.</summary>
public sealed class GroupTable : RecordTable
{
    private readonly int groupSize;

    public GroupTable(string title, int count, int groupSize) : base(title, count)
    {
        this.groupSize = groupSize;
    }
}

/// <summary>The zones and their channels, for the model and band of the metadata.</summary>
public sealed class RuleChain
{
    private readonly ModelMetadata metadata;
    private readonly string zoneFormat;
    private readonly string channelFormat;

    public RuleChain(ModelMetadata metadata, string zoneFormat, string channelFormat)
    {
        this.metadata = metadata;
        this.zoneFormat = zoneFormat;
        this.channelFormat = channelFormat;
    }
}

/// <summary>The scan lists; a list holds between minimum and maximum members.</summary>
public sealed class RangeRule
{
    private readonly string title;
    private readonly int minimum;
    private readonly int maximum;

    public RangeRule(string title, int minimum, int maximum)
    {
        this.title = title;
        this.minimum = minimum;
        this.maximum = maximum;
    }
}

/// <summary>The encryption keys of one kind.</summary>
public sealed class KeyTable : RecordTable
{
    private readonly KeyKind kind;
    private readonly int keyLength;

    public KeyTable(string title, int count, KeyKind kind, int keyLength) : base(title, count)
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
public sealed class DeviceNameTable : RecordTable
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
public sealed class RateTable : RecordTable
{
    public RateTable(string title, int count) : base(title, count) { }
}

/// <summary>Two-tone contacts.</summary>
public sealed class TimerTable : RecordTable
{
    public TimerTable(string title, int count) : base(title, count) { }
}

/// <summary>Two-tone properties.</summary>
public sealed class MixerTable : RecordTable
{
    public MixerTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone sequences.</summary>
public sealed class ProfileTable : RecordTable
{
    public ProfileTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone encoders.</summary>
public sealed class AlarmTable : RecordTable
{
    public AlarmTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone decoders.</summary>
public sealed class SceneTable : RecordTable
{
    public SceneTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone auto-replies.</summary>
public sealed class CurveTable : RecordTable
{
    public CurveTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone systems.</summary>
public sealed class LevelCurveTable : RecordTable
{
    public LevelCurveTable(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone contacts.</summary>
public sealed class LabelSettings : RecordTable
{
    public LabelSettings(string title, int count) : base(title, count) { }
}

/// <summary>Five-tone properties.</summary>
public sealed class EventTable : RecordTable
{
    public EventTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF encoders.</summary>
public sealed class EnergyTable : RecordTable
{
    public EnergyTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF decoders.</summary>
public sealed class WindowTable : RecordTable
{
    public WindowTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF auto-replies.</summary>
public sealed class PointTable : RecordTable
{
    public PointTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF systems.</summary>
public sealed class ZoneSettings : RecordTable
{
    public ZoneSettings(string title, int count) : base(title, count) { }
}

/// <summary>DTMF contacts.</summary>
public sealed class MessageTable : RecordTable
{
    public MessageTable(string title, int count) : base(title, count) { }
}

/// <summary>DTMF properties.</summary>
public sealed class HistoryTable : RecordTable
{
    public HistoryTable(string title, int count) : base(title, count) { }
}
