using BFDX.DP015P2.BaseClass.Datas;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// All the sections of one configuration: the model, the general settings and every table that
/// a radio holds. The hosts fill it under their own spellings, which all store here.
/// </summary>
public abstract class DeviceReport
{
    /// <summary>
    /// Must be set before the factory-backed getters below, which read it on every call and keep
    /// nothing.
    /// </summary>
    public AppContext Context { get; set; }
    private ModelMetadata metadata;

    public ModelMetadata Metadata
    {
        get { return metadata; }
        // Also points the metadata back at this report. The value must not be null, since the
        // back-reference dereferences it.
        set { metadata = value; value.Report = this; }
    }

    /// <summary>The virtual clusters, sized by the model's count.</summary>
    public BoundedIntList VirtualCluster { get; set; }
    private DefaultsBase defaults;

    public DefaultsBase Defaults
    {
        get { return defaults; }
        // The back-reference lets DefaultsBase.GetDeviceInfo and GetCallList reach this report;
        // the plain auto-properties below set no such link.
        set { defaults = value; value.Report = this; }
    }
    private LabelTable labelTable;
    private MethodInvoker dataUpdated;

    public LabelTable LabelTable
    {
        get { return labelTable; }
        // Same back-reference as Metadata and Defaults; null is not accepted here either.
        set { labelTable = value; value.Report = this; }
    }
    public SwitchSettings SwitchSettings { get; set; }
    public KeyTable KeyTable { get; set; }
    public KeyTable SecondaryKeyTable { get; set; }
    public KeyTable ExtendedKeyTable { get; set; }
    public FlagBlock FlagBlock { get; set; }
    public KeyValueRule KeyValueRule { get; set; }
    public GroupTable GroupTable { get; set; }
    public RuleChain RuleChain { get; set; }
    public ConnectionSettings ConnectionSettings { get; set; }
    public RangeRule RangeRule { get; set; }
    public NetworkSettings NetworkSettings { get; set; }
    public Noop Noop { get; set; }
    public RetryPolicy RetryPolicy { get; set; }
    public ChannelEntryList ChannelEntryList { get; set; }
    public DeviceNameTable DeviceNames { get; set; }
    public ComponentHost Components { get; set; }
    public RateTable RateTable { get; set; }
    public TimerTable TimerTable { get; set; }
    public MixerTable MixerTable { get; set; }
    public Meter Meter { get; set; }
    public ProfileTable ProfileTable { get; set; }
    public AlarmTable AlarmTable { get; set; }
    public SceneTable SceneTable { get; set; }
    public CurveTable CurveTable { get; set; }
    public LevelCurveTable LevelCurveTable { get; set; }
    public LabelSettings LabelSettings { get; set; }
    public EventTable EventTable { get; set; }
    public MapTable MapTable { get; set; }
    public EnergyTable EnergyTable { get; set; }
    public WindowTable WindowTable { get; set; }
    public PointTable PointTable { get; set; }
    public ZoneSettings ZoneSettings { get; set; }
    public MessageTable MessageTable { get; set; }
    public HistoryTable HistoryTable { get; set; }

