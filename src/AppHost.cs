using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BFDX.IO;
using BFDX.Windows.Forms;
using BFDX.Cryptography;

internal sealed partial class AppHost : AppContext {

    #region Member fields and properties

    private ObjectRegistry registry;
    private ValueCatalog catalog;
    private ServiceRegistrar registrar;
    private OptionsBase options;

    public override ComponentFactory GetFactory() {
        return this.registry;
    }

    public override CatalogBase GetCatalog() {
        return this.catalog;
    }

    public override DeviceReport GetRegistrar() {
        return this.registrar;
    }

    /// <summary>
    /// A DeviceReport that is not a ServiceRegistrar is ignored and the current registrar is kept.
    /// </summary>
    public override void SetRegistrar(DeviceReport registrar) {
        this.registrar = registrar as ServiceRegistrar ?? this.registrar;
    }

    public override OptionsBase GetOptions() {
        return this.options;
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Field order matters: the registrar below is given this host and reads GetCatalog() in its
    /// own constructor, so the catalog must be assigned before the registrar is built.
    /// </summary>
    public AppHost(ConfigSource source, ServiceProfile functions, bool initialize) {
        this.registry = new ObjectRegistry();
        this.catalog = new ValueCatalog();
        // The registrar takes this half-built host. Only the registry and catalog are set at this
        // point; the options store is still null.
        this.registrar = new ServiceRegistrar(this, source, functions);
        this.options = new OptionsStore();
        // When initialize is false the registrar is built but Initialize() is not called, so the
        // caller must start it later.
        if (initialize) {
            this.registrar.Initialize();
        }
    }

    #endregion

    #region Internal nested classes

    private sealed partial class ObjectRegistry : ComponentFactory {

        #region Member fields and properties

        /// <summary>
        /// These instances are static, so every ObjectRegistry shares them. They are created once
        /// per application domain, when the class is first used.
        /// </summary>
        private static PermissiveStream stream = new PermissiveStream();
        private static PermissiveCapabilities capabilities = new PermissiveCapabilities();
        private static PermissiveMode mode = new PermissiveMode();
        private static FlagSettings flagSettings = new FlagSettings();
        private static LockFactory lockFactory = new LockFactory();
        private static PermissiveView view = new PermissiveView();
        private static PermissiveHandler handler = new PermissiveHandler();
        private static PermissiveUnit unit = new PermissiveUnit();
        private static PermissiveKeys keys = new PermissiveKeys();
        private static PermissiveOutput output = new PermissiveOutput();
        private static PermissiveWriter writer = new PermissiveWriter();
        private static PermissiveChannel channel = new PermissiveChannel();
        private static AlwaysOnFlag alwaysOnFlag = new AlwaysOnFlag();
        private static Counting counting = new Counting();
        private static Measure measure = new Measure();
        private static Pulse pulse = new Pulse();
        private static PermissiveRules permissiveRules = new PermissiveRules();
        private static Bundler bundler = new Bundler();
        private static Routing routing = new Routing();
        private static ReaderBase reader = new PermissiveReader();
        private static ISectionRules toggle = new PermissiveToggle();
        public static ICounterRules CounterRules = new ICounterRules();
        public static HashAlgo Hashing = new HashAlgo();
        public static IProductRules ProductRules = new IProductRules();
        public static Codec SharedCodec = new Codec();
        public static IQueueRules QueueRules = new IQueueRules();
        public static IBatchRules BatchRules = new IBatchRules();
        public static Dispatcher SharedDispatcher = new Dispatcher();
        public static AccessPolicy Access = new AccessPolicy();
        public static IGaugeRules GaugeRules = new IGaugeRules();
        public static IValveRules ValveRules = new IValveRules();
        public static Backlog SharedBacklog = new Backlog();
        public static Group2 SecondGroup = new Group2();
        public static ITankRules TankRules = new ITankRules();
        public static Source SharedSource = new Source();
        public static Adapter SharedAdapter = new Adapter();
        public static Arena SharedArena = new Arena();
        public static FeatureFlags Features = new FeatureFlags();
        public static IShipmentRules ShipmentRules = new IShipmentRules();
        public static OptionFlags Options = new OptionFlags();
        private static Timepiece timepiece = new Timepiece();

        private static PermissiveOptions permissiveOptions = new PermissiveOptions();

        #endregion

        #region Internal nested classes

        /// <summary>
        /// Reports every flag as true, so each item it is attached to can be edited and removed.
        /// </summary>
        internal sealed class AlwaysOnFlag : CapabilityFlags {

            #region Properties

            public override bool IsEditable() {
                return true;
            }

            public override bool IsRemovable() {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// Returns true for the read, write and execute checks alike, so they never refuse
        /// anything.
        /// </summary>
        internal sealed class PermissiveOptions : ReadFlagBase {

            #region Properties

            public override bool IsTrustedRead() {
                return true;
            }

            public override bool IsTrustedWrite() {
                return true;
            }

            public override bool IsTrustedExecute() {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// Every capability query answers true. Callers that branch on any one of these flags will
        /// always take the "supported" path.
        /// </summary>
        internal sealed class PermissiveCapabilities : CapabilityBase {

            #region Properties

            public override bool IsReadable() {
                return true;
            }

            public override bool IsWritable() {
                return true;
            }

            public override bool IsCached() {
                return true;
            }

            public override bool IsSeekable() {
                return true;
            }

            public override bool IsBuffered() {
                return true;
            }

            public override bool IsSorted() {
                return true;
            }

            public override bool IsPinned() {
                return true;
            }

            public override bool IsIndexed() {
                return true;
            }

            public override bool IsLocked() {
                return true;
            }

            public override bool IsExpirable() {
                return true;
            }

            public override bool IsCompressed() {
                return true;
            }

            public override bool IsShared() {
                return true;
            }

            public override bool IsDisposable() {
                return true;
            }

            public override bool IsRetryable() {
                return true;
            }

            public override bool IsTrusted() {
                return true;
            }

            public override bool IsVersioned() {
                return true;
            }

            public override bool IsEncrypted() {
                return true;
            }

            public override bool IsValidated() {
                return true;
            }

            public override bool IsAsync() {
                return true;
            }

            public override bool IsMirrored() {
                return true;
            }

            public override bool IsQuotaFree() {
                return true;
            }

            public override bool IsArchived() {
                return true;
            }

            public override bool IsHashed() {
                return true;
            }

            public override bool IsSerializable() {
                return true;
            }

            public override bool IsOrdered() {
                return true;
            }

            public override bool IsCounted() {
                return true;
            }

            public override bool IsSynced() {
                return true;
            }

            public override bool IsTracked() {
                return true;
            }

            public override bool IsPooled() {
                return true;
            }

            public override bool IsMetered() {
                return true;
            }

            public override bool IsSparse() {
                return true;
            }

            public override bool IsDeferred() {
                return true;
            }

            public override bool IsPrioritized() {
                return true;
            }

            public override bool IsLogged() {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// Sections using these rules are always enabled, active, visible and checked.
        /// </summary>
        internal sealed class PermissiveToggle : ISectionRules {

            #region Properties

            public override bool IsEnabled() {
                return true;
            }

            public override bool IsActive() {
                return true;
            }

            public override bool IsVisible() {
                return true;
            }

            public override bool IsChecked() {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// Every state query returns true, including IsBusy. Code that waits for the channel to
        /// stop being busy would keep waiting.
        /// </summary>
        internal sealed class PermissiveChannel : ChannelBase {

            #region Properties

            public override bool IsOpen() {
                return true;
            }

            public override bool IsReady() {
                return true;
            }

            public override bool IsBusy() {
                return true;
            }

            public override bool IsConnected() {
                return true;
            }

            public override bool IsAlive() {
                return true;
            }

            #endregion

        }

        internal sealed class FlagSettings : SettingsBase2 {

            #region Member fields

            /// <summary>
            /// Both flags in the set start as true.
            /// </summary>
            private FlagSet flags = new FlagSet(true, true);

            #endregion

        }

        /// <summary>
        /// Reading, seeking, peeking and skipping are all reported as allowed.
        /// </summary>
        internal sealed class PermissiveReader : ReaderBase {

            #region Properties

            public override bool CanRead() {
                return true;
            }

            public override bool CanSeek() {
                return true;
            }

            public override bool CanPeek() {
                return true;
            }

            public override bool CanSkip() {
                return true;
            }

            #endregion

        }

        internal sealed class PermissiveWriter : WriterBase {

            #region Properties

            public override bool CanWrite() {
                return true;
            }

            public override bool CanFlush() {
                return true;
            }

            #endregion

        }

        /// <summary>
        /// Every part of the view is shown; no element can be hidden through these overrides.
        /// </summary>
        internal sealed class PermissiveView : ViewBase {

            #region Properties

            public override bool ShowHeader() {
                return true;
            }

            public override bool ShowFooter() {
                return true;
            }

            public override bool ShowBorder() {
                return true;
            }

            public override bool ShowScrollbar() {
                return true;
            }

            public override bool ShowToolbar() {
                return true;
            }

            public override bool ShowStatus() {
                return true;
            }

            public override bool ShowGrid() {
                return true;
            }

            public override bool ShowTooltip() {
                return true;
            }

            public override bool ShowLabels() {
                return true;
            }

            public override bool ShowIcons() {
                return true;
            }

            public override bool ShowCounts() {
                return true;
            }

            public override bool ShowTitle() {
                return true;
            }

            public override bool ShowHints() {
                return true;
            }

            public override bool ShowLegend() {
                return true;
            }

            #endregion

        }

        #endregion

    }

    private sealed partial class ServiceRegistrar : DeviceReport {

        #region Internal nested classes

        internal sealed class KeyedValue : ChannelCollection {

            #region Constructors

            public KeyedValue(string title, int capacity) {
                this.SetTitle(title);
                this.SetCapacity(capacity);
            }

            #endregion

        }

        internal sealed class SlotTable : EntityBase {

            #region Constructors

            /// <summary>
            /// primaryCount must be at least 2 and secondaryCount at least 3. Lower counts throw
            /// IndexOutOfRangeException at the fixed writes below.
            /// </summary>
            public SlotTable(int primaryCount, int secondaryCount) {
                this.Version(1000);
                this.Primary(new ChannelBuffer());
                this.Primary().SetFirst(18);
                this.Primary().SetSecond(19);
                this.PrimaryList(new ChannelBuffer[primaryCount]);
                int index = 0;
                // Every slot gets its own buffer before the fixed entries are set, so the list
                // never holds null, even past index 1.
                for (index = 0; index < primaryCount; index++) {
                    this.PrimaryList()[index] = new ChannelBuffer();
                }
                // Only the first two primary entries get explicit values. All later entries keep
                // whatever ChannelBuffer sets by default.
                this.PrimaryList()[0].SetFirst(0);
                this.PrimaryList()[0].SetSecond(0);
                this.PrimaryList()[1].SetFirst(13);
                this.PrimaryList()[1].SetSecond(0);
                this.Secondary(new ChannelBuffer());
                this.Secondary().SetFirst(0);
                this.Secondary().SetSecond(0);
                this.SecondaryList(new ChannelBuffer[secondaryCount]);
                index = 0;
                // This loop fills every secondary slot for the same reason, so the writes to
                // indexes 0 to 2 below hit real objects.
                for (index = 0; index < secondaryCount; index++) {
                    this.SecondaryList()[index] = new ChannelBuffer();
                }
                this.SecondaryList()[0].SetFirst(0);
                this.SecondaryList()[0].SetSecond(0);
                this.SecondaryList()[1].SetFirst(0);
                this.SecondaryList()[1].SetSecond(0);
                this.SecondaryList()[2].SetFirst(0);
                this.SecondaryList()[2].SetSecond(0);
                // The handler count is fixed at 6 and does not depend on the catalog sizes passed
                // in.
                this.Handlers(new OneTouchCallSettings[6]);
                index = 0;
                for (index = 0; index < this.Handlers().Length; index++) {
                    this.Handlers()[index] = new OneTouchCallSettings();
                }
            }

            #endregion

        }

        internal sealed class DefaultSettings : DefaultsBase {

            #region Constructors

            /// <summary>
            /// Several setters are called more than once with arguments of different types. Which
            /// call wins depends on the overloads in DefaultsBase, so keep the order as written.
            /// </summary>
            public DefaultSettings() {
                this.SetYearField(DeviceCatalog.GetSecondaryDevice().ProductName);
                this.SetMonthField(string.Empty);
                this.SetYearField(new Bits(1));
                this.SetYearField(1);
                this.SetMonthField(16776415);
                this.SetMonthField(true);
                this.SetDayField(true);
                this.SetInterval(960);
                this.SetHourField(true);
                this.SetMinuteField(6);
                this.SetDelay(2000);
                this.SetTimeout(2000);
                this.SetMode(2);
                this.SetMinuteField(false);
                this.SetIndex(false);
                this.SetDuration(true);
                this.SetLevel(false);
                this.SetLevel(2);
                this.SetOffset(0);
                this.SetPeriod(120);
                // Index 0 when the saved language setting matches the looked-up string, and 1 for
                // any other value, including an unset one.
                this.SetLanguage((BFDX.DP015P2.Properties.Settings.Default.Language == StringTable.Lookup(1570203787)) ? 0 : 1);
                this.SetSecondField(true);
                this.SetCount(2);
                this.SetIndex(0);
                this.SetDuration(500);
                this.SetOffset(true);
                this.SetYearField(false);
                this.SetHourField(string.Empty);
                this.SetMode(true);
                this.SetLength(8);
                this.SetStart(0);
                // The clock fields take the local time when these defaults are built, not when
                // data is written. For example, a build at 14:05:09 stores hour 14, minute 5,
                // second 9. Each value fits easily in a short.
                DateTime now = DateTime.Now;
                // Reading DateTime.Now once keeps all six fields from the same moment. Separate
                // reads could cross a minute or day boundary between fields.
                this.SetYearField((short)now.Year);
                this.SetMonthField((short)now.Month);
                this.SetDayField((short)now.Day);
                this.SetHourField((short)now.Hour);
                this.SetMinuteField((short)now.Minute);
                this.SetSecondField((short)now.Second);
                this.SetMinuteField(string.Empty);
                this.SetSecondField(string.Empty);
            }

            #endregion

        }

        internal sealed class ServiceSet : ComponentHost {

            #region Constructors

            /// <summary>
            /// Each ServiceSet builds its own fresh tables; none of them are shared between
            /// instances.
            /// </summary>
            public ServiceSet() {
                this.Sensor = new TimeoutSettings();
                this.Gateway = new BitTable();
                this.Monitor = new CallTable();
                this.Converter = new Converter();
                this.Parser = new BlockTable();
                this.Encoder = new ChannelDefaults();
                this.Scheduler = new SettingsStore();
                this.Logger = new Logger2();
                this.Validator = new PacketConfig();
            }

            #endregion

        }

        #endregion

        #region Member fields

        private DefaultSettings defaults;
        private SlotTable slots;
        private KeyedValue keyedValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Registration order matters. GetMetadata() is only valid after the ModelMetadata below
        /// is registered, and its range and functions must be set before later tables read it.
        /// </summary>
        public ServiceRegistrar(AppContext context, ConfigSource source, ServiceProfile functions) {
            this.Register(context);
            this.Register(new ModelMetadata(DeviceCatalog.GetSecondaryDevice()));
            this.GetMetadata().SetRange(source);
            this.GetMetadata().SetFunctions(functions);
            this.Register(new DefaultSettings());
            // The catalog supplies the slot counts. These must meet the SlotTable minimums of at
            // least 2 primary and 3 secondary.
            this.slots = new SlotTable(context.GetCatalog().PrimaryCount(), context.GetCatalog().SecondaryCount());
            this.Register(new LabelTable(context.GetCatalog().LabelCount(), context.GetCatalog().LabelLength()));
            this.Register(new FlagBlock());
            this.Register(new KeyValueRule(ResourceText.Get(1317), context.GetCatalog().KeyCount(), context.GetCatalog().KeyLength()));
            this.keyedValue = new KeyedValue(ResourceText.Get(1287), context.GetCatalog().ChannelCapacity());
            this.Register(new GroupTable(ResourceText.Get(1289), context.GetCatalog().GroupCount(), context.GetCatalog().GroupSize()));
            // This chain takes the metadata object already configured above, so it needs the range
            // and functions set first.
            this.Register(new RuleChain(this.GetMetadata(), ResourceText.Get(1291), ResourceText.Get(1292)));
            this.Register(new ConnectionSettings());
            // The minimum and maximum come straight from the catalog. This constructor call does
            // not check them against each other.
            this.Register(new RangeRule(ResourceText.Get(1294), context.GetCatalog().RangeMinimum(), context.GetCatalog().RangeMaximum()));
            this.Register(new RetryPolicy());
            this.Register(new ChannelEntryList(ResourceText.Get(1329), context.GetCatalog().EntryCount(), context.GetCatalog().EntrySize()));
            this.Register(new NetworkSettings());
            this.Register(new Noop());
            this.Register(new DeviceNameTable(ResourceText.Get(8193), context.GetCatalog().DeviceNameCount()));
            this.Register(new BoundedIntList(context.GetCatalog().VirtualClusterCount()));
            // ServiceSet is registered last, after all catalog-sized tables exist.
            this.Register(new ServiceSet());
        }

        #endregion

    }

    #endregion

}
