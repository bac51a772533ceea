/*
 * Builds a device configuration session. SessionHost picks a service registry, which is either the
 * caller's or a new ServiceRegistry, and creates fresh state and options. It then constructs a
 * SessionSetup that reads those options to size its tables. The nested registries are factories
 * whose Create methods return instances held in static fields; most of those instances override
 * flags and checks to return true. PolicyRegistry and ExtendedPolicyRegistry swap a few of those
 * instances, while ServiceLocatorTable returns its services from public static fields that any
 * code can reassign. The host exposes registry, state, pipeline and options through overridden
 * AppContext properties.
 */
using System;
internal sealed partial class SessionHost : AppContext
{
	/// <summary>
	/// Set once in the constructor, either to the caller's registry or to a new ServiceRegistry;
	/// the Registry property returns it typed as ComponentFactory.
	/// </summary>
	private ServiceRegistry registry;
	/// <summary>
	/// Created new in the constructor rather than passed in, so each host starts with its own
	/// SessionState.
	/// </summary>
	private SessionState state;
	/// <summary>
	/// Assigned in the constructor after registry, state and options are set, because SessionSetup
	/// reads the host's Options while it builds its tables.
	/// </summary>
	private SessionSetup pipeline;
	/// <summary>
	/// Typed as OptionsBase, although the constructor stores a DefaultOptions or a subclass of it,
	/// such as ByteSizeLimits.
	/// </summary>
	private OptionsBase options;
	internal partial class PolicyRegistry : ServiceRegistry
	{
		/// <summary>
		/// A Session whose two overridden flags, Pb01 and Pb02, return true; all other Session
		/// members keep their base behaviour. PolicyRegistry hands out one shared instance of it
		/// from CreateSession.
		/// </summary>
		protected sealed class AlwaysAllowPolicy : Session
		{
			public override bool IsFeatureEnabledPb01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPb02
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Derives from DisabledFeatureSet, which returns true for Qk01 through Qk39. Only Qk05 and
		/// Qk07 are turned to false here, so the other 37 Qk flags still read true through this
		/// object.
		/// </summary>
		protected sealed class NeverAllowPolicy : DisabledFeatureSet
		{
			public override bool IsFeatureEnabledQk05
			{
				get { return false; }
			}
			public override bool IsFeatureEnabledQk07
			{
				get { return false; }
			}
		}

		/// <summary>
		/// Static, so every PolicyRegistry instance shares this one object. ExtendedPolicyRegistry
		/// overrides CreateDocument and so never hands this one out.
		/// </summary>
		private static RestrictedFlags2 flags2 = new RestrictedFlags2();

		/// <summary>
		/// The NeverAllowPolicy returned by CreateCapability. Because the field is static, any
		/// state the object holds is seen by every PolicyRegistry.
		/// </summary>
		private static NeverAllowPolicy capability = new NeverAllowPolicy();

		private static RestrictedSettings settings = new RestrictedSettings();

		private static RestrictedFeatureFlags featureFlags = new RestrictedFeatureFlags();

		private static RestrictedDigitalOptions digitalOptions = new RestrictedDigitalOptions();

		/// <summary>
		/// The single AlwaysAllowPolicy instance that CreateSession returns on every call.
		/// </summary>
		private static AlwaysAllowPolicy session = new AlwaysAllowPolicy();

		/// <summary>
		/// The page, entry and record objects are three different types that are all returned as
		/// PageRecord by the three page factories below.
		/// </summary>
		private static DocumentPage page = new DocumentPage();

		private static PageEntry pageEntry = new PageEntry();

		private static RecordPage record = new RecordPage();

		/// <summary>
		/// Returns the shared RestrictedFlags2 as a FeatureFlags2 rather than making a new object.
		/// Every caller gets the same instance, so a change made through one caller is seen by all
		/// the others.
		/// </summary>
		public override FeatureFlags2 CreateDocument()
		{
			return flags2;
		}

		/// <summary>
		/// Returns the NeverAllowPolicy, so through this registry Qk05 and Qk07 read false while
		/// the remaining Qk flags read true.
		/// </summary>
		public override CapabilityBase CreateCapability()
		{
			return capability;
		}

		/// <summary>
		/// Like the other factories here, this returns the object in the static field, and the same
		/// object comes back on every call.
		/// </summary>
		public override SettingsBase2 CreateSettings()
		{
			return settings;
		}

		public override FeatureFlags3 CreateFeatureFlags3()
		{
			return featureFlags;
		}

		public override DigitalOptions CreateDigitalOptions()
		{
			return digitalOptions;
		}

		/// <summary>
		/// Returns AlwaysAllowPolicy, so Pb01 and Pb02 read true for sessions taken from this
		/// registry.
		/// </summary>
		public override Session CreateSession()
		{
			return session;
		}