    // The sections under the names the radio link reads and writes them by.
    public DefaultsBase GetGeneralSettings() { return Defaults; }
    /// <summary>
    /// GetGeneralSettings and GetDefaults return the same object.
    /// </summary>
    public DefaultsBase GetDefaults() { return Defaults; }
    public LabelTable GetShortMessages() { return LabelTable; }
    public SwitchSettings GetEncryptSettings() { return SwitchSettings; }
    /// <summary>
    /// The base, ARC and AES key tables are three separate properties of one type; each getter
    /// returns its own.
    /// </summary>
    public KeyTable GetEncryptBaseKeys() { return KeyTable; }
    public KeyTable GetEncryptArcKeys() { return SecondaryKeyTable; }
    public KeyTable GetEncryptAesKeys() { return ExtendedKeyTable; }
    public FlagBlock GetMenuSettings() { return FlagBlock; }
    public NetworkSettings GetGpsSettings() { return NetworkSettings; }
    public KeyValueRule GetSignalingSystem() { return KeyValueRule; }
    public GroupTable GetRxGroups() { return GroupTable; }
    public RuleChain GetZones() { return RuleChain; }
    public ConnectionSettings GetScanSettings() { return ConnectionSettings; }
    public RangeRule GetScanList() { return RangeRule; }
    public RetryPolicy GetRoamSettings() { return RetryPolicy; }
    public ChannelEntryList GetRoamList() { return ChannelEntryList; }
    public RateTable GetTwoToneSystem() { return RateTable; }
    public TimerTable GetTwoToneContacts() { return TimerTable; }
    public MixerTable GetTwoToneProperties() { return MixerTable; }
    public Meter GetFiveToneSignal() { return Meter; }
    public ProfileTable GetFiveToneSequences() { return ProfileTable; }
    public AlarmTable GetFiveToneEncodes() { return AlarmTable; }
    public SceneTable GetFiveToneDecodes() { return SceneTable; }
    public CurveTable GetFiveToneAutoReplies() { return CurveTable; }
    public LevelCurveTable GetFiveToneSystems() { return LevelCurveTable; }
    public LabelSettings GetFiveToneContacts() { return LabelSettings; }
    public EventTable GetFiveToneProperties() { return EventTable; }
    public MapTable GetDtmfSignal() { return MapTable; }
    public EnergyTable GetDtmfEncodes() { return EnergyTable; }
    public WindowTable GetDtmfDecodes() { return WindowTable; }
    public PointTable GetDtmfAutoReplies() { return PointTable; }
    public ZoneSettings GetDtmfSystems() { return ZoneSettings; }
    public MessageTable GetDtmfContacts() { return MessageTable; }
    public HistoryTable GetDtmfProperties() { return HistoryTable; }
    public DeviceNameTable GetPhoneBook() { return DeviceNames; }
    public ComponentHost GetExtendedSettings() { return Components; }
    public ModelMetadata GetRadioSettings() { return Metadata; }
    public Noop GetUsbSwitch() { return Noop; }
    public BoundedIntList GetVirtualCluster() { return VirtualCluster; }

    /// <summary>The one-touch keys and their tones, which each builder keeps itself.</summary>
    public abstract EntityBase GetButtonSettings();

    /// <summary>The digital address book, which each builder keeps itself.</summary>
    public abstract ChannelCollection GetAddressBook();

    public LabelTable GetLabelTable()
    {
        return LabelTable;
    }

    /// <summary>The number of labels the one-touch keys can show.</summary>
    public int GetNameRowCount()
    {
        // Needs LabelTable set; with it null, this throws.
        return LabelTable.GetCount();
    }

    public DeviceReport GetSettings()
    {
        return this;
    }

    public bool HasOneTouchCallSettings()
    {
        // Calls the builder's GetButtonSettings each time. If that returns null, the check throws
        // rather than answering false.
        return GetButtonSettings().Handlers() != null;
    }

    /// <summary>Registers a method to run each time the report's data is replaced.</summary>
    public void AddDataUpdatedHandler(MethodInvoker handler)
    {
        // Delegates combine: registering the same handler twice makes it run twice per update.
        dataUpdated += handler;
    }

    /// <summary>
    /// Registers with the data-updated handlers exactly as AddDataUpdatedHandler does; the handler
    /// is not run by this call. on跨线程调用 and PostToUI below do the same.
    /// </summary>
    public void AddIdleHandler(MethodInvoker handler) { AddDataUpdatedHandler(handler); }

    /// <summary>The channel editor's option sets, as the host's factory makes them.</summary>
    public FeatureFlags3 GetFeatureFlags() { return Context.GetFactory().CreateFeatureFlags3(); }
    public AnalogOptions GetAnalogOptions() { return Context.GetFactory().CreateAnalogOptions(); }
    public DigitalOptions GetDigitalOptions() { return Context.GetFactory().CreateDigitalOptions(); }
    /// <summary>
    /// Each call, and each read of Data, builds a new DataProject, so two reads never return the
    /// same object.
    /// </summary>
    public DataProject GetProject() { return DataProject(); }
    public DataProject Data { get { return DataProject(); } }

    public void on跨线程调用(MethodInvoker handler) { AddDataUpdatedHandler(handler); }
    public void PostToUI(MethodInvoker handler) { AddDataUpdatedHandler(handler); }

    /// <summary>The model's feature switches, as the host's factory makes them.</summary>
    public FeatureFlags2 get功能开关() { return Context.GetFactory().CreateDocument(); }

    /// <summary>The host's feature switches where they are a Document, else null.</summary>
    public Document GetFeatureDocument() { return get功能开关() as Document; }

