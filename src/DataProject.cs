using System.Collections.Generic;
using System.Linq;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>
/// The configuration as the editing window changes it: each add goes to the report's own
/// section, so what is edited is what the radio link reads and writes. An add is refused when
/// the section is full.
/// </summary>
public sealed class DataProject
{
    private readonly DeviceReport report;

    public DataProject(DeviceReport report)
    {
        this.report = report;
    }

    public bool addItem(Folder item) { return report.KeyValueRule.Folders.Add(item); }
    public bool addItem(GroupItem item) { return report.KeyValueRule.Groups.Add(item); }
    public bool addChannel(Channel item) { return report.GroupTable.Add(item); }
    public bool addDevice(Device item) { return report.RuleChain.AddDevice(item); }
    public bool addChannelItem(ChannelItem item) { return report.RangeRule.Add(item); }
    public bool addAlarm(Alarm item) { return report.ChannelEntryList.TryAddEntry(item); }
    public bool addReport(ProductRecord2 item) { return report.RateTable.Add(item); }
    public bool addSensor(Counter item) { return report.TimerTable.Add(item); }
    public bool addActuator(Actuator item) { return report.MixerTable.Add(item); }
    public bool addController(Controller item) { return report.ProfileTable.Add(item); }
    public bool addMeter(NamedItem item) { return report.AlarmTable.Add(item); }
    public bool addRecipe(ItemModel item) { return report.SceneTable.Add(item); }
    public bool addSchedule(Ledger item) { return report.CurveTable.Add(item); }
    public bool addValve(ProductRecord item) { return report.LevelCurveTable.Add(item); }
    public bool addPump(Account item) { return report.LabelSettings.Add(item); }
    public bool addMotor(Motor item) { return report.EventTable.Add(item); }
    public bool addFan(Fan item) { return report.EnergyTable.Add(item); }
    public bool addHeater(Heater item) { return report.WindowTable.Add(item); }
    public bool addLight(ConfigEntry item) { return report.PointTable.Add(item); }
    public bool addCamera(Camera item) { return report.ZoneSettings.Add(item); }
    public bool addProbe(Probe item) { return report.MessageTable.Add(item); }
    public bool addRelay(Relay2 item) { return report.HistoryTable.Add(item); }
    public bool Add(Zone item) { return report.DeviceNames.Add(item); }

    public bool canAddDevice()
    {
        return report.RuleChain.HasRoom();
    }

    public Device createDevice()
    {
        return report.RuleChain.CreateDevice();
    }

    /// <summary>The zone of the given name, or null.</summary>
    public Device this[string name]
    {
        get { return report.RuleChain.Find(name); }
    }

    /// <summary>The receive groups.</summary>
    public IEnumerable<Channel> AllChannels()
    {
        return report.GroupTable;
    }

    /// <summary>The entries of the digital address book.</summary>
    public IEnumerable<CallItem> AllCalls()
    {
        return report.GetAddressBook().GetAllChannels();
    }

    /// <summary>Whether the configuration has a digital address book to take calls.</summary>
    public bool isSSRGroupExist()
    {
        return report.GetAddressBook() != null;
    }

    /// <summary>A new call of the given type, not yet in the address book.</summary>
    public CallItem AddCall(CallTypes type, bool serviceActivate)
    {
        return report.GetAddressBook().AddChannel(type, serviceActivate);
    }

    public bool AddCall(CallItem call)
    {
        return report.GetAddressBook().TryAddChannel(call);
    }

    // What the channel editor reads: the model, its band and the lists a channel picks from.
    public DeviceDescriptor GetDocument() { return report.GetMetadata().GetModel(); }
    public ServiceProfile GetModel() { return report.GetMetadata().GetFunctions(); }
    public ConfigSource GetConfigSource() { return report.GetMetadata().GetRange(); }
    public CallItem CreateCallItem(CallTypes type, bool serviceActivate) { return AddCall(type, serviceActivate); }
    public bool SupportsMapping() { return report.Context.GetFactory().CreateDocument().__nc45bafce91df889133d75f48(); }
    public IEnumerable<Channel> GetChannels() { return AllChannels(); }
    public IEnumerable<CallItem> GetCalls() { return AllCalls(); }
    public IEnumerable<GroupItem> GetGroups() { return report.KeyValueRule.Groups; }
    public IEnumerable<Folder> GetFolders() { return report.KeyValueRule.Folders; }
    public IEnumerable<RangeItem> GetRanges() { return report.RangeRule.Select(item => new RangeItem(item.ID, item.ID)); }
    public List<ChannelItem> GetScanLists() { return report.RangeRule.GetItems(); }
    public List<Alarm> GetRoamLists() { return report.ChannelEntryList.ToList(); }
    public bool __n5f55e48c2d94568c3fd06611() { return true; }
    public bool __n391ae35a8d1a5bdc006ff294() { return false; }
    public List<KeyValuePair<int, string>> aoy(bool none) { return KeyCodeMap.BuildKeyList(!none, false, false, false); }
    public List<KeyValuePair<int, string>> dal(bool none) { return KeyCodeMap.BuildKeyList(!none, false, false, false); }
    public List<KeyValuePair<int, string>> btk(bool none) { return KeyCodeMap.BuildKeyList(false, !none, false, false); }
    public List<KeyValuePair<int, string>> bdk(bool none) { return KeyCodeMap.BuildKeyList(false, !none, false, false); }
    public List<KeyValuePair<int, string>> ckp(bool none) { return KeyCodeMap.BuildKeyList(false, false, !none, false); }
    public List<KeyValuePair<int, string>> zv(bool none) { return KeyCodeMap.BuildKeyList(false, false, !none, false); }

    /// <summary>The channels of every zone, as pick-list items by ID.</summary>
    public List<RangeItem> Conventionalmembers()
    {
        return report.RuleChain.SelectMany(zone => zone.DefinedSignals()).Select(channel => new RangeItem(channel.GetId(), channel.GetId())).ToList();
    }

    /// <summary>The channel of the given ID in any zone, or null.</summary>
    public Defaults FindDefaults(int id)
    {
        return report.RuleChain.FindDefaults(id);
    }
}

/// <summary>The firmware family of the configuration's model, which sets how wide a call number is.</summary>
public sealed class Machine
{
    private readonly AppContext context;

    public Machine(AppContext context)
    {
        this.context = context;
    }

    /// <summary>Models hosted by SessionHost: four-byte call numbers.</summary>
    public bool IsGenericFirm()
    {
        return context is SessionHost;
    }

    /// <summary>The primary model: three-byte call numbers.</summary>
    public bool IsGenericFirmLite()
    {
        return context is ServiceHost;
    }

    /// <summary>The secondary model: two-byte call numbers.</summary>
    public bool IsSimpleFirm()
    {
        return context is AppHost;
    }
}