		/// <summary>
		/// CreatePage, CreatePageEntry and CreateRecord share the return type PageRecord but return
		/// DocumentPage, PageEntry and RecordPage respectively. A caller that casts the result must
		/// pick the subtype that matches the factory it called.
		/// </summary>
		public override PageRecord CreatePage()
		{
			return page;
		}

		public override PageRecord CreatePageEntry()
		{
			return pageEntry;
		}

		public override PageRecord CreateRecord()
		{
			return record;
		}
	}

	internal sealed partial class ExtendedPolicyRegistry : PolicyRegistry
	{
		/// <summary>
		/// PolicyRegistry.flags2 is private, so this is a separate static field, not a replacement
		/// of that one; it holds an ExtendedFlags2.
		/// </summary>
		private static ExtendedFlags2 flags2 = new ExtendedFlags2();

		/// <summary>
		/// Returns ExtendedFlags2 in place of RestrictedFlags2. The other factories shown,
		/// including CreateCapability with its NeverAllowPolicy, are inherited from PolicyRegistry
		/// unchanged.
		/// </summary>
		public override FeatureFlags2 CreateDocument()
		{
			return flags2;
		}
	}

	internal partial class ServiceRegistry : ComponentFactory
	{
		/// <summary>
		/// Each static field below holds one instance that is created when the type is initialized
		/// and shared by every ServiceRegistry and every subclass instance. Static initializers run
		/// in textual order, from top to bottom.
		/// </summary>
		private static EnabledReportSet reportSet = new EnabledReportSet();
		/// <summary>
		/// DisabledFeatureSet overrides Qk01 through Qk39, and every one of them returns true.
		/// </summary>
		private static DisabledFeatureSet disabledFeatureSet = new DisabledFeatureSet();
		private static EnabledDigestSet digestSet = new EnabledDigestSet();
		/// <summary>
		/// Holds a DefaultSettingsHolder, whose FlagSet is built with two true arguments by its
		/// field initializer.
		/// </summary>
		private static DefaultSettingsHolder defaultSettings = new DefaultSettingsHolder();
		private static EnabledCacheSet cacheSet = new EnabledCacheSet();
		private static EnabledLoggerSet loggerSet = new EnabledLoggerSet();
		private static EnabledSlotSet slotSet = new EnabledSlotSet();
		private static EnabledFeatureSet featureSet = new EnabledFeatureSet();
		private static EnabledPortSet portSet = new EnabledPortSet();
		private static EnabledModeSet modeSet = new EnabledModeSet();
		private static EnabledBufferSet bufferSet = new EnabledBufferSet();
		private static EnabledSignalSet signalSet = new EnabledSignalSet();
		private static EnabledFilterSet filterSet = new EnabledFilterSet();
		private static EnabledTokenSet tokenSet = new EnabledTokenSet();
		private static Counting counting = new Counting();
		private static Pulse pulse = new Pulse();
		private static PermissiveRules permissiveRules = new PermissiveRules();
		private static Bundler bundler = new Bundler();
		private static Routing routing = new Routing();
		private static EnabledProxySet proxySet = new EnabledProxySet();
		private static EnabledNodeSet nodeSet = new EnabledNodeSet();
		private static EnabledAuditSet auditSet = new EnabledAuditSet();
		private static EnabledMetricSet metricSet = new EnabledMetricSet();
		private static EnabledPipeSet pipeSet = new EnabledPipeSet();
		private static EnabledCodecSet codecSet = new EnabledCodecSet();
		private static EnabledSessionSet sessionSet = new EnabledSessionSet();
		private static EnabledQueueSet queueSet = new EnabledQueueSet();
		private static EnabledHandlerSet handlerSet = new EnabledHandlerSet();
		private static EnabledHookSet hookSet = new EnabledHookSet();
		private static EnabledMarkerSet markerSet = new EnabledMarkerSet();
		private static EnabledBridgeSet bridgeSet = new EnabledBridgeSet();
		private static EnabledChannelSet channelSet = new EnabledChannelSet();
		/// <summary>
		/// This field is public and mutable, so any code can replace the shared second group for
		/// every registry at once.
		/// </summary>
		public static Group2 SecondGroup = new Group2();
		private static EnabledStreamSet streamSet = new EnabledStreamSet();
		private static EnabledRouteSet routeSet = new EnabledRouteSet();
		private static EnabledRuleSet ruleSet = new EnabledRuleSet();
		private static EnabledTimerSet timerSet = new EnabledTimerSet();
		private static EnabledProbeSet probeSet = new EnabledProbeSet();
		private static EnabledCounterSet counterSet = new EnabledCounterSet();
		private static EnabledNotifySet notifySet = new EnabledNotifySet();
		private static Timepiece timepiece = new Timepiece();
		private static ReadFlagBase readFlag = new ReadFlagBase();

