/*
 * Assembles an application context: the constructor creates a component factory, a catalog of
 * counts and lengths, a builder that sizes its tables and rules from that catalog, and an options
 * object, then applies builder defaults if asked. The overridden getters return those same
 * instances, so every caller of one host sees one builder, catalog and options object. The nested
 * builder reads the host's catalog while it is being constructed, so the catalog must exist before
 * the builder. The nested factory keeps its rule objects in static fields, so they are shared by
 * every host in the process, and each nested flag class defined here returns true from every
 * override.
 */
using System;
using System.Text;

internal sealed partial class ServiceHost : AppContext
{
	/// <summary>
	/// Returned by GetComponentFactory; the instance belongs to this host, but the fields it holds
	/// are static and so shared with every other host.
	/// </summary>
	private SharedServices sharedServices;

	/// <summary>
	/// Source of every count, length and limit the builder uses to size its tables.
	/// </summary>
	private ServiceCatalog catalog;

	/// <summary>
	/// Can be replaced through SetServiceBuilder, so code that cached an earlier GetServiceBuilder
	/// result may hold a builder this host no longer uses.
	/// </summary>
	private ServiceBuilder serviceBuilder;

	private OptionsBase options;

	/// <summary>
	/// Field order matters here: the builder's constructor calls GetCatalog on this host, so the
	/// catalog field must already be set when the builder is created.
	/// </summary>
	public ServiceHost(ConfigSource range, ServiceProfile functions, bool applyDefaults)
	{
		this.sharedServices = new SharedServices();
		// Must stay above the builder creation; moving it below would make GetCatalog return null
		// inside the builder constructor and throw NullReferenceException.
		this.catalog = new ServiceCatalog();
		this.serviceBuilder = new ServiceBuilder(this, range, functions);
		this.options = new ServiceOptions();
		// Defaults are applied only after the builder is fully built, so ApplyDefaults can rely on
		// every table and rule set in the constructor; when false, the builder keeps its
		// constructor values.
		if (applyDefaults)
		{
			this.serviceBuilder.ApplyDefaults();
		}
	}

	public override ComponentFactory GetComponentFactory()
	{
		return this.sharedServices;
	}

	public override CatalogBase GetCatalog()
	{
		return this.catalog;
	}

	public override DeviceReport GetServiceBuilder()
	{
		return this.serviceBuilder;
	}

	/// <summary>
	/// Only a ServiceBuilder is accepted; null or any other DeviceReport leaves the current builder
	/// in place without an exception. Since ServiceBuilder is private, a value that passes must
	/// have been created inside this class, for example one returned earlier by GetServiceBuilder.
	/// </summary>
	public override void SetServiceBuilder(DeviceReport value)
	{
		ServiceBuilder builder;
		// The as-cast yields null both for a null argument and for a value of another type, so one
		// test covers both cases.
		if ((builder = (value as ServiceBuilder)) != null)
		{
			this.serviceBuilder = builder;
		}
	}

	public override OptionsBase GetOptions()
	{
		return this.options;
	}

	private sealed partial class ServiceBuilder : DeviceReport
	{
		private TableBuffers tableBuffers;

		private NamedLimit namedLimit;