    public ModelMetadata get机型信息() { return GetMetadata(); }
    public BoundedIntList UniversalVariables() { return GetVirtualCluster(); }

    /// <summary>The values a five-tone decoder's second setting takes: those of DataCatalog.FiveToneDecoderValues.</summary>
    public List<ValueItem> ays(bool all) { return DataCatalog.FiveToneDecoderValues(); }

    /// <summary>The data rates a DTMF auto-reply can pick, as KeyCodeMap lists them.</summary>
    public List<KeyValuePair<int, string>> GetBaudRates(bool lowRates, bool highRates)
    {
        // The last two flags are always false here; the caller chooses only the two rate groups.
        return KeyCodeMap.BuildKeyList(lowRates, highRates, false, false);
    }

    public DataProject DataProject()
    {
        return new DataProject(this);
    }

    public Machine CurrentMachine()
    {
        // A new Machine over the current Context on every call.
        return new Machine(Context);
    }

    /// <summary>
    /// Starts a new configuration with what a channel needs: one call, the all call, and one
    /// receive group.
    /// </summary>
    public void Initialize()
    {
        // The all call is created first and then offered to the address book. GroupTable must be
        // set beforehand, since Add is called on it directly.
        CallItem call = GetAddressBook().AddChannel(CallTypes.All, false);
        GetAddressBook().TryAddChannel(call);
        GroupTable.Add(new Channel());
    }

    public void ApplyDefaults()
    {
        // Same steps as Initialize and nothing more; EnableServerLog below does the same.
        Initialize();
    }

    public void EnableServerLog()
    {
        Initialize();
    }

    public ModelMetadata GetMetadata()
    {
        return Metadata;
    }

    /// <summary>
    /// Overloads choose the section by argument type and store through the same properties, so
    /// Register(ModelMetadata) also sets the back-reference.
    /// </summary>
    public void Register(AppContext value) { Context = value; }
    public void Register(ModelMetadata value) { Metadata = value; }
    public void Register(DefaultsBase value) { Defaults = value; }
    public void Register(LabelTable value) { LabelTable = value; }
    public void Register(FlagBlock value) { FlagBlock = value; }
    public void Register(KeyValueRule value) { KeyValueRule = value; }
    public void Register(GroupTable value) { GroupTable = value; }
    public void Register(RuleChain value) { RuleChain = value; }
    public void Register(ConnectionSettings value) { ConnectionSettings = value; }
    public void Register(RangeRule value) { RangeRule = value; }
    public void Register(RetryPolicy value) { RetryPolicy = value; }
    public void Register(ChannelEntryList value) { ChannelEntryList = value; }
    public void Register(NetworkSettings value) { NetworkSettings = value; }
    public void Register(Noop value) { Noop = value; }
    public void Register(DeviceNameTable value) { DeviceNames = value; }
    public void Register(ComponentHost value) { Components = value; }
    public void Register(BoundedIntList value) { VirtualCluster = value; }

    /// <summary>
    /// Set* forms store into the same properties as Register and the property setters; the last
    /// write wins.
    /// </summary>
    public void SetContext(AppContext value) { Context = value; }
    public void SetMetadata(ModelMetadata value) { Metadata = value; }
    public void SetDefaults(DefaultsBase value) { Defaults = value; }
    public void SetLabels(LabelTable value) { LabelTable = value; }
    public void SetFlagBlock(FlagBlock value) { FlagBlock = value; }
    public void SetKeyValueRule(KeyValueRule value) { KeyValueRule = value; }
    public void SetGroups(GroupTable value) { GroupTable = value; }
    public void SetRuleChain(RuleChain value) { RuleChain = value; }
    public void SetConnection(ConnectionSettings value) { ConnectionSettings = value; }
    public void SetRangeRule(RangeRule value) { RangeRule = value; }
    public void SetRetryPolicy(RetryPolicy value) { RetryPolicy = value; }
    public void SetChannelEntries(ChannelEntryList value) { ChannelEntryList = value; }
    public void SetNetwork(NetworkSettings value) { NetworkSettings = value; }
    public void SetNoop(Noop value) { Noop = value; }
    public void SetDeviceNames(DeviceNameTable value) { DeviceNames = value; }
    public void SetComponents(ComponentHost value) { Components = value; }
    public void SetVirtualCluster(BoundedIntList value) { VirtualCluster = value; }
}