		/// <summary>
		/// Not sealed, so it can be subclassed. It overrides 31 FeatureFlags3 members, a mix of Po
		/// properties and Supports or Allows methods, and each one returns true.
		/// </summary>
		protected class EnabledFeatureSet : FeatureFlags3
		{
			public override bool IsFeatureEnabledPo01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo07
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo08
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo09
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo10
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo11
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo12
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo13
			{
				get { return true; }
			}
			/// <summary>
			/// SupportsExport and the other Supports and Allows members are methods, so callers
			/// invoke them with parentheses, while the Po members are read as properties.
			/// </summary>
			public override bool SupportsExport()
			{
				return true;
			}
			public override bool IsFeatureEnabledPo15
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo16
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo17
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPo18
			{
				get { return true; }
			}
			public override bool SupportsSearch()
			{
				return true;
			}
			public override bool SupportsFilter()
			{
				return true;
			}
			public override bool SupportsSort()
			{
				return true;
			}
			public override bool SupportsGroup()
			{
				return true;
			}
			public override bool SupportsMerge()
			{
				return true;
			}
			public override bool AllowsPaste()
			{
				return true;
			}
			public override bool AllowsCut()
			{
				return true;
			}
			public override bool IsFeatureEnabledPo26
			{
				get { return true; }
			}
			public override bool AllowsRename()
			{
				return true;
			}
			public override bool AllowsMove()
			{
				return true;
			}
			public override bool AllowsLink()
			{
				return true;
			}
			public override bool AllowsEmail()
			{
				return true;
			}
			public override bool AllowsPrintJob()
			{
				return true;
			}
		}

		/// <summary>
		/// Overrides four Pp flags of Adapter to return true. ServiceLocatorTable hands out a plain
		/// Adapter from AdapterService, not this set.
		/// </summary>
		protected sealed class EnabledRuleSet : Adapter
		{
			public override bool IsFeatureEnabledPp01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPp02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPp03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPp04
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides five Pq flags of Backlog, and all of them return true.
		/// </summary>
		protected sealed class EnabledChannelSet : Backlog
		{
			public override bool IsFeatureEnabledPq01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPq02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPq03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPq04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPq05
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Internal rather than protected, so other code in the assembly can name it as
		/// ServiceRegistry.EnabledSignalSet. Its five Pr flags return true.
		/// </summary>
		internal sealed class EnabledSignalSet : ChannelBase
		{
			public override bool IsFeatureEnabledPr01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPr02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPr03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPr04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPr05
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides the five Pt flags of Arena to return true.
		/// </summary>
		protected sealed class EnabledTimerSet : Arena
		{
			public override bool IsFeatureEnabledPt01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPt02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPt03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPt04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPt05
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides four Pu flags of Dispatcher to return true;
		/// ServiceLocatorTable.DispatcherService holds a plain Dispatcher instead.
		/// </summary>
		protected sealed class EnabledHandlerSet : Dispatcher
		{
			public override bool IsFeatureEnabledPu01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPu02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPu03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPu04
			{
				get { return true; }
			}
		}

		/// <summary>
		/// IBatchRules is a class here, since its members are overridden with override and
		/// ServiceLocatorTable creates it with new; the same holds for the other bases that start
		/// with I. All seven Pv flags return true.
		/// </summary>
		protected sealed class EnabledQueueSet : IBatchRules
		{
			public override bool IsFeatureEnabledPv01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPv02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPv03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPv04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPv05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPv06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPv07
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Internal, and overrides only the two Pw flags of WriterBase to return true.
		/// </summary>
		internal sealed class EnabledBufferSet : WriterBase
		{
			public override bool IsFeatureEnabledPw01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPw02
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides the three Py flags of ITankRules to return true.
		/// </summary>
		protected sealed class EnabledStreamSet : ITankRules
		{
			public override bool IsFeatureEnabledPy01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPy02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPy03
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides three Pz flags of Codec to return true. ServiceLocatorTable returns a plain
		/// Codec through its BufferService field.
		/// </summary>
		protected sealed class EnabledCodecSet : Codec
		{
			public override bool IsFeatureEnabledPz01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPz02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledPz03
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Only IsEditable is overridden; every other CapabilityFlags member keeps its base
		/// behaviour.
		/// </summary>
		internal sealed class EnabledFilterSet : CapabilityFlags
		{
			public override bool IsEditable()
			{
				return true;
			}
		}

		/// <summary>
		/// Internal; it overrides fourteen Qb flags of ViewBase, and each returns true.
		/// </summary>
		internal sealed class EnabledLoggerSet : ViewBase
		{
			public override bool IsFeatureEnabledQb01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb07
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb08
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb09
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb10
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb11
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb12
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb13
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQb14
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides no members. Its only addition is a private FlagSet, which the field
		/// initializer creates before the empty constructor body runs.
		/// </summary>
		protected class DefaultSettingsHolder : SettingsBase2
		{
			private FlagSet flags = new FlagSet(true, true);