		/// <summary>
		/// Steps run in dependency order: the context is stored first, metadata is set before it is
		/// read back and handed to the rule chain, and every sized table reads its limits from the
		/// context's catalog.
		/// </summary>
		public ServiceBuilder(AppContext context, ConfigSource range, ServiceProfile functions)
		{
			this.SetContext(context);
			// The metadata is built from the primary device, and the next two calls change this
			// same object, so SetMetadata has to come first or GetMetadata would not return it.
			this.SetMetadata(new ModelMetadata(DeviceCatalog.GetPrimaryDevice()));
			this.GetMetadata().SetRange(range);
			this.GetMetadata().SetFunctions(functions);
			this.SetDefaults(new DefaultSettings());
			// Passes the catalog's buffer counts, which must meet TableBuffers' minimums (at least
			// two primary and three secondary) or its constructor throws.
			this.tableBuffers = new TableBuffers(context.GetCatalog().GetPrimaryBufferCount(), context.GetCatalog().GetSecondaryBufferCount());
			this.SetLabels(new LabelTable(context.GetCatalog().GetLabelCount(), context.GetCatalog().GetLabelLength()));
			this.SetFlagBlock(new FlagBlock());
			// The rules below each pair a ResourceText entry with limits read from the catalog, so
			// changing a catalog limit resizes the matching table without touching this
			// constructor.
			this.SetKeyValueRule(new KeyValueRule(ResourceText.GetText(1317), context.GetCatalog().GetKeyValueCount(), context.GetCatalog().GetKeyValueLength()));
			// Kept in a private field, not passed to a base setter, so within the code shown only
			// this builder holds the reference.
			this.namedLimit = new NamedLimit(ResourceText.GetText(1287), context.GetCatalog().GetNamedLimit());
			this.SetGroups(new GroupTable(ResourceText.GetText(1289), context.GetCatalog().GetGroupCount(), context.GetCatalog().GetGroupLength()));
			// The rule chain receives the same metadata object set up above, so the range and
			// functions stored on it are visible to the chain.
			this.SetRuleChain(new RuleChain(this.GetMetadata(), ResourceText.GetText(1291), ResourceText.GetText(1292)));
			this.SetConnection(new ConnectionSettings());
			this.SetRangeRule(new RangeRule(ResourceText.GetText(1294), context.GetCatalog().GetRangeMinimum(), context.GetCatalog().GetRangeMaximum()));
			this.SetRetryPolicy(new RetryPolicy());
			this.SetChannelEntries(new ChannelEntryList(ResourceText.GetText(1329), context.GetCatalog().GetChannelEntryCount(), context.GetCatalog().GetChannelEntryLength()));
			this.SetNetwork(new NetworkSettings());
			this.SetNoop(new Noop());
			this.SetDeviceNames(new DeviceNameTable(ResourceText.GetText(8193), context.GetCatalog().GetDeviceNameCount()));
			// The list's bound comes from the catalog, so its capacity follows the catalog count.
			this.SetVirtualCluster(new BoundedIntList(context.GetCatalog().GetVirtualClusterCount()));
			this.SetComponents(new ServiceSet());
		}

		/// <summary>
		/// Only sets a title and a capacity on the base collection; it adds no behaviour of its
		/// own.
		/// </summary>
		internal sealed class NamedLimit : ChannelCollection
		{
			public NamedLimit(string title, int capacity)
			{
				this.SetTitle(title);
				this.SetCapacity(capacity);
			}
		}

