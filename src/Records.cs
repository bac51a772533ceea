using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>A record of a configuration table, known by its ID and its name.</summary>
[System.ComponentModel.TypeDescriptionProvider(typeof(BindingNameProvider))]
public abstract class Record
{
    [BindingName(1570203810)]
    public int ID { get; set; }

    [BindingName(1570203831)]
    public string Name { get; set; }

    public string GetName()
    {
        return Name;
    }

    public void SetId(int value)
    {
        ID = value;
    }

    public void SetName(string value)
    {
        Name = value;
    }
}

/// <summary>
/// A titled table of at most a given number of records. An added record keeps its ID and name
/// unless they are taken, below the table's lowest ID or empty: it then gets the lowest free ID,
/// and a name numbered from that ID with the title as its number format.
/// </summary>
public abstract class RecordList<T> : IEnumerable<T> where T : class
{
    /// <summary>
    /// Records stay in the order they were added. Replace keeps a record's position, and Remove
    /// closes the gap.
    /// </summary>
    private readonly List<T> items = new List<T>();
    private readonly string title;
    /// <summary>
    /// This is the most records the table holds; Add refuses any record beyond it.
    /// </summary>
    private readonly int capacity;

    protected RecordList(string title, int capacity)
    {
        // The title is also the numeric format string for the names Add generates, so it needs a
        // digit placeholder such as "Item 0".
        this.title = title;
        this.capacity = capacity;
    }

    /// <summary>The lowest ID the table gives an added record.</summary>
    protected virtual int LowestId() { return 0; }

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

    /// <summary>
    /// Add uses this to find free IDs, so an override widens the set of IDs that count as taken.
    /// </summary>
    public virtual bool ContainsId(int id)
    {
        return items.Any(item => IdOf(item) == id);
    }

    public bool Add(T item)
    {
        // A null record or a full table adds nothing and leaves the record unchanged.
        if (item == null || !HasRoom())
        {
            return false;
        }
        int id = IdOf(item);
        // The record keeps its own ID when that ID is free and not below LowestId. Otherwise the
        // ID is changed on the caller's object before the record is stored.
        if (id < LowestId() || ContainsId(id))
        {
            // This counts up from LowestId to the first ID not taken. Example: LowestId 1 with IDs
            // 1, 2 and 4 taken gives 3.
            for (id = LowestId(); ContainsId(id); id++)
            {
            }
            SetId(item, id);
        }
        string name = NameOf(item);
        // A null, empty or already used name is replaced. Names match on exact, case-sensitive
        // text.
        if (string.IsNullOrEmpty(name) || Find(name) != null)
        {
            // The number counts from 1 at LowestId, whether or not the ID was changed. Example:
            // LowestId 1 and ID 3 give 3, and the title "Item 0" then gives "Item 3".
            int number = id + 1 - LowestId();
            // The number goes up until the formatted name is not in use, so a generated name can
            // end up ahead of its ID. Example: if "Item 3" is taken, the record is named "Item 4".
            for (name = number.ToString(title); Find(name) != null; name = (++number).ToString(title))
            {
            }
            SetName(item, name);
        }
        // New records go to the end, and their ID and name may already have been changed above.
        items.Add(item);
        return true;
    }

    /// <summary>A copy of the records, in the order they were added.</summary>
    public List<T> GetItems()
    {
        // This is a new list of the same record objects. Changing the list leaves the table as it
        // is, but changing a record changes it in the table too.
        return new List<T>(items);
    }

    public bool Remove(T item)
    {
        // None of the record types here override Equals, so this removes that same object. It
        // returns false when the object is not in the table.
        return items.Remove(item);
    }

    /// <summary>Puts value in the place of old, keeping its position; false when old is not in the table.</summary>
    public bool Replace(T old, T value)
    {
        int index = items.IndexOf(old);
        // Unlike Add, the new record's ID and name are not checked against the rest, and the count
        // does not change.
        if (index < 0 || value == null)
        {
            return false;
        }
        items[index] = value;
        return true;
    }

    public T Find(int id)
    {
        // This returns the first record with the ID, or null when none has it.
        return items.FirstOrDefault(item => IdOf(item) == id);
    }