			public DefaultSettingsHolder()
			{
			}
		}

		/// <summary>
		/// Overrides seven Qd flags of IShipmentRules to return true.
		/// </summary>
		protected sealed class EnabledCounterSet : IShipmentRules
		{
			public override bool IsFeatureEnabledQd01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQd02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQd03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQd04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQd05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQd06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQd07
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides seven Qe flags of IGaugeRules to return true.
		/// </summary>
		protected sealed class EnabledMarkerSet : IGaugeRules
		{
			public override bool IsFeatureEnabledQe01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQe02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQe03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQe04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQe05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQe06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQe07
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides eleven Qf flags of Measure to return true. ServiceLocatorTable.CreateMeasure
		/// returns a plain Measure instead.
		/// </summary>
		protected sealed class EnabledTokenSet : Measure
		{
			public override bool IsFeatureEnabledQf01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf07
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf08
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf09
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf10
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQf11
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides a single flag, Qg01, on HashAlgo.
		/// </summary>
		protected sealed class EnabledMetricSet : HashAlgo
		{
			public override bool IsFeatureEnabledQg01
			{
				get { return true; }
			}
		}

		/// <summary>
		/// The five Allow methods of FeatureFlags (edit, delete, export, import, save) return true.
		/// </summary>
		protected sealed class EnabledProbeSet : FeatureFlags
		{
			public override bool AllowEdit()
			{
				return true;
			}
			public override bool AllowDelete()
			{
				return true;
			}
			public override bool AllowExport()
			{
				return true;
			}
			public override bool AllowImport()
			{
				return true;
			}
			public override bool AllowSave()
			{
				return true;
			}
		}

		/// <summary>
		/// IsAvailable, IsOwner, IsAdministrator, Qj04 and HasReadAccess all return true, so a
		/// check made through this object reports owner and administrator at the same time.
		/// </summary>
		protected sealed class EnabledHookSet : AccessPolicy
		{
			public override bool IsAvailable()
			{
				return true;
			}
			public override bool IsOwner()
			{
				return true;
			}
			public override bool IsAdministrator()
			{
				return true;
			}
			public override bool IsFeatureEnabledQj04
			{
				get { return true; }
			}
			public override bool HasReadAccess()
			{
				return true;
			}
		}

		/// <summary>
		/// Not sealed, because PolicyRegistry.NeverAllowPolicy derives from it and overrides two of
		/// its flags. All 39 Qk flags here return true.
		/// </summary>
		protected class DisabledFeatureSet : CapabilityBase
		{
			public override bool IsFeatureEnabledQk01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk07
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk08
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk09
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk10
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk11
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk12
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk13
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk14
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk15
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk16
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk17
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk18
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk19
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk20
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk21
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk22
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk23
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk24
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk25
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk26
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk27
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk28
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk29
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk30
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk31
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk32
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk33
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk34
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk35
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk36
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk37
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk38
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQk39
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides five Ql flags of ICounterRules to return true.
		/// </summary>
		protected sealed class EnabledAuditSet : ICounterRules
		{
			public override bool IsFeatureEnabledQl01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQl02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQl03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQl04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQl05
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides four Qn flags of Source to return true.
		/// </summary>
		protected sealed class EnabledRouteSet : Source
		{
			public override bool IsFeatureEnabledQn01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQn02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQn03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQn04
			{
				get { return true; }
			}
		}

		/// <summary>
		/// All four properties return true, including both IsReady and IsClosed.
		/// </summary>
		protected sealed class EnabledSessionSet : IQueueRules
		{
			public override bool CanRetry
			{
				get { return true; }
			}
			public override bool CanCancel
			{
				get { return true; }
			}
			public override bool IsReady
			{
				get { return true; }
			}
			public override bool IsClosed
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Internal and not sealed. It overrides 40 LockFactory properties, with IsPersistent
		/// placed between Qp01 and Qp03, and every one returns true.
		/// </summary>
		internal class EnabledCacheSet : LockFactory
		{
			public override bool IsFeatureEnabledQp01
			{
				get { return true; }
			}
			public override bool IsPersistent
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp07
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp08
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp09
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp10
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp11
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp12
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp13
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp14
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp15
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp16
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp17
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp18
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp19
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp20
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp21
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp22
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp23
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp24
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp25
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp26
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp27
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp28
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp29
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp30
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp31
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp32
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp33
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp34
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp35
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp36
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp37
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp38
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp39
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQp40
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides fourteen Qq flags of IProductRules to return true.
		/// </summary>
		protected sealed class EnabledPipeSet : IProductRules
		{
			public override bool IsFeatureEnabledQq01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq04
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq05
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq06
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq07
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq08
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq09
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq10
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq11
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq12
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq13
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQq14
			{
				get { return true; }
			}
		}