		internal sealed class TableBuffers : EntityBase
		{
			/// <summary>
			/// Requires primaryCount of at least 2 and secondaryCount of at least 3, because fixed
			/// indexes are written after the fill loops; smaller counts throw
			/// IndexOutOfRangeException, and a negative count throws OverflowException when the
			/// array is created.
			/// </summary>
			public TableBuffers(int primaryCount, int secondaryCount)
			{
				this.Version(1000);
				this.Primary(new ChannelBuffer());
				this.Primary().SetFirstValue(18);
				this.Primary().SetSecondValue(19);
				this.PrimaryList(new ChannelBuffer[primaryCount]);
				// Fills every slot before the fixed-index writes so none of them is null. Example:
				// primaryCount 4 creates slots 0 to 3, then slots 0 and 1 get the value pairs
				// below, while 2 and 3 keep whatever ChannelBuffer's constructor gives.
				int index = 0;
				while (index < primaryCount)
				{
					this.PrimaryList()[index] = new ChannelBuffer();
					index++;
				}
				// Only the first two primary entries get fixed value pairs; the rest of the list
				// is left as constructed.
				this.PrimaryList()[0].SetFirstValue(7);
				this.PrimaryList()[0].SetSecondValue(26);
				this.PrimaryList()[1].SetFirstValue(13);
				this.PrimaryList()[1].SetSecondValue(11);
				this.Secondary(new ChannelBuffer());
				this.Secondary().SetFirstValue(0);
				this.Secondary().SetSecondValue(0);
				this.SecondaryList(new ChannelBuffer[secondaryCount]);
				index = 0;
				while (index < secondaryCount)
				{
					this.SecondaryList()[index] = new ChannelBuffer();
					index++;
				}
				// The first three secondary entries are set to zero explicitly, so the result does
				// not depend on ChannelBuffer's default values.
				this.SecondaryList()[0].SetFirstValue(0);
				this.SecondaryList()[0].SetSecondValue(0);
				this.SecondaryList()[1].SetFirstValue(0);
				this.SecondaryList()[1].SetSecondValue(0);
				this.SecondaryList()[2].SetFirstValue(0);
				this.SecondaryList()[2].SetSecondValue(0);
				// The handler array always has six entries, whatever the catalog says; the loop
				// bound uses Length, so it still fills every slot if that size changes.
				this.Handlers(new OneTouchCallSettings[6]);
				index = 0;
				while (index < this.Handlers().Length)
				{
					this.Handlers()[index] = new OneTouchCallSettings();
					index++;
				}
			}
		}

		internal sealed class DefaultSettings : DefaultsBase
		{
			/// <summary>
			/// Sets the baseline settings field by field; the model name comes from the primary
			/// device and the clock fields from the moment of construction.
			/// </summary>
			public DefaultSettings()
			{
				this.SetModelName(DeviceCatalog.GetPrimaryDevice().ProductName);
				this.SetDeviceName(string.Empty);
				this.SetBandBits(new Bits(1));
				this.SetModelIndex(1);
				this.SetBackgroundColor(16776415);
				this.SetLedEnabled(true);
				this.SetBeepEnabled(true);
				this.SetTransmitTimeout(960);
				this.SetVoxEnabled(true);
				this.SetVoxLevel(6);
				this.SetHangTime(2000);
				this.SetCallHangTime(2000);
				this.SetPowerLevel(2);
				this.SetKeyLocked(false);
				this.SetScanEnabled(false);
				this.SetBacklightEnabled(true);
				this.SetEncryptionEnabled(false);
				this.SetSquelchLevel(2);
				this.SetPromptVolume(0);
				this.SetBatterySaveDelay(120);
				// The language index is 0 only when the saved language setting equals the
				// string-table entry; any other value gives 1.
				this.SetLanguage((BFDX.DP015P2.Properties.Settings.Default.Language == StringTable.GetString(1570203787)) ? 0 : 1);
				this.SetClockEnabled(true);
				this.SetDateFormat(2);
				this.SetScanMode(0);
				this.SetBacklightDelay(500);
				this.SetPromptEnabled(true);
				this.SetModelLocked(false);
				this.SetOwnerName(string.Empty);
				this.SetPowerOnDisplay(true);
				this.SetVolumeLevel(8);
				this.SetTimeZone(0);
				// DateTime.Now is read once so all six fields describe the same instant; reading
				// it per field could, at 10:59:59.999, give hour 10 with minute 0. Each part fits
				// in a short, since years stop at 9999.
				DateTime now = DateTime.Now;
				this.SetYear((short)now.Year);
				this.SetMonth((short)now.Month);
				this.SetDay((short)now.Day);
				this.SetHour((short)now.Hour);
				this.SetMinute((short)now.Minute);
				this.SetSecond((short)now.Second);
				this.SetWelcomeText(string.Empty);
				this.SetRemark(string.Empty);
			}
		}