    public T Find(string name)
    {
        // The match is ordinal and case-sensitive, and a null name finds the first record whose
        // name is null.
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
public sealed class Folder : Record
{
    /// <summary>The ID that stands for no entry in a pick list; a placeholder entry gets it.</summary>
    public static int NoneId() { return 0xFF; }
    /// <summary>
    /// A new entry starts at 0xFF. In a RecordTable, Add keeps that ID while no entry holds it, and
    /// otherwise moves the entry to the lowest free ID.
    /// </summary>
    public static int NewId() { return NoneId(); }

    private int field01, field02, field03, field04, field05, field06, field07, field08, field09, field10, field11, field12, field13;
    private bool flag01, flag02, flag03;

    public int Field01() { return field01; }
    /// <summary>
    /// Field01 is overloaded by type: an int sets field01, a bool sets flag01, and IsField01 reads
    /// the flag.
    /// </summary>
    public void Field01(int value) { field01 = value; }
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public bool IsField02() { return flag02; }
    public void Field02(bool value) { flag02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public bool IsField03() { return flag03; }
    public void Field03(bool value) { flag03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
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
    public int Field12() { return field12; }
    public void Field12(int value) { field12 = value; }
    public int Field13() { return field13; }
    public void Field13(int value) { field13 = value; }
}

/// <summary>A digital red alert entry.</summary>
public sealed class GroupItem : Record
{
    /// <summary>The ID that stands for no entry in a pick list; a placeholder entry gets it.</summary>
    public static int NoneId() { return 0xFF; }
    /// <summary>
    /// As with Folder, Add keeps 0xFF only while no other entry holds it.
    /// </summary>
    public static int NewId() { return NoneId(); }

    private int field01, field02, field03, field04, field05, field06;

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
    public int Field06() { return field06; }
    public void Field06(int value) { field06 = value; }
}

/// <summary>A receive group: the contacts it holds, in order.</summary>
public sealed class Channel : Record
{
    /// <summary>The ID that stands for no entry in a pick list; a placeholder entry gets it.</summary>
    public static int NoneId() { return 0xFF; }
    /// <summary>
    /// As with Folder, Add keeps 0xFF only while no other entry holds it.
    /// </summary>
    public static int NewId() { return NoneId(); }

    private readonly List<int> members = new List<int>();

    /// <summary>
    /// This returns the list itself, not a copy, so callers change the group's members through it.
    /// </summary>
    public List<int> Members() { return members; }
    /// <summary>
    /// AddMember appends, and a repeated ID is stored again.
    /// </summary>
    public void AddMember(int id) { members.Add(id); }
}

/// <summary>A scan list: the channels it holds, in order, the first being Defaults.FirstId().</summary>
public sealed class ChannelItem : Record
{
    /// <summary>The ID that stands for no list in a pick list; a placeholder entry gets it.</summary>
    public static int NoneId() { return 0xFF; }
    /// <summary>
    /// As with Folder, Add keeps 0xFF only while no other entry holds it.
    /// </summary>
    public static int NewId() { return NoneId(); }

    private readonly List<int> members = new List<int>();
    private int field01, field02, field03, field05;
    private bool field04;

    /// <summary>
    /// This returns the list itself, so changes made through it change the scan list.
    /// </summary>
    public List<int> Members() { return members; }
    public void AddMember(int id) { members.Add(id); }
    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public bool Field04() { return field04; }
    public void Field04(bool value) { field04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
}

/// <summary>A few numbers of a record that come in a group (Items, Channels, Settings).</summary>
public sealed class FieldSet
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
    public int akp() { return Field01(); }
    public void akp(int value) { Field01(value); }
    public int akq() { return Field02(); }
    public void akq(int value) { Field02(value); }
    public int akr() { return Field03(); }
    public void akr(int value) { Field03(value); }
    public int aks() { return Field04(); }
    public void aks(int value) { Field04(value); }
    /// <summary>
    /// SetCode, SetInput, SetOwnerLevel and SetStart all write Field01, and the other setters
    /// overlap the same way, so one FieldSet carries only one of these meanings at a time.
    /// </summary>
    public void SetCode(int value) { Field01(value); }
    public void SetRank(int value) { Field02(value); }
    public void SetSelectedId(int value) { Field03(value); }
    public void SetInput(int value) { Field01(value); }
    public void SetOutput(int value) { Field02(value); }
    public void SetOwnerLevel(int value) { Field01(value); }
    public void SetAdminLevel(int value) { Field02(value); }
    public void SetSuperUserLevel(int value) { Field03(value); }
    public void SetDefaultLevel(int value) { Field04(value); }
    public void SetStart(int value) { Field01(value); }
    public void SetStop(int value) { Field02(value); }
    public void SetPeriod(int value) { Field03(value); }
}

/// <summary>One entry of a five-tone decoder: a number, a signed word and a key text, the retries, priority and label of the ChannelOptions2 that ItemEditor edits.</summary>
public sealed class FieldEntry : ChannelOptions2
{
    public int Field01() { return GetRetries(); }
    public void Field01(int value) { SetRetries(value); }
    public short Field01Short() { return GetPriority(); }
    /// <summary>
    /// An int literal picks the retries overload, so reaching the priority needs a short argument
    /// or a cast.
    /// </summary>
    public void Field01(short value) { SetPriority(value); }
    public string Field01Text() { return GetLabel(); }
    public void Field01(string value) { SetLabel(value); }
    public void SetValue(int value) { Field01(value); }
    public void SetLevel(short value) { Field01(value); }
    public void SetText(string value) { Field01(value); }
}

/// <summary>A two-tone system; its ID is Field01(int) and its name Field01(string).</summary>
public sealed class ProductRecord2 : Record
{
    /// <summary>
    /// There are always four sets. The array itself is returned, so callers change the sets in
    /// place.
    /// </summary>
    private readonly FieldSet[] items = { new FieldSet(), new FieldSet(), new FieldSet(), new FieldSet() };
    private decimal value01, value02, value03, value04, value05, value06, value07, value08, value09;
    private int field02;
    private bool flag01;

    /// <summary>
    /// Field01(int) and Field01(string) are the record's own ID and Name, so RecordTable numbers
    /// and names the system through them.
    /// </summary>
    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    public string Field01Text() { return Name; }
    public void Field01(string value) { Name = value; }
    public decimal Field01Decimal() { return value01; }
    public void Field01(decimal value) { value01 = value; }
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public decimal Field02Decimal() { return value02; }
    public void Field02(decimal value) { value02 = value; }
    public decimal Field03() { return value03; }
    public void Field03(decimal value) { value03 = value; }
    public decimal Field04() { return value04; }
    public void Field04(decimal value) { value04 = value; }
    public decimal Field05() { return value05; }
    public void Field05(decimal value) { value05 = value; }
    public decimal Field06() { return value06; }
    public void Field06(decimal value) { value06 = value; }
    public decimal Field07() { return value07; }
    public void Field07(decimal value) { value07 = value; }
    public decimal Field08() { return value08; }
    public void Field08(decimal value) { value08 = value; }
    public decimal Field09() { return value09; }
    public void Field09(decimal value) { value09 = value; }
    public FieldSet[] Items() { return items; }
    public void SetValue(decimal value) { Field01(value); }
    /// <summary>
    /// SetFactor and SetMode both go through Field02, but the decimal lands in value02 and the int
    /// in field02.
    /// </summary>
    public void SetFactor(decimal value) { Field02(value); }
    public void SetMinimum(decimal value) { Field03(value); }
    public void SetMaximum(decimal value) { Field04(value); }
    public void SetMode(int value) { Field02(value); }
    public void SetOffset(decimal value) { Field05(value); }
    public void SetEnabled(bool value) { Field01(value); }
    public void SetGain(decimal value) { Field06(value); }
    public void SetScale(decimal value) { Field07(value); }
    public void SetLowerLimit(decimal value) { Field08(value); }
    public void SetUpperLimit(decimal value) { Field09(value); }
    public FieldSet[] GetStages() { return Items(); }
}

/// <summary>A two-tone contact; its ID is Field01(int) and its name Field01(string).</summary>
public sealed class Counter : Record
{
    private int field02, field03;
    private decimal value01, value02;

    /// <summary>
    /// Field01(int) and Field01(string) are the record's ID and Name, while Field01(decimal) is a
    /// separate value.
    /// </summary>
    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    public string Field01Text() { return Name; }
    public void Field01(string value) { Name = value; }
    public decimal Field01Decimal() { return value01; }
    public void Field01(decimal value) { value01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public decimal Field02Decimal() { return value02; }
    public void Field02(decimal value) { value02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    /// <summary>
    /// SetStart and SetOffset both go through Field02: the int lands in field02 and the decimal in
    /// value02.
    /// </summary>
    public void SetStart(int value) { Field02(value); }
    public void SetStep(int value) { Field03(value); }
    public void SetFactor(decimal value) { Field01(value); }
    public void SetOffset(decimal value) { Field02(value); }
}

/// <summary>A two-tone property set.</summary>
public sealed class Actuator : Record
{
    /// <summary>
    /// There are always five sets, and the array itself is returned.
    /// </summary>
    private readonly FieldSet[] channels = { new FieldSet(), new FieldSet(), new FieldSet(), new FieldSet(), new FieldSet() };

    public FieldSet[] Channels() { return channels; }
    public FieldSet[] GetChannels() { return Channels(); }
}

/// <summary>A five-tone sequence.</summary>
public sealed class Controller : Record
{
    private int field01, field02;
    private string text01;

    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
    public string Field01Text() { return text01; }
    public void Field01(string value) { text01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public void SetTarget(int value) { Field01(value); }
    public void SetFactor(int value) { Field02(value); }
    public void SetText(string value) { Field01(value); }
}

/// <summary>A five-tone decoder.</summary>
public sealed class ItemModel : Record
{
    private readonly FieldSet settings = new FieldSet();
    /// <summary>
    /// There are always three entries, and the array itself is returned.
    /// </summary>
    private readonly FieldEntry[] entries = { new FieldEntry(), new FieldEntry(), new FieldEntry() };

    public FieldSet Settings() { return settings; }
    public FieldEntry[] Entries() { return entries; }
    public FieldSet GetAccess() { return Settings(); }
    public FieldEntry[] GetEntries() { return Entries(); }
}

/// <summary>A five-tone auto-reply; its ID is Field01(int).</summary>
public sealed class Ledger : Record
{
    private int field02, field03;
    private bool flag01;

    /// <summary>
    /// Field01 is the record's ID, so changing it after adding changes what Find and ContainsId
    /// see.
    /// </summary>
    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public void SetLimit(int value) { Field03(value); }
    public void SetEnabled(bool value) { Field01(value); }
}

/// <summary>A five-tone or DTMF contact; its ID is Field01(int) and its name Field02(string).</summary>
public abstract class ContactRecord : Record
{
    private string text01;

    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    /// <summary>
    /// The Field01 text is a separate note, and the contact's name is Field02.
    /// </summary>
    public string Field01Text() { return text01; }
    public void Field01(string value) { text01 = value; }
    public string Field02() { return Name; }
    public void Field02(string value) { Name = value; }
    public void SetNote(string value) { Field01(value); }
}

/// <summary>A five-tone contact.</summary>
public sealed class Account : ContactRecord { }

/// <summary>A five-tone or DTMF property set: its settings, five channel pairs and one word.</summary>
public abstract class PropertyRecord : Record
{
    private readonly FieldSet settings = new FieldSet();
    /// <summary>
    /// There are always five sets, and the array itself is returned.
    /// </summary>
    private readonly FieldSet[] channels = { new FieldSet(), new FieldSet(), new FieldSet(), new FieldSet(), new FieldSet() };
    private int field01;

    public FieldSet Settings() { return settings; }
    public FieldSet[] Channels() { return channels; }
    public int Field01() { return field01; }
    public void Field01(int value) { field01 = value; }
}

/// <summary>A five-tone property set.</summary>
public sealed class Motor : PropertyRecord
{
    public FieldSet GetSchedule() { return Settings(); }
    public FieldSet[] GetChannels() { return Channels(); }
}

/// <summary>A DTMF encoder; its ID is Field01(int).</summary>
public sealed class Fan : Record
{
    private int field02, field03, field04, field05, field06;
    private string text02;
    private bool flag01;

    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    /// <summary>
    /// Field02 reaches field02 or text02 by argument type, so SetSpeed and SetText write different
    /// values.
    /// </summary>
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public string Field02Text() { return text02; }
    public void Field02(string value) { text02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
    public int Field05() { return field05; }
    public void Field05(int value) { field05 = value; }
    public int Field06() { return field06; }
    public void Field06(int value) { field06 = value; }
    public void SetSpeed(int value) { Field02(value); }
    public void SetValue(int value) { Field03(value); }
    public void SetFactor(int value) { Field04(value); }
    public void SetText(string value) { Field02(value); }
    public void SetInterval(int value) { Field05(value); }
    public void SetDelay(int value) { Field06(value); }
    public void SetEnabled(bool value) { Field01(value); }
}

/// <summary>A DTMF decoder; its ID is Field01(int).</summary>
public sealed class Heater : Record
{
    private readonly FieldSet settings = new FieldSet();
    private short word01;
    private string text02;

    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    public short Field01Short() { return word01; }
    public void Field01(short value) { word01 = value; }
    /// <summary>
    /// Field02 here is its own text, not the record's Name.
    /// </summary>
    public string Field02() { return text02; }
    public void Field02(string value) { text02 = value; }
    public FieldSet Settings() { return settings; }
    public FieldSet GetAccess() { return Settings(); }
    public void SetText(string value) { Field02(value); }
}

/// <summary>A DTMF system.</summary>
public sealed class Camera : Record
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
    public void SetWidth(int value) { Field01(value); }
    public void SetBatch(int value) { Field02(value); }
    public void SetHeight(int value) { Field03(value); }
    public void SetExposure(int value) { Field04(value); }
    public void SetGain(int value) { Field05(value); }
}

/// <summary>A DTMF contact.</summary>
public sealed class Probe : ContactRecord { }

/// <summary>A DTMF property set.</summary>
public sealed class Relay2 : PropertyRecord { }

/// <summary>A phone book entry; its name is Field01(string), its number Field02(string).</summary>
public sealed class Zone : Record
{
    private string text02;

    /// <summary>
    /// The phone book name is the record's Name, so RecordTable uses it for lookups and generated
    /// names.
    /// </summary>
    public string Field01() { return Name; }
    public void Field01(string value) { Name = value; }
    public string Field02() { return text02; }
    public void Field02(string value) { text02 = value; }
}

/// <summary>An encryption key: its place in the table (OrderID), its ID, the key text and a name.</summary>
public sealed class KeyItem : Record
{
    /// <summary>
    /// The key length is fixed when the record is made, and a KeyItem cannot be made without it.
    /// </summary>
    private readonly int keyLength;

    public KeyItem(int keyLength)
    {
        this.keyLength = keyLength;
    }

    /// <summary>
    /// OrderID is separate from ID: Add may renumber ID but never changes OrderID.
    /// </summary>
    public int OrderID { get; set; }

    /// <summary>The key text, KeyLength() characters on the radio.</summary>
    public string Key { get; set; }

    public int KeyLength()
    {
        return keyLength;
    }
}

/// <summary>An area monitor entry.</summary>
public sealed class BlockEntry : Record
{
    private int field01, field02, field03, field04, field05, field06;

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
    public int Field06() { return field06; }
    public void Field06(int value) { field06 = value; }
}

/// <summary>A patrol entry; its ID is Field01(int).</summary>
public sealed class TextEntry : Record
{
    private int field02, field03, field04;
    private long value01;
    private bool flag01;

    public int Field01() { return ID; }
    public void Field01(int value) { ID = value; }
    public bool IsField01() { return flag01; }
    public void Field01(bool value) { flag01 = value; }
    public long Field01Long() { return value01; }
    public void Field01(long value) { value01 = value; }
    public int Field02() { return field02; }
    public void Field02(int value) { field02 = value; }
    public int Field03() { return field03; }
    public void Field03(int value) { field03 = value; }
    public int Field04() { return field04; }
    public void Field04(int value) { field04 = value; }
}

/// <summary>
/// One channel of a zone. The radio's channel record sets it under the names Signal, Sequence,
/// Attenuation and FieldNN, one value per name and type: Signal(int) is the ID, Signal(string) the
/// name and Signal(SignalTypes) the signal type; Signal(decimal) and Sequence(decimal) are the
/// receive and transmit frequencies in MHz; Sequence(int) is the channel's place in its zone.
/// </summary>
public sealed class Defaults : Record
{
    private decimal signalValue, sequenceValue;
    private bool signalFlag, attenuationFlag;
    private int sequence, attenuation;
    private string sequenceText, attenuationText;
    private int field01, field02, field03, field04, field05, field06, field07, field08, field09, field10, field11, field12;
    private int field13, field14, field15, field16, field17, field18, field19, field20, field21, field22, field23, field24;
    private int field25, field26, field27, field28, field29, field30, field31, field32, field34, field36;
    private bool flag05, flag06, flag07, flag09, flag11, flag12, flag13, flag14, flag15, flag16, flag17, flag18;
    private bool flag19, flag29, flag30, flag31, flag32, flag33, flag35, flag36, flag37;

    /// <summary>The ID every scan and roaming list starts with, standing for the selected channel.</summary>
    public static int FirstId()
    {
        // SignalList numbers channels from one above this value, so no channel takes it.
        return 0;
    }

    /// <summary>The member ID that marks an empty place; a list must not hold it.</summary>
    public static int EndId()
    {
        return 0xFFFF;
    }

    public static int NoneValue()
    {
        // This is the same value as FirstId, so "none" and the head of a list compare equal.
        return FirstId();
    }

    public int GetId()
    {
        return ID;
    }

    public SignalTypes SignalType { get; set; }

    public SignalTypes Signal() { return SignalType; }
    public void Signal(SignalTypes value) { SignalType = value; }
    /// <summary>
    /// An int argument sets the ID, so a frequency must be passed as a decimal, as in
    /// Signal(150.5m). Signal(150) would change the channel's ID instead.
    /// </summary>
    public void Signal(int value) { ID = value; }
    public void Signal(string value) { Name = value; }
    public decimal SignalDecimal() { return signalValue; }
    public void Signal(decimal value) { signalValue = value; }
    public bool IsSignal() { return signalFlag; }
    public void Signal(bool value) { signalFlag = value; }
    public int Sequence() { return sequence; }
    public void Sequence(int value) { sequence = value; }
    public decimal SequenceDecimal() { return sequenceValue; }
    public void Sequence(decimal value) { sequenceValue = value; }
    public string SequenceText() { return sequenceText; }
    public void Sequence(string value) { sequenceText = value; }
    public int Attenuation() { return attenuation; }
    public void Attenuation(int value) { attenuation = value; }
    public bool IsAttenuation() { return attenuationFlag; }
    public void Attenuation(bool value) { attenuationFlag = value; }
    public string AttenuationText() { return attenuationText; }
    public void Attenuation(string value) { attenuationText = value; }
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
    public bool IsField05() { return flag05; }
    public void Field05(bool value) { flag05 = value; }
    public int Field06() { return field06; }
    public void Field06(int value) { field06 = value; }
    public bool IsField06() { return flag06; }
    public void Field06(bool value) { flag06 = value; }
    public int Field07() { return field07; }
    public void Field07(int value) { field07 = value; }
    public bool IsField07() { return flag07; }
    public void Field07(bool value) { flag07 = value; }
    public int Field08() { return field08; }
    public void Field08(int value) { field08 = value; }
    public int Field09() { return field09; }
    public void Field09(int value) { field09 = value; }
    public bool IsField09() { return flag09; }
    public void Field09(bool value) { flag09 = value; }
    public int Field10() { return field10; }
    public void Field10(int value) { field10 = value; }
    public int Field11() { return field11; }
    public void Field11(int value) { field11 = value; }
    public bool IsField11() { return flag11; }
    public void Field11(bool value) { flag11 = value; }
    public int Field12() { return field12; }
    public void Field12(int value) { field12 = value; }
    public bool IsField12() { return flag12; }
    public void Field12(bool value) { flag12 = value; }
    public int Field13() { return field13; }
    public void Field13(int value) { field13 = value; }
    public bool IsField13() { return flag13; }
    public void Field13(bool value) { flag13 = value; }
    public int Field14() { return field14; }
    public void Field14(int value) { field14 = value; }
    public bool IsField14() { return flag14; }
    public void Field14(bool value) { flag14 = value; }
    public int Field15() { return field15; }
    public void Field15(int value) { field15 = value; }
    public bool IsField15() { return flag15; }
    public void Field15(bool value) { flag15 = value; }
    public int Field16() { return field16; }
    public void Field16(int value) { field16 = value; }
    public bool IsField16() { return flag16; }
    public void Field16(bool value) { flag16 = value; }
    public int Field17() { return field17; }
    public void Field17(int value) { field17 = value; }
    public bool IsField17() { return flag17; }
    public void Field17(bool value) { flag17 = value; }
    public int Field18() { return field18; }
    public void Field18(int value) { field18 = value; }
    public bool IsField18() { return flag18; }
    public void Field18(bool value) { flag18 = value; }
    public int Field19() { return field19; }
    public void Field19(int value) { field19 = value; }
    public bool IsField19() { return flag19; }
    public void Field19(bool value) { flag19 = value; }
    public int Field20() { return field20; }
    public void Field20(int value) { field20 = value; }
    public int Field21() { return field21; }
    public void Field21(int value) { field21 = value; }
    public int Field22() { return field22; }
    public void Field22(int value) { field22 = value; }
    public int Field23() { return field23; }
    public void Field23(int value) { field23 = value; }
    public int Field24() { return field24; }
    public void Field24(int value) { field24 = value; }
    public int Field25() { return field25; }
    public void Field25(int value) { field25 = value; }
    public int Field26() { return field26; }
    public void Field26(int value) { field26 = value; }
    public int Field27() { return field27; }
    public void Field27(int value) { field27 = value; }
    public int Field28() { return field28; }
    public void Field28(int value) { field28 = value; }
    public int Field29() { return field29; }
    public void Field29(int value) { field29 = value; }
    public bool IsField29() { return flag29; }
    public void Field29(bool value) { flag29 = value; }
    /// <summary>
    /// For Field30 and Field31 the plain name returns the flag and the Int suffix returns the
    /// number, the reverse of the other FieldNN members.
    /// </summary>
    public int Field30Int() { return field30; }
    public void Field30(int value) { field30 = value; }
    public bool Field30() { return flag30; }
    public void Field30(bool value) { flag30 = value; }
    public int Field31Int() { return field31; }
    public void Field31(int value) { field31 = value; }
    public bool Field31() { return flag31; }
    public void Field31(bool value) { flag31 = value; }
    public int Field32() { return field32; }
    public void Field32(int value) { field32 = value; }
    public bool IsField32() { return flag32; }
    public void Field32(bool value) { flag32 = value; }
    public bool Field33() { return flag33; }
    public void Field33(bool value) { flag33 = value; }
    public int Field34() { return field34; }
    public void Field34(int value) { field34 = value; }
    public bool Field35() { return flag35; }
    public void Field35(bool value) { flag35 = value; }
    public int Field36() { return field36; }
    public void Field36(int value) { field36 = value; }
    public bool IsField36() { return flag36; }
    public void Field36(bool value) { flag36 = value; }
    public bool Field37() { return flag37; }
    public void Field37(bool value) { flag37 = value; }

    // The channel editor's names: those the radio record carries lead to the members above.
    public string Title { get { return Name; } }
    public SignalTypes Edge { get { return Signal(); } set { Signal(value); } }
    /// <summary>
    /// Each of these names reads and writes one member above, so both names always show the same
    /// value.
    /// </summary>
    public bool LogEnabled { get { return IsSignal(); } set { Signal(value); } }
    public decimal LowLimit { get { return SignalDecimal(); } set { Signal(value); } }
    public decimal HighLimit { get { return SequenceDecimal(); } set { Sequence(value); } }
    public string FormatName { get { return SequenceText(); } set { Sequence(value); } }
    public bool AlarmEnabled { get { return IsAttenuation(); } set { Attenuation(value); } }
    public string LengthName { get { return AttenuationText(); } set { Attenuation(value); } }
    /// <summary>
    /// MaxValue and Simulate both go through Field13 but are different fields, an int and a flag.
    /// Bit and Pulse split Field19 the same way.
    /// </summary>
    public int MaxValue { get { return Field13(); } set { Field13(value); } }
    public bool Simulate { get { return IsField13(); } set { Field13(value); } }
    public bool Pulse { get { return IsField19(); } set { Field19(value); } }
    public int Bit { get { return Field19(); } set { Field19(value); } }
    /// <summary>
    /// From here on the properties hold values of their own and are not tied to the members above.
    /// </summary>
    public bool Hidden { get; set; }
    public bool AutoStart { get; set; }
    public bool AutoStop { get; set; }
    public int Scale { get; set; }
    public int ScaleMode { get; set; }
    public int SignalTypeId { get; set; }
    public int Step { get; set; }
    public int GroupId { get; set; }
    public int RangeId { get; set; }
    public int MinValue { get; set; }
    public int AlarmLevel { get; set; }
    public bool ReadOnly { get; set; }
    public bool ShowValue { get; set; }
    public int GroupIndex { get; set; }
    public bool Latch { get; set; }
    public int EventIndex { get; set; }
    public int CounterIndex { get; set; }
    public int RateIndex { get; set; }
    public int ResetModeIndex { get; set; }
    public bool Filter { get; set; }
    public int CounterMode { get; set; }
    public bool IsEnabled { get; set; }
    public bool Invert { get; set; }
    public bool Retain { get; set; }
    public int SignalKind { get; set; }
    public bool Debounce { get; set; }
    public int MappingId { get; set; }
    public int MappingSourceId { get; set; }
    public bool Auto { get; set; }
    public bool Manual { get; set; }
    public bool Hold { get; set; }
    public int DeviceFolderId { get; set; }
    public int ByteOrderId { get; set; }
    public int SourceFolderId { get; set; }
    public int ModeId { get; set; }
    public int MinId { get; set; }
    public int MaxId { get; set; }
    public int TypeIndex { get; set; }
    public int AddressIndex { get; set; }
    public bool RangeEnabled { get; set; }
    public int Offset { get; set; }
    public bool Scan { get; set; }
    public int CategoryIndex { get; set; }
    public int SubCategoryIndex { get; set; }
    public int TriggerIndex { get; set; }
    public int HoldIndex { get; set; }
    public int ParityIndex { get; set; }
    public bool Swap { get; set; }
    public bool Signed { get; set; }
    public int IntervalIndex { get; set; }
    /// <summary>
    /// Interval starts at 1, while the other properties start at their type's default.
    /// </summary>
    public int Interval { get; set; } = 1;
    public int LimitIndex { get; set; }
    private bool roamList, reset, counterFlag, rateFlag;
    private int mappingTarget;
    public bool IsRoamList() { return roamList; }
    public void SetRoamList(bool value) { roamList = value; }
    public bool IsReset() { return reset; }
    public void SetReset(bool value) { reset = value; }
    public void __nd94cc5e8ea31c40768c501e1(bool value) { counterFlag = value; }
    public void __n883c10e82f8b46cec923a98e(bool value) { rateFlag = value; }
    public void SetMappingTarget(int value) { mappingTarget = value; }

    /// <summary>The receive group the channel uses.</summary>
    public int ChannelId { get; set; }

    /// <summary>The contact the channel calls.</summary>
    public int CallId { get; set; }

    /// <summary>How many bytes a call number takes on this model.</summary>
    public int BytesOccupied { get; set; }

    /// <summary>
    /// MemberwiseClone copies each field's value, so the copy keeps the ID and Name. Adding it to
    /// the zone it came from makes Add renumber and rename it.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}

/// <summary>The channels of a zone; channel IDs are free across the whole chain of zones.</summary>
public sealed class SignalList : RecordTable<Defaults>
{
    /// <summary>
    /// Each zone holds at most 16 channels, and Add returns false on the seventeenth.
    /// </summary>
    public const int ChannelsPerZone = 16;

    public SignalList(string title) : base(title, ChannelsPerZone)
    {
    }

    /// <summary>The chain of zones the list is part of, once its zone is added to one.</summary>
    internal RuleChain Chain { get; set; }

    /// <summary>
    /// Channels are numbered from 1: Defaults.FirstId() heads every scan list and fills the empty
    /// places of the virtual clusters, standing for no channel of its own.
    /// </summary>
    protected override int LowestId() { return Defaults.FirstId() + 1; }

    public override bool ContainsId(int id)
    {
        // With a chain, an ID counts as taken when any zone in it holds it, so Add gives a new
        // channel an ID unused across all zones. Without a chain, only this zone counts. Names are
        // still checked within this zone alone.
        return Chain != null ? Chain.Any(zone => zone.DefinedSignals().ContainsOwnId(id)) : ContainsOwnId(id);
    }

    internal bool ContainsOwnId(int id)
    {
        return Find(id) != null;
    }

    /// <summary>
    /// The new channel has ID 0, below LowestId, so Add always gives it the lowest free ID. Its
    /// null name is replaced as well.
    /// </summary>
    public Defaults CreateNew()
    {
        // The lowest time-out the channel editor offers; a channel has no time-out of 0.
        return new Defaults { MaxValue = 15 };
    }

    public Defaults GetBy(string name)
    {
        return Find(name);
    }

    /// <summary>Whether this zone itself holds the channel with the ID.</summary>
    public bool Contains(int id)
    {
        // Unlike ContainsId, this never looks at the other zones of the chain.
        return ContainsOwnId(id);
    }

    /// <summary>The channel of this zone with the ID, or null.</summary>
    public Defaults this[int id]
    {
        // The lookup is by channel ID, not by position in the list.
        get { return Find(id); }
    }
}

/// <summary>A zone: a named list of channels.</summary>
public sealed class Device : Record
{
    /// <summary>
    /// The field is not readonly, so that Clone can give the copy a list of its own.
    /// </summary>
    private SignalList signals;
    private bool enabled;

    public Device(string channelTitle)
    {
        signals = new SignalList(channelTitle);
    }

    public SignalList DefinedSignals()
    {
        return signals;
    }

    /// <summary>
    /// This is the same list as DefinedSignals, not a copy.
    /// </summary>
    public SignalList Members()
    {
        return signals;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    /// <summary>A copy with copies of the channels.</summary>
    public object Clone()
    {
        // MemberwiseClone alone would leave both zones sharing one channel list.
        Device copy = (Device)MemberwiseClone();
        // The new list has no Chain, so Add checks IDs within the copy only. Each channel keeps
        // its ID and name as long as they were unique in the zone, and the 16 places hold them
        // all.
        copy.signals = new SignalList(signals.GetTitle());
        foreach (Defaults channel in signals)
        {
            // Each channel is copied, so editing a channel of the copy leaves the original zone's
            // channel as it was.
            copy.signals.Add((Defaults)channel.Clone());
        }
        return copy;
    }
}