		/// <summary>
		/// The six Supports methods of OptionFlags (zoom, rotate, crop, scale, flip, invert) return
		/// true.
		/// </summary>
		protected sealed class EnabledNotifySet : OptionFlags
		{
			public override bool SupportsZoom()
			{
				return true;
			}
			public override bool SupportsRotate()
			{
				return true;
			}
			public override bool SupportsCrop()
			{
				return true;
			}
			public override bool SupportsScale()
			{
				return true;
			}
			public override bool SupportsFlip()
			{
				return true;
			}
			public override bool SupportsInvert()
			{
				return true;
			}
		}

		/// <summary>
		/// Overrides four Qt flags of IValveRules to return true.
		/// </summary>
		protected sealed class EnabledBridgeSet : IValveRules
		{
			public override bool IsFeatureEnabledQt01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQt02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQt03
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQt04
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Overrides three Qu flags of ReaderBase to return true.
		/// </summary>
		protected sealed class EnabledProxySet : ReaderBase
		{
			public override bool IsFeatureEnabledQu01
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQu02
			{
				get { return true; }
			}
			public override bool IsFeatureEnabledQu03
			{
				get { return true; }
			}
		}
	}

	/// <summary>
	/// Derives from DefaultOptions, so it can be passed to SessionHost as customOptions. It changes
	/// only SizeInBytes, fixed at the byte value 8; other options come from DefaultOptions.
	/// </summary>
	internal sealed class ByteSizeLimits : DefaultOptions
	{
		public override byte SizeInBytes
		{
			get { return 8; }
		}
	}

	internal sealed partial class EmptyPolicyHolder : ServiceRegistry
	{
		/// <summary>
		/// Static, so one EmptyPolicy is shared by every EmptyPolicyHolder.
		/// </summary>
		private static EmptyPolicy policy = new EmptyPolicy();
	}

	internal sealed partial class ServiceLocatorTable : ServiceRegistry
	{
		/// <summary>
		/// The private static Locator instances back the first eight factories below. They are
		/// created once and cannot be reassigned from outside, unlike the public fields further
		/// down.
		/// </summary>
		private static LocatorCapability capability = new LocatorCapability();

		private static LocatorJournal journal = new LocatorJournal();

		private static LocatorSettings settings = new LocatorSettings();

		private static LocatorLockFactory lockFactory = new LocatorLockFactory();

		private static Measure measure = new Measure();

		private static LocatorFeatureFlags featureFlags = new LocatorFeatureFlags();

		private static LocatorAnalogOptions analogOptions = new LocatorAnalogOptions();

		private static LocatorDigitalOptions digitalOptions = new LocatorDigitalOptions();

		/// <summary>
		/// From here on the services are public static fields. Assigning one, for example
		/// ServiceLocatorTable.HashAlgoService = other, changes what the matching Create method
		/// returns for every ServiceLocatorTable from the next call on.
		/// </summary>
		public static ICounterRules CounterRulesService = new ICounterRules();

		public static HashAlgo HashAlgoService = new HashAlgo();

		public static IProductRules ProductRulesService = new IProductRules();

		/// <summary>
		/// BufferService holds a Codec, and CreateCodec returns it.
		/// </summary>
		public static Codec BufferService = new Codec();

		public static IQueueRules QueueRulesService = new IQueueRules();

		public static IBatchRules BatchRulesService = new IBatchRules();

		public static Dispatcher DispatcherService = new Dispatcher();

		public static AccessPolicy AccessPolicyService = new AccessPolicy();

		public static IGaugeRules GaugeRulesService = new IGaugeRules();

		public static IValveRules ValveRulesService = new IValveRules();

		public static Backlog BacklogService = new Backlog();

		/// <summary>
		/// SecondGroupService is a separate field from ServiceRegistry.SecondGroup. Replacing one
		/// does not affect the other, and CreateGroup2 reads only SecondGroupService.
		/// </summary>
		public static Group2 SecondGroupService = new Group2();

		public static ITankRules TankRulesService = new ITankRules();

		public static Source SourceService = new Source();

		public static Adapter AdapterService = new Adapter();

		public static Arena ArenaService = new Arena();

		public static FeatureFlags FeatureFlagsService = new FeatureFlags();

		public static IShipmentRules ShipmentRulesService = new IShipmentRules();

		public static OptionFlags OptionFlagsService = new OptionFlags();

		/// <summary>
		/// Returns a LocatorCapability, so this table's capability flags come from that type and
		/// not from DisabledFeatureSet.
		/// </summary>
		public override CapabilityBase CreateCapability()
		{
			return capability;
		}

		public override Journal CreateJournal()
		{
			return journal;
		}

		public override SettingsBase2 CreateSettings()
		{
			return settings;
		}

		public override LockFactory CreateLockFactory()
		{
			return lockFactory;
		}

		public override Measure CreateMeasure()
		{
			return measure;
		}