		internal sealed class ServiceSet : ComponentHost
		{
			/// <summary>
			/// Creates one new instance of each component and stores it in the matching
			/// ComponentHost property, so each builder owns its own set.
			/// </summary>
			public ServiceSet()
			{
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
		}
	}

	private sealed partial class SharedServices : ComponentFactory
	{
		/// <summary>
		/// These static fields are initialised once, on first use of SharedServices, and then
		/// shared by every ServiceHost; state changed on one of them is seen by all hosts.
		/// </summary>
		private static SharedRulesA reportFlags = new SharedRulesA();

		private static DefaultTrueFlagsC capability = new DefaultTrueFlagsC();

		private static SharedRulesB journal = new SharedRulesB();

		private static RuleSetHolder ruleSetHolder = new RuleSetHolder();

		private static DefaultTrueFlagsE lockFactory = new DefaultTrueFlagsE();

		private static DefaultTrueFlagsD view = new DefaultTrueFlagsD();

		private static SharedRulesC session = new SharedRulesC();

		private static SharedRulesD featureFlags = new SharedRulesD();

		private static SharedRulesE analogOptions = new SharedRulesE();

		private static SharedRulesF digitalOptions = new SharedRulesF();

		private static DefaultTrueFlagsB writer = new DefaultTrueFlagsB();

		private static DefaultTrueFlagsJ channel = new DefaultTrueFlagsJ();

		private static DefaultTrueFlagsA alwaysOnFlag = new DefaultTrueFlagsA();

		private static Counting counting = new Counting();

		private static Measure measure = new Measure();

		private static Pulse pulse = new Pulse();

		private static PermissiveRules permissiveRules = new PermissiveRules();

		private static Bundler bundler = new Bundler();

		private static Routing routing = new Routing();

		/// <summary>
		/// Declared as ReaderBase, so only the base type's members are reachable through this
		/// field.
		/// </summary>
		private static ReaderBase reader = new DefaultTrueFlagsI();

		private static ISectionRules sectionRules = new DefaultTrueFlagsG();

		/// <summary>
		/// Although public, these fields can only be reached from code inside ServiceHost, because
		/// SharedServices itself is private.
		/// </summary>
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

		private static DefaultTrueFlagsH timepiece = new DefaultTrueFlagsH();

		private static DefaultTrueFlagsF readFlag = new DefaultTrueFlagsF();

		/// <summary>
		/// Both overrides return true, so any check through this object reports the item as
		/// editable and removable.
		/// </summary>
		internal sealed class DefaultTrueFlagsA : CapabilityFlags
		{
			public override bool IsEditable()
			{
				return true;
			}

			public override bool IsRemovable()
			{
				return true;
			}
		}

		internal sealed class DefaultTrueFlagsB : WriterBase
		{
			public override bool IsWritable1()
			{
				return true;
			}

			public override bool IsWritable2()
			{
				return true;
			}
		}

		/// <summary>
		/// All 40 capability checks return true, so nothing asked through this object is reported
		/// as missing.
		/// </summary>
		internal sealed class DefaultTrueFlagsC : CapabilityBase
		{
			public override bool HasCapability01()
			{
				return true;
			}

			public override bool HasCapability02()
			{
				return true;
			}

			public override bool HasCapability03()
			{
				return true;
			}

			public override bool HasCapability04()
			{
				return true;
			}

			public override bool HasCapability05()
			{
				return true;
			}

			public override bool HasCapability06()
			{
				return true;
			}

			public override bool HasCapability07()
			{
				return true;
			}

			public override bool HasCapability08()
			{
				return true;
			}

			public override bool HasCapability09()
			{
				return true;
			}

			public override bool HasCapability10()
			{
				return true;
			}

			public override bool HasCapability11()
			{
				return true;
			}

			public override bool HasCapability12()
			{
				return true;
			}

			public override bool HasCapability13()
			{
				return true;
			}

			public override bool HasCapability14()
			{
				return true;
			}

			public override bool HasCapability15()
			{
				return true;
			}

