using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>The short messages: count texts of at most length characters, also the labels of the one-touch keys.</summary>
public sealed class LabelTable
{
    private readonly TextRecord[] labels;
    private readonly int length;

    /// <summary>
    /// Each record takes its position as its ID, so ID and index agree, and FindRecord depends on
    /// that. A count of zero gives an empty table, and a negative count throws OverflowException.
    /// </summary>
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
        // An index out of range gives null rather than an exception, so FindRecord returns null
        // for an unknown ID.
        return index >= 0 && index < labels.Length ? labels[index] : null;
    }

    /// <summary>The text with the ID (the IDs are the places in the table), or null.</summary>
    public TextRecord FindRecord(int id)
    {
        return GetLabel(id);
    }

    public List<TextRecord> FindLabelsNotEmpty()
    {
        // The list keeps table order and is a new list, so changing it leaves the table as it is.
        return labels.Where(label => label.GetTextLength() > 0).ToList();
    }

    public OneTouchCallSettings[] GetOneTouchCallSettings()
    {
        // Report must be set first; until the table is registered it is null and this throws
        // NullReferenceException.
        return Report.GetButtonSettings().Handlers();
    }

    public CallItem FindCallItem(int id)
    {
        // Needs Report to be set, as GetOneTouchCallSettings does.
        return Report.GetAddressBook().FindById(id);
    }
}

/// <summary>The signalling system, with its MDC and digital red alert entries.</summary>
public sealed class KeyValueRule
{
    private readonly int length;
    private bool flag01, flag02, flag03, flag04, flag05;
    private int field03, field04, field05, field06, field07, field08, field09, field10, field11;

    /// <summary>
    /// Both tables share the same title and capacity count.
    /// </summary>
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

    public Folder FindFolder(int id) { return Folders.Find(id); }
    public bool Add(Folder item) { return Folders.Add(item); }
    public GroupItem FindGroup(int id) { return Groups.Find(id); }
    public bool Add(GroupItem item) { return Groups.Add(item); }