		public override FeatureFlags3 CreateFeatureFlags3()
		{
			return featureFlags;
		}

		public override AnalogOptions CreateAnalogOptions()
		{
			return analogOptions;
		}

		public override DigitalOptions CreateDigitalOptions()
		{
			return digitalOptions;
		}

		/// <summary>
		/// The Create methods from here down read their public field at call time, so each result
		/// follows the latest assignment. A null stored in a field is returned as null.
		/// </summary>
		public override ICounterRules CreateCounterRules()
		{
			return CounterRulesService;
		}

		public override HashAlgo CreateHashAlgo()
		{
			return HashAlgoService;
		}

		public override IProductRules CreateProductRules()
		{
			return ProductRulesService;
		}

		/// <summary>
		/// Returns the Codec held in BufferService.
		/// </summary>
		public override Codec CreateCodec()
		{
			return BufferService;
		}

		public override IQueueRules CreateQueueRules()
		{
			return QueueRulesService;
		}

		public override IBatchRules CreateBatchRules()
		{
			return BatchRulesService;
		}

		public override Dispatcher CreateDispatcher()
		{
			return DispatcherService;
		}

		public override AccessPolicy CreateAccessPolicy()
		{
			return AccessPolicyService;
		}

		public override IGaugeRules CreateGaugeRules()
		{
			return GaugeRulesService;
		}

		public override IValveRules CreateValveRules()
		{
			return ValveRulesService;
		}

		public override Backlog CreateBacklog()
		{
			return BacklogService;
		}

		public override Group2 CreateGroup2()
		{
			return SecondGroupService;
		}

		public override ITankRules CreateTankRules()
		{
			return TankRulesService;
		}

		public override Source CreateSource()
		{
			return SourceService;
		}

		public override Adapter CreateAdapter()
		{
			return AdapterService;
		}

		public override Arena CreateArena()
		{
			return ArenaService;
		}

		public override FeatureFlags CreateFeatureFlags()
		{
			return FeatureFlagsService;
		}

		public override IShipmentRules CreateShipmentRules()
		{
			return ShipmentRulesService;
		}

		public override OptionFlags CreateOptionFlags()
		{
			return OptionFlagsService;
		}
	}

	private sealed partial class SessionSetup : DeviceReport
	{
		private DisplayConfig displayConfig;

		/// <summary>
		/// Built in the constructor from ChannelCount and ValidChannelCount in the host's options.
		/// </summary>
		private ProfileGrid profileGrid;

		/// <summary>
		/// Built with text from ResourceText and with ChannelCapacity from the host's options.
		/// </summary>
		private ChannelBinding channelBinding;