			public override bool HasCapability16()
			{
				return true;
			}

			public override bool HasCapability17()
			{
				return true;
			}

			public override bool HasCapability18()
			{
				return true;
			}

			public override bool HasCapability19()
			{
				return true;
			}

			public override bool HasCapability20()
			{
				return true;
			}

			public override bool HasCapability21()
			{
				return true;
			}

			public override bool HasCapability22()
			{
				return true;
			}

			public override bool HasCapability23()
			{
				return true;
			}

			public override bool HasCapability24()
			{
				return true;
			}

			public override bool HasCapability25()
			{
				return true;
			}

			public override bool HasCapability26()
			{
				return true;
			}

			public override bool HasCapability27()
			{
				return true;
			}

			public override bool HasCapability28()
			{
				return true;
			}

			public override bool HasCapability29()
			{
				return true;
			}

			public override bool HasCapability30()
			{
				return true;
			}

			public override bool HasCapability31()
			{
				return true;
			}

			public override bool HasCapability32()
			{
				return true;
			}

			public override bool HasCapability33()
			{
				return true;
			}

			public override bool HasCapability34()
			{
				return true;
			}

			public override bool HasCapability35()
			{
				return true;
			}

			public override bool HasCapability36()
			{
				return true;
			}

			public override bool HasCapability37()
			{
				return true;
			}

			public override bool HasCapability38()
			{
				return true;
			}

			public override bool HasCapability39()
			{
				return true;
			}

			public override bool HasCapability40()
			{
				return true;
			}
		}

		/// <summary>
		/// All 14 visibility checks return true.
		/// </summary>
		internal sealed class DefaultTrueFlagsD : ViewBase
		{
			public override bool IsViewVisible01()
			{
				return true;
			}

			public override bool IsViewVisible02()
			{
				return true;
			}

			public override bool IsViewVisible03()
			{
				return true;
			}

			public override bool IsViewVisible04()
			{
				return true;
			}

			public override bool IsViewVisible05()
			{
				return true;
			}

			public override bool IsViewVisible06()
			{
				return true;
			}

			public override bool IsViewVisible07()
			{
				return true;
			}

			public override bool IsViewVisible08()
			{
				return true;
			}

			public override bool IsViewVisible09()
			{
				return true;
			}

			public override bool IsViewVisible10()
			{
				return true;
			}

			public override bool IsViewVisible11()
			{
				return true;
			}

			public override bool IsViewVisible12()
			{
				return true;
			}

			public override bool IsViewVisible13()
			{
				return true;
			}

			public override bool IsViewVisible14()
			{
				return true;
			}
		}

		/// <summary>
		/// All 41 unlock checks return true, so callers asking this object find nothing locked.
		/// </summary>
		internal sealed class DefaultTrueFlagsE : LockFactory
		{
			public override bool IsUnlocked01()
			{
				return true;
			}

			public override bool IsUnlocked02()
			{
				return true;
			}

			public override bool IsUnlocked03()
			{
				return true;
			}

			public override bool IsUnlocked04()
			{
				return true;
			}

			public override bool IsUnlocked05()
			{
				return true;
			}

			public override bool IsUnlocked06()
			{
				return true;
			}

			public override bool IsUnlocked07()
			{
				return true;
			}

			public override bool IsUnlocked08()
			{
				return true;
			}

			public override bool IsUnlocked09()
			{
				return true;
			}

			public override bool IsUnlocked10()
			{
				return true;
			}

			public override bool IsUnlocked11()
			{
				return true;
			}

			public override bool IsUnlocked12()
			{
				return true;
			}

			public override bool IsUnlocked13()
			{
				return true;
			}

			public override bool IsUnlocked14()
			{
				return true;
			}

			public override bool IsUnlocked15()
			{
				return true;
			}

			public override bool IsUnlocked16()
			{
				return true;
			}