    /// <summary>
    /// Field03 to Field05 each hold an int and a separate flag. The bool overload of the setter
    /// writes the flag, which IsFieldNN reads, so setting one never changes the other.
    /// </summary>
    public bool Field01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public bool Field02() { return flag02; }
    public void Field02(bool value) { flag02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public bool IsField03() { return flag03; }
    public void Field03(bool value) { flag03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    public bool IsField04() { return flag04; }
    public void Field04(bool value) { flag04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
    public bool IsField05() { return flag05; }
    public void Field05(bool value) { flag05 = value; }
    public int Field06() { return field06; }
    public void Field06(int value) { field06 = value; }
    public int Field07() { return field07; }
    public void Field07(int value) { field07 = value; }
    public int Field08() { return field08; }
    public void Field08(int value) { field08 = value; }
    public int Field09() { return field09; }
    public void Field09(int value) { field09 = value; }
    public int Field10() { return field10; }
    public void Field10(int value) { field10 = value; }
    public int Field11() { return field11; }
    public void Field11(int value) { field11 = value; }
}

/// <summary>The receive groups, each of at most groupSize members.</summary>
public sealed class GroupTable : RecordTable<Channel>
{
    private readonly int groupSize;

    /// <summary>
    /// count is the capacity passed to the base table; groupSize is only what MaxLength reports.
    /// </summary>
    public GroupTable(string title, int count, int groupSize) : base(title, count)
    {
        this.groupSize = groupSize;
    }

    public Channel FindChannel(int id)
    {
        return Find(id);
    }

    /// <summary>How many members a group holds at most.</summary>
    public int MaxLength()
    {
        return groupSize;
    }
}

/// <summary>The zones and their channels, for the model and band of the metadata.</summary>
public sealed class RuleChain : RecordTable<Device>
{
    /// <summary>
    /// Every zone table gets room for 64 zones whatever the model.
    /// </summary>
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

    public Device FindDevice(int id)
    {
        return Find(id);
    }

    /// <summary>The channel with the ID, in whichever zone holds it, or null.</summary>
    public Defaults FindDefaults(int id)
    {
        // Zones are searched in table order and the search stops at the first zone holding the ID.
        // It relies on channel IDs being unique across zones, which AddDevice sets up.
        return this.Select(zone => zone.DefinedSignals().Find(id)).FirstOrDefault(channel => channel != null);
    }

    /// <summary>Adds a zone; its channels then take channel IDs that no other zone uses.</summary>
    public bool AddDevice(Device zone)
    {
        // A null zone, or one the table refuses, returns false and leaves the zone's channels as
        // they were.
        if (zone == null || !Add(zone))
        {
            return false;
        }
        // The channels are copied first, because removing from the collection while enumerating it
        // would throw.
        List<Defaults> channels = zone.DefinedSignals().ToList();
        // The order matters: detach the chain, remove every channel, attach this table, then add
        // them back. Re-adding under Chain = this is the step that gives the channels IDs no other
        // zone uses. The copy-and-paste test checks that the pasted zone's IDs do not overlap the
        // first zone's.
        zone.DefinedSignals().Chain = null;
        foreach (Defaults channel in channels)
        {
            zone.DefinedSignals().Remove(channel);
        }
        zone.DefinedSignals().Chain = this;
        foreach (Defaults channel in channels)
        {
            // Channels go back in their original order, so the zone's channel order is kept.
            zone.DefinedSignals().Add(channel);
        }
        return true;
    }

    /// <summary>Adds a zone read from the radio, in the layouts that carry its enabled flag.</summary>
    public bool AddDevice(Device zone, bool withFlag)
    {
        return AddDevice(zone);
    }
}

/// <summary>The scan lists; a list holds between minimum and maximum members.</summary>
public sealed class RangeRule : RecordTable<ChannelItem>
{
    private readonly int minimum;

    /// <summary>
    /// maximum is the capacity passed to the base table.
    /// </summary>
    public RangeRule(string title, int minimum, int maximum) : base(title, maximum)
    {
        this.minimum = minimum;
    }

    public ChannelItem FindItem(int id)
    {
        return Find(id);
    }
}

/// <summary>The encryption keys of one kind, each keyLength characters long.</summary>
public sealed class KeyTable : RecordTable<KeyItem>
{
    private readonly KeyKind kind;
    private readonly int keyLength;

    public KeyTable(string title, int count, KeyKind kind, int keyLength) : base(title, count)
    {
        this.kind = kind;
        this.keyLength = keyLength;
    }

    public KeyItem FindKey(int id)
    {
        return Find(id);
    }

    /// <summary>
    /// The length every key in this table has.
    /// </summary>
    public int KeyLength()
    {
        return keyLength;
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

    public Zone FindZone(int id)
    {
        return Find(id);
    }
}

/// <summary>The menu settings: Field01(int) and the flags Field01 to Field40.</summary>
public sealed class FlagBlock
{
    private int field01;
    /// <summary>
    /// Index 0 is left out so that FieldNN reads and writes flags[NN]; 41 slots hold Field01 to
    /// Field40.
    /// </summary>
    private readonly bool[] flags = new bool[41];

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    /// <summary>
    /// Field01 holds both an int and flags[1]. The int overload sets the int, the bool overload
    /// sets flags[1], and IsField01 reads the flag.
    /// </summary>
    public bool IsField01() { return flags[1]; }
    public void Field01(bool value) { flags[1] = value; }
    public bool Field02() { return flags[2]; }
    public void Field02(bool value) { flags[2] = value; }
    public bool Field03() { return flags[3]; }
    public void Field03(bool value) { flags[3] = value; }
    public bool Field04() { return flags[4]; }
    public void Field04(bool value) { flags[4] = value; }
    public bool Field05() { return flags[5]; }
    public void Field05(bool value) { flags[5] = value; }
    public bool Field06() { return flags[6]; }
    public void Field06(bool value) { flags[6] = value; }
    public bool Field07() { return flags[7]; }
    public void Field07(bool value) { flags[7] = value; }
    public bool Field08() { return flags[8]; }
    public void Field08(bool value) { flags[8] = value; }
    public bool Field09() { return flags[9]; }
    public void Field09(bool value) { flags[9] = value; }
    public bool Field10() { return flags[10]; }
    public void Field10(bool value) { flags[10] = value; }
    public bool Field11() { return flags[11]; }
    public void Field11(bool value) { flags[11] = value; }
    public bool Field12() { return flags[12]; }
    public void Field12(bool value) { flags[12] = value; }
    public bool Field13() { return flags[13]; }
    public void Field13(bool value) { flags[13] = value; }
    public bool Field14() { return flags[14]; }
    public void Field14(bool value) { flags[14] = value; }
    public bool Field15() { return flags[15]; }
    public void Field15(bool value) { flags[15] = value; }
    public bool Field16() { return flags[16]; }
    public void Field16(bool value) { flags[16] = value; }
    public bool Field17() { return flags[17]; }
    public void Field17(bool value) { flags[17] = value; }
    public bool Field18() { return flags[18]; }
    public void Field18(bool value) { flags[18] = value; }
    public bool Field19() { return flags[19]; }
    public void Field19(bool value) { flags[19] = value; }
    public bool Field20() { return flags[20]; }
    public void Field20(bool value) { flags[20] = value; }
    public bool Field21() { return flags[21]; }
    public void Field21(bool value) { flags[21] = value; }
    public bool Field22() { return flags[22]; }
    public void Field22(bool value) { flags[22] = value; }
    public bool Field23() { return flags[23]; }
    public void Field23(bool value) { flags[23] = value; }
    public bool Field24() { return flags[24]; }
    public void Field24(bool value) { flags[24] = value; }
    public bool Field25() { return flags[25]; }
    public void Field25(bool value) { flags[25] = value; }
    public bool Field26() { return flags[26]; }
    public void Field26(bool value) { flags[26] = value; }
    public bool Field27() { return flags[27]; }
    public void Field27(bool value) { flags[27] = value; }
    public bool Field28() { return flags[28]; }
    public void Field28(bool value) { flags[28] = value; }
    public bool Field29() { return flags[29]; }
    public void Field29(bool value) { flags[29] = value; }
    public bool Field30() { return flags[30]; }
    public void Field30(bool value) { flags[30] = value; }
    public bool Field31() { return flags[31]; }
    public void Field31(bool value) { flags[31] = value; }
    public bool Field32() { return flags[32]; }
    public void Field32(bool value) { flags[32] = value; }
    public bool Field33() { return flags[33]; }
    public void Field33(bool value) { flags[33] = value; }
    public bool Field34() { return flags[34]; }
    public void Field34(bool value) { flags[34] = value; }
    public bool Field35() { return flags[35]; }
    public void Field35(bool value) { flags[35] = value; }
    public bool Field36() { return flags[36]; }
    public void Field36(bool value) { flags[36] = value; }
    public bool Field37() { return flags[37]; }
    public void Field37(bool value) { flags[37] = value; }
    public bool Field38() { return flags[38]; }
    public void Field38(bool value) { flags[38] = value; }
    public bool Field39() { return flags[39]; }
    public void Field39(bool value) { flags[39] = value; }
    public bool Field40() { return flags[40]; }
    public void Field40(bool value) { flags[40] = value; }
}

/// <summary>The encryption switch.</summary>
public sealed class SwitchSettings
{
    private bool enabled;

    public bool IsEnabled() { return enabled; }
    public void SetEnabled(bool value) { enabled = value; }
}

/// <summary>The GPS settings.</summary>
public sealed class NetworkSettings
{
    private int field01, field02, field03, field04, field05;
    private string text02;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
    /// <summary>
    /// Field02 holds both an int and a string. The string getter needs its own name because C#
    /// cannot overload by return type alone.
    /// </summary>
    public string Field02Text() { return text02; }
    public void Field02(string value) { text02 = value; }
}

/// <summary>A section with no settings of its own.</summary>
public sealed class Noop
{
}

/// <summary>The two-tone decoding parameters.</summary>
public sealed class Meter
{
    private int field01, field02, field03, field04, field05;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
    /// <summary>
    /// The named setters write Field01 to Field05 in order. SetRate(x) and Field01(x) store the
    /// same value, so either can be used.
    /// </summary>
    public void SetRate(int value) { Field01(value); }
    public void SetDepth(int value) { Field02(value); }
    public void SetWidth(int value) { Field03(value); }
    public void SetLength(int value) { Field04(value); }
    public void SetDelay(int value) { Field05(value); }
}

/// <summary>The DTMF parameters.</summary>
public sealed class MapTable
{
    private int field01, field02, field03, field04;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    /// <summary>
    /// The named setters write Field01 to Field04 in order. SetLength(x) and Field01(x) store the
    /// same value.
    /// </summary>
    public void SetLength(int value) { Field01(value); }
    public void SetHeight(int value) { Field02(value); }
    public void SetDepth(int value) { Field03(value); }
    public void SetMargin(int value) { Field04(value); }
}

/// <summary>Remote shutdown.</summary>
public sealed class BitTable
{
    private int field01;
    private bool flag01;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    /// <summary>
    /// The int and the flag are separate; the bool overload of Field01 writes only the flag.
    /// </summary>
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
}

/// <summary>Emergency alert.</summary>
public sealed class CallTable
{
    private int field01, field02, field03, field04, field05;
    private bool flag01;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    /// <summary>
    /// Only Field01 has a flag besides its int; the bool overload writes the flag and IsField01
    /// reads it.
    /// </summary>
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
}

/// <summary>Auto position monitor. Declared in the global namespace so that it wins over System.Converter.</summary>
public sealed class Converter
{
    private int field01, field02;
    private bool flag01;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    /// <summary>
    /// Field01 holds an int and a separate flag; passing a bool sets only the flag.
    /// </summary>
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
}

/// <summary>Area monitor: its entries.</summary>
public sealed class BlockTable : IEnumerable<BlockEntry>
{
    private readonly List<BlockEntry> entries = new List<BlockEntry>();

    public BlockEntry FindBlock(int id)
    {
        // Returns the earliest added entry with the ID, or default when none matches.
        return entries.FirstOrDefault(entry => entry.ID == id);
    }

    public void AddBlock(BlockEntry entry)
    {
        // No capacity or duplicate check is made; entries enumerate in the order they were added.
        entries.Add(entry);
    }

    public IEnumerator<BlockEntry> GetEnumerator()
    {
        return entries.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

/// <summary>Move monitor.</summary>
public sealed class SettingsStore
{
    private bool enabled;
    private int level;
    private int limit;
    private int timeout;

    public bool IsEnabled() { return enabled; }
    public void SetEnabled(bool value) { enabled = value; }
    public int GetLevel() { return level; }
    public void SetLevel(int value) { level = value; }
    public int GetLimit() { return limit; }
    public void SetLimit(int value) { limit = value; }
    public int GetTimeout() { return timeout; }
    public void SetTimeout(int value) { timeout = value; }
}

/// <summary>Patrol: its entries.</summary>
public sealed class Logger2 : IEnumerable<TextEntry>
{
    private readonly List<TextEntry> entries = new List<TextEntry>();

    public TextEntry FindEntry(int id)
    {
        // Returns the earliest added entry with the ID, or default when none matches.
        return entries.FirstOrDefault(entry => entry.ID == id);
    }

    public void AddEntry(TextEntry entry)
    {
        // No capacity or duplicate check is made; entries enumerate in the order they were added.
        entries.Add(entry);
    }

    public IEnumerator<TextEntry> GetEnumerator()
    {
        return entries.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

/// <summary>Two-tone systems.</summary>
public sealed class RateTable : RecordTable<ProductRecord2>
{
    public RateTable(string title, int count) : base(title, count) { }

    public ProductRecord2 FindRecord(int id) { return Find(id); }
}

/// <summary>Two-tone contacts.</summary>
public sealed class TimerTable : RecordTable<Counter>
{
    public TimerTable(string title, int count) : base(title, count) { }

    public Counter FindCounter(int id) { return Find(id); }
}

/// <summary>Two-tone properties.</summary>
public sealed class MixerTable : RecordTable<Actuator>
{
    public MixerTable(string title, int count) : base(title, count) { }

    public Actuator FindActuator(int id) { return Find(id); }
}

/// <summary>Five-tone sequences.</summary>
public sealed class ProfileTable : RecordTable<Controller>
{
    public ProfileTable(string title, int count) : base(title, count) { }

    public Controller FindController(int id) { return Find(id); }
}

/// <summary>Five-tone encoders.</summary>
public sealed class AlarmTable : RecordList<NamedItem>
{
    public AlarmTable(string title, int count) : base(title, count) { }

    public NamedItem FindItem(int id) { return Find(id); }

    /// <summary>
    /// These overrides tell the base list how to read and write a NamedItem's ID and name, which
    /// the item exposes as methods.
    /// </summary>
    protected override int IdOf(NamedItem item) { return item.Id(); }
    protected override void SetId(NamedItem item, int id) { item.SetId(id); }
    protected override string NameOf(NamedItem item) { return item.Name(); }
    protected override void SetName(NamedItem item, string name) { item.SetName(name); }
}

/// <summary>Five-tone decoders.</summary>
public sealed class SceneTable : RecordTable<ItemModel>
{
    public SceneTable(string title, int count) : base(title, count) { }

    public ItemModel FindItem(int id) { return Find(id); }
}

/// <summary>Five-tone auto-replies.</summary>
public sealed class CurveTable : RecordTable<Ledger>
{
    public CurveTable(string title, int count) : base(title, count) { }

    public Ledger FindLedger(int id) { return Find(id); }
}

/// <summary>Five-tone systems.</summary>
public sealed class LevelCurveTable : RecordList<ProductRecord>
{
    public LevelCurveTable(string title, int count) : base(title, count) { }

    public ProductRecord FindProduct(int id) { return Find(id); }

    /// <summary>
    /// A record's code serves as its ID.
    /// </summary>
    protected override int IdOf(ProductRecord item) { return item.GetCode(); }
    protected override void SetId(ProductRecord item, int id) { item.SetCode(id); }
    protected override string NameOf(ProductRecord item) { return item.GetName(); }
    protected override void SetName(ProductRecord item, string name) { item.SetName(name); }
}

/// <summary>Five-tone contacts.</summary>
public sealed class LabelSettings : RecordTable<Account>
{
    public LabelSettings(string title, int count) : base(title, count) { }

    public Account FindAccount(int id) { return Find(id); }
}

/// <summary>Five-tone properties.</summary>
public sealed class EventTable : RecordTable<Motor>
{
    public EventTable(string title, int count) : base(title, count) { }

    public Motor FindMotor(int id) { return Find(id); }
}

/// <summary>DTMF encoders.</summary>
public sealed class EnergyTable : RecordTable<Fan>
{
    public EnergyTable(string title, int count) : base(title, count) { }

    public Fan FindFan(int id) { return Find(id); }
}

/// <summary>DTMF decoders.</summary>
public sealed class WindowTable : RecordTable<Heater>
{
    public WindowTable(string title, int count) : base(title, count) { }

    public Heater FindHeater(int id) { return Find(id); }
}

/// <summary>DTMF auto-replies.</summary>
public sealed class PointTable : RecordList<ConfigEntry>
{
    public PointTable(string title, int count) : base(title, count) { }

    public ConfigEntry FindEntry(int id) { return Find(id); }

    /// <summary>
    /// A record's Number serves as its ID and its DisplayName as its name.
    /// </summary>
    protected override int IdOf(ConfigEntry item) { return item.Number(); }
    protected override void SetId(ConfigEntry item, int id) { item.Number(id); }
    protected override string NameOf(ConfigEntry item) { return item.DisplayName(); }
    protected override void SetName(ConfigEntry item, string name) { item.DisplayName(name); }
}

/// <summary>DTMF systems.</summary>
public sealed class ZoneSettings : RecordTable<Camera>
{
    public ZoneSettings(string title, int count) : base(title, count) { }

    public Camera FindCamera(int id) { return Find(id); }
}

/// <summary>DTMF contacts.</summary>
public sealed class MessageTable : RecordTable<Probe>
{
    public MessageTable(string title, int count) : base(title, count) { }

    public Probe FindProbe(int id) { return Find(id); }
}

/// <summary>DTMF properties.</summary>
public sealed class HistoryTable : RecordTable<Relay2>
{
    public HistoryTable(string title, int count) : base(title, count) { }

    public Relay2 FindRelay(int id) { return Find(id); }
}