		/// <summary>
		/// Builds each table of the session from context.Options, so the host must set its options
		/// before calling this. The host's own pipeline field is still null while this constructor
		/// runs.
		/// </summary>
		public SessionSetup(AppContext context, DeviceDescriptor device, ConfigSource range, ServiceProfile functions)
		{
			Context = context;
			// RuleChain further down receives this same Metadata, so Metadata has to be created
			// and given its range and functions before that line.
			Metadata = new ModelMetadata(device);
			Metadata.SetRange(range);
			Metadata.SetFunctions(functions);
			// Defaults is a DisplayConfig that takes the device's display name and fixed starting
			// values.
			Defaults = new DisplayConfig(device.ProductNameDisp);
			// ProfileGrid needs ChannelCount of at least 4 and ValidChannelCount of at least 3, so
			// options with smaller counts make this constructor throw.
			profileGrid = new ProfileGrid(context.Options.ChannelCount, context.Options.ValidChannelCount);
			LabelTable = new LabelTable(context.Options.LabelCount, context.Options.LabelLength);
			SwitchSettings = new SwitchSettings();
			// The three key tables share KeyCount but differ in kind and in the last argument,
			// which is 10, 10 and 64.
			KeyTable = new KeyTable(ResourceText.Get(4355), context.Options.KeyCount, KeyKind.Primary, 10);
			SecondaryKeyTable = new KeyTable(ResourceText.Get(4358), context.Options.KeyCount, KeyKind.Secondary, 10);
			ExtendedKeyTable = new KeyTable(ResourceText.Get(4359), context.Options.KeyCount, KeyKind.Extended, 64);
			FlagBlock = new FlagBlock();
			// Each table from here on takes a text looked up by numeric id in ResourceText, plus
			// one or two sizes from the host's options.
			KeyValueRule = new KeyValueRule(ResourceText.Get(1317), context.Options.RuleKeyCount, context.Options.RuleValueCount);
			channelBinding = new ChannelBinding(ResourceText.Get(1287), context.Options.ChannelCapacity);
			GroupTable = new GroupTable(ResourceText.Get(1289), context.Options.GroupCount, context.Options.GroupMemberCount);
			RuleChain = new RuleChain(Metadata, ResourceText.Get(1291), ResourceText.Get(1292));
			ConnectionSettings = new ConnectionSettings();
			RangeRule = new RangeRule(ResourceText.Get(1294), context.Options.RangeMinimum, context.Options.RangeMaximum);
			NetworkSettings = new NetworkSettings();
			Noop = new Noop();
			RetryPolicy = new RetryPolicy();
			ChannelEntryList = new ChannelEntryList(ResourceText.Get(1329), context.Options.EntryCount, context.Options.EntryLength);
			RateTable = new RateTable(ResourceText.Get(6511), context.Options.RateCount);
			TimerTable = new TimerTable(ResourceText.Get(6512), context.Options.TimerCount);
			MixerTable = new MixerTable(ResourceText.Get(6513), context.Options.MixerCount);
			Meter = new Meter();
			ProfileTable = new ProfileTable(ResourceText.Get(6514), context.Options.ProfileCount);
			AlarmTable = new AlarmTable(ResourceText.Get(6515), context.Options.AlarmCount);
			SceneTable = new SceneTable(ResourceText.Get(6516), context.Options.SceneCount);
			CurveTable = new CurveTable(ResourceText.Get(6517), context.Options.CurveCount);
			LevelCurveTable = new LevelCurveTable(ResourceText.Get(6518), context.Options.LevelCurveCount);
			LabelSettings = new LabelSettings(ResourceText.Get(6519), context.Options.LabelSettingsCount);
			EventTable = new EventTable(ResourceText.Get(6520), context.Options.EventCount);
			MapTable = new MapTable();
			EnergyTable = new EnergyTable(ResourceText.Get(6521), context.Options.EnergyCount);
			WindowTable = new WindowTable(ResourceText.Get(6522), context.Options.WindowCount);
			PointTable = new PointTable(ResourceText.Get(6523), context.Options.PointCount);
			ZoneSettings = new ZoneSettings(ResourceText.Get(6524), context.Options.ZoneCount);
			MessageTable = new MessageTable(ResourceText.Get(6525), context.Options.MessageCount);
			HistoryTable = new HistoryTable(ResourceText.Get(6526), context.Options.HistoryCount);
			// VirtualCluster is a BoundedIntList sized from VirtualClusterCount.
			VirtualCluster = new BoundedIntList(context.Options.VirtualClusterCount);
		}

		internal sealed class ChannelBinding : ChannelCollection
		{
			public ChannelBinding(string title, int capacity)
			{
				// The title is set before the capacity, and both values come from the caller.
				SetTitle(title);
				SetCapacity(capacity);
			}
		}

		/// <summary>
		/// Each member is used in pairs: the overload that takes an argument stores the value, and
		/// the overload without one returns it, which the calls that follow depend on.
		/// </summary>
		internal sealed class ProfileGrid : EntityBase
		{
			public ProfileGrid(int channelCount, int validChannelCount)
			{
				Version(1000);
				Primary(new ChannelBuffer());
				// Primary gets size 8 and index 9, while each list entry set below gets index 0.
				Primary().SetSize(8);
				Primary().SetIndex(9);
				// A negative channelCount throws OverflowException when this array is allocated.
				PrimaryList(new ChannelBuffer[channelCount]);
				// Every slot is filled before the fixed sizes below are set. The code after this
				// loop writes PrimaryList[0] to [3] directly, so channelCount must be at least 4 or an
				// IndexOutOfRangeException is thrown.
				for (int i = 0; i < channelCount; i++)
				{
					PrimaryList()[i] = new ChannelBuffer();
				}
				// Only the first four entries get fixed sizes: 27, 14, 22 and 40. Entries from
				// index 4 up keep the starting values of ChannelBuffer, so with a channelCount of
				// 6, entries 4 and 5 are created but never sized.
				PrimaryList()[0].SetSize(27);
				PrimaryList()[0].SetIndex(0);
				PrimaryList()[1].SetSize(14);
				PrimaryList()[1].SetIndex(0);
				PrimaryList()[2].SetSize(22);
				PrimaryList()[2].SetIndex(0);
				PrimaryList()[3].SetSize(40);
				PrimaryList()[3].SetIndex(0);
				// Secondary and the first three SecondaryList entries are all set explicitly to
				// size 0 and index 0.
				Secondary(new ChannelBuffer());
				Secondary().SetSize(0);
				Secondary().SetIndex(0);
				// The writes below reach SecondaryList[2], so validChannelCount must be at least 3. A
				// smaller count throws while the session is being built.
				SecondaryList(new ChannelBuffer[validChannelCount]);
				for (int i = 0; i < validChannelCount; i++)
				{
					SecondaryList()[i] = new ChannelBuffer();
				}
				SecondaryList()[0].SetSize(0);
				SecondaryList()[0].SetIndex(0);
				SecondaryList()[1].SetSize(0);
				SecondaryList()[1].SetIndex(0);
				SecondaryList()[2].SetSize(0);
				SecondaryList()[2].SetIndex(0);
				// Each of the six OneTouchCallSettings slots is filled, so no Handlers entry is
				// left null. The loop bound follows Length, so changing the 6 needs no other edit.
				Handlers(new OneTouchCallSettings[6]);
				for (int i = 0; i < Handlers().Length; i++)
				{
					Handlers()[i] = new OneTouchCallSettings();
				}
			}
		}