			public override bool IsUnlocked17()
			{
				return true;
			}

			public override bool IsUnlocked18()
			{
				return true;
			}

			public override bool IsUnlocked19()
			{
				return true;
			}

			public override bool IsUnlocked20()
			{
				return true;
			}

			public override bool IsUnlocked21()
			{
				return true;
			}

			public override bool IsUnlocked22()
			{
				return true;
			}

			public override bool IsUnlocked23()
			{
				return true;
			}

			public override bool IsUnlocked24()
			{
				return true;
			}

			public override bool IsUnlocked25()
			{
				return true;
			}

			public override bool IsUnlocked26()
			{
				return true;
			}

			public override bool IsUnlocked27()
			{
				return true;
			}

			public override bool IsUnlocked28()
			{
				return true;
			}

			public override bool IsUnlocked29()
			{
				return true;
			}

			public override bool IsUnlocked30()
			{
				return true;
			}

			public override bool IsUnlocked31()
			{
				return true;
			}

			public override bool IsUnlocked32()
			{
				return true;
			}

			public override bool IsUnlocked33()
			{
				return true;
			}

			public override bool IsUnlocked34()
			{
				return true;
			}

			public override bool IsUnlocked35()
			{
				return true;
			}

			public override bool IsUnlocked36()
			{
				return true;
			}

			public override bool IsUnlocked37()
			{
				return true;
			}

			public override bool IsUnlocked38()
			{
				return true;
			}

			public override bool IsUnlocked39()
			{
				return true;
			}

			public override bool IsUnlocked40()
			{
				return true;
			}

			public override bool IsUnlocked41()
			{
				return true;
			}
		}

		/// <summary>
		/// All three read checks return true.
		/// </summary>
		internal sealed class DefaultTrueFlagsF : ReadFlagBase
		{
			public override bool IsReadEnabled1()
			{
				return true;
			}

			public override bool IsReadEnabled2()
			{
				return true;
			}

			public override bool IsReadEnabled3()
			{
				return true;
			}
		}

		/// <summary>
		/// All four section checks return true.
		/// </summary>
		internal sealed class DefaultTrueFlagsG : ISectionRules
		{
			public override bool IsSectionAllowed1()
			{
				return true;
			}

			public override bool IsSectionAllowed2()
			{
				return true;
			}

			public override bool IsSectionAllowed3()
			{
				return true;
			}

			public override bool IsSectionAllowed4()
			{
				return true;
			}
		}

		/// <summary>
		/// Holds a FlagSet built with both arguments true; the empty constructor adds nothing
		/// beyond that field's initialiser.
		/// </summary>
		internal sealed class RuleSetHolder : SettingsBase2
		{
			private FlagSet flags = new FlagSet(true, true);

			public RuleSetHolder()
			{
			}
		}

		/// <summary>
		/// The clock check returns true without reading any setting.
		/// </summary>
		internal sealed class DefaultTrueFlagsH : Timepiece
		{
			public override bool IsClockEnabled()
			{
				return true;
			}
		}

		/// <summary>
		/// All four readable checks return true.
		/// </summary>
		internal sealed class DefaultTrueFlagsI : ReaderBase
		{
			public override bool IsReadable1()
			{
				return true;
			}

			public override bool IsReadable2()
			{
				return true;
			}

			public override bool IsReadable3()
			{
				return true;
			}

			public override bool IsReadable4()
			{
				return true;
			}
		}

		/// <summary>
		/// All five channel option checks return true.
		/// </summary>
		internal sealed class DefaultTrueFlagsJ : ChannelBase
		{
			public override bool HasChannelOption1()
			{
				return true;
			}

			public override bool HasChannelOption2()
			{
				return true;
			}

			public override bool HasChannelOption3()
			{
				return true;
			}

			public override bool HasChannelOption4()
			{
				return true;
			}

			public override bool HasChannelOption5()
			{
				return true;
			}
		}
	}
}