		internal sealed class DisplayConfig : DefaultsBase
		{
			/// <summary>
			/// Only ModelName comes from the caller. Language comes from the saved setting, and the
			/// clock fields come from the local time.
			/// </summary>
			public DisplayConfig(string sModelDisp)
			{
				ModelName = sModelDisp;
				// Text fields start as string.Empty rather than null.
				DeviceName = string.Empty;
				Features = new Bits(1);
				ModelIndex = 1;
				BackgroundColor = 16776415;
				LedEnabled = true;
				BeepEnabled = true;
				TransmitTimeout = 960;
				VoxEnabled = true;
				VoxLevel = 6;
				HangTime = 2000;
				CallHangTime = 2000;
				PowerLevel = 2;
				KeyLocked = false;
				ScanEnabled = false;
				BacklightEnabled = true;
				EncryptionEnabled = false;
				SquelchLevel = 2;
				PromptEnabled = true;
				PromptVolume = 0;
				BatterySaveDelay = 120;
				// The language index is 0 when the saved Language setting equals the string from
				// StringTable.Get, and 1 for any other saved value.
				SetLanguage(BFDX.DP015P2.Properties.Settings.Default.Language == StringTable.Get(1570203787) ? 0 : 1);
				ClockEnabled = true;
				DateFormat = 2;
				ScanMode = 0;
				BacklightDelay = 500;
				ModelLocked = false;
				OwnerName = string.Empty;
				PowerOnDisplay = true;
				VolumeLevel = 8;
				TimeZone = 0;
				// DateTime.Now is read once, so all six clock fields come from the same instant.
				// Separate reads around midnight could pair a date of day N with an hour from day
				// N+1.
				DateTime now = DateTime.Now;
				Year = (short)now.Year;
				Month = (short)now.Month;
				Day = (short)now.Day;
				Hour = (short)now.Hour;
				Minute = (short)now.Minute;
				Second = (short)now.Second;
				WelcomeText = string.Empty;
				Remark = string.Empty;
			}
		}
	}

	/// <summary>
	/// customRegistry and customOptions are optional. Passing null selects a default registry or default
	/// options.
	/// </summary>
	public SessionHost(DeviceDescriptor device, ConfigSource range, ServiceProfile functions, bool initialize, ServiceRegistry customRegistry = null, DefaultOptions customOptions = null)
	{
		if (customRegistry == null)
		{
			// A new ServiceRegistry still shares every static service instance with every other
			// registry, because those fields are static.
			registry = new ServiceRegistry();
		}
		else
		{
			// Stored by reference, not copied, so the host and the caller share the same registry
			// object.
			registry = customRegistry;
		}
		// Created for each host whatever the arguments are.
		state = new SessionState();
		// When customOptions is null, a new DefaultOptions is created for this host and not shared
		// with other hosts.
		if (customOptions == null)
		{
			options = new DefaultOptions();
		}
		else
		{
			// Stored by reference, so several hosts given the same instance share its option
			// values.
			options = customOptions;
		}
		// Built last, because SessionSetup reads this host's Options while it builds its tables.
		// The host passes itself as context, and its pipeline field stays null until this
		// assignment completes.
		pipeline = new SessionSetup(this, device, range, functions);
		if (initialize)
		{
			// EnableServerLog runs only after the pipeline exists, and it is not called at all
			// when initialize is false.
			pipeline.EnableServerLog();
		}
	}

	/// <summary>
	/// Returns the registry typed as ComponentFactory, so callers that need ServiceRegistry members
	/// must cast.
	/// </summary>
	public override ComponentFactory Registry
	{
		get { return registry; }
	}

	/// <summary>
	/// Returns this host's own SessionState typed as CatalogBase.
	/// </summary>
	public override CatalogBase State
	{
		get { return state; }
	}

	/// <summary>
	/// SessionSetup is private, so only code inside SessionHost can create a value this setter
	/// accepts. Assigning null also keeps the current pipeline, because null as SessionSetup is
	/// null and ?? then falls back to the current pipeline.
	/// </summary>
	public override DeviceReport Pipeline
	{
		get { return pipeline; }
		// A DeviceReport that is not a SessionSetup is ignored and the current pipeline is kept.
		set { pipeline = value as SessionSetup ?? pipeline; }
	}

	/// <summary>
	/// Returns the same options object that SessionSetup read its counts and sizes from during
	/// construction.
	/// </summary>
	public override OptionsBase Options
	{
		get { return options; }
	}
}
