internal sealed partial class SessionHost
{
    internal partial class ServiceRegistry
    {
        /// <summary>
        /// Each Create method hands out this factory's shared static instance.
        /// </summary>
        public override FeatureFlags2 CreateDocument() { return reportSet; }
        public override CapabilityBase CreateCapability() { return disabledFeatureSet; }
        public override Journal CreateJournal() { return digestSet; }
        public override SettingsBase2 CreateSettings() { return defaultSettings; }
        public override LockFactory CreateLockFactory() { return cacheSet; }
        public override Session CreateSession() { return slotSet; }
        public override FeatureFlags3 CreateFeatureFlags3() { return featureSet; }
        public override AnalogOptions CreateAnalogOptions() { return portSet; }
        public override DigitalOptions CreateDigitalOptions() { return modeSet; }
        public override Measure CreateMeasure() { return tokenSet; }
        public override ICounterRules CreateCounterRules() { return auditSet; }
        public override HashAlgo CreateHashAlgo() { return metricSet; }
        public override IProductRules CreateProductRules() { return pipeSet; }
        public override Codec CreateCodec() { return codecSet; }
        public override IQueueRules CreateQueueRules() { return sessionSet; }
        public override IBatchRules CreateBatchRules() { return queueSet; }
        public override Dispatcher CreateDispatcher() { return handlerSet; }
        public override AccessPolicy CreateAccessPolicy() { return hookSet; }
        public override IGaugeRules CreateGaugeRules() { return markerSet; }
        public override IValveRules CreateValveRules() { return bridgeSet; }
        public override Backlog CreateBacklog() { return channelSet; }
        public override Group2 CreateGroup2() { return DefaultHost; }
        public override ITankRules CreateTankRules() { return streamSet; }
        public override Source CreateSource() { return routeSet; }
        public override Adapter CreateAdapter() { return ruleSet; }
        public override Arena CreateArena() { return timerSet; }
        public override FeatureFlags CreateFeatureFlags() { return probeSet; }
        public override IShipmentRules CreateShipmentRules() { return counterSet; }
        public override OptionFlags CreateOptionFlags() { return notifySet; }

        /// <summary>
        /// Every feature switch answers true. PolicyRegistry's sets derive from it.
        /// </summary>
        protected class EnabledReportSet : FeatureFlags2
        {
            public override bool SupportsMdc() { return true; }
            public override bool SupportsDigitalRedAlert() { return true; }
            public override bool SupportsDigitalAddress() { return true; }
            public override bool SupportsEncryption() { return true; }
            public override bool IsEnabled() { return true; }
            public override bool SupportsGps() { return true; }
            public override bool SupportsSignaling() { return true; }
            public override bool SupportsRoamSettings() { return true; }
            public override bool SupportsRoam() { return true; }
            public override bool SupportsTwoToneSystem() { return true; }
            public override bool SupportsTwoToneContacts() { return true; }
            public override bool SupportsTwoToneProperties() { return true; }
            public override bool SupportsFiveToneSignal() { return true; }
            public override bool SupportsFiveToneSequence() { return true; }
            public override bool SupportsFiveToneEncode() { return true; }
            public override bool SupportsFiveToneDecode() { return true; }
            public override bool SupportsFiveToneAutoReply() { return true; }
            public override bool SupportsFiveToneSystem() { return true; }
            public override bool SupportsFiveToneContacts() { return true; }
            public override bool SupportsFiveToneProperties() { return true; }
            public override bool SupportsDtmfSignal() { return true; }
            public override bool SupportsDtmfEncode() { return true; }
            public override bool SupportsDtmfDecode() { return true; }
            public override bool SupportsDtmfAutoReply() { return true; }
            public override bool SupportsDtmfSystem() { return true; }
            public override bool SupportsDtmfContacts() { return true; }
            public override bool SupportsDtmfProperties() { return true; }
            public override bool SupportsPhoneBook() { return true; }
            public override bool SupportsUserConfig() { return true; }
            public override bool SupportsRemoteShutdown() { return true; }
            public override bool SupportsEmergencyAlert() { return true; }
            public override bool SupportsAutoPositionMonitor() { return true; }
            public override bool SupportsAreaMonitor() { return true; }
            public override bool SupportsSentryMonitor() { return true; }
            public override bool SupportsMoveMonitor() { return true; }
            public override bool SupportsPatrol() { return true; }
            public override bool SupportsRfid() { return true; }
            public override bool SupportsVirtualCluster() { return true; }
            public override bool is显示主板系列号() { return true; }
            public override bool is显示激光器系列号() { return true; }
            public override bool is显示APP版本() { return true; }
            public override bool is显示本机系列号() { return true; }
            public override bool is显示激光器功率() { return true; }
        }

        /// <summary>
        /// A journal with the base defaults; it fills the journal slot. ServiceLocatorTable's journal derives from it.
        /// </summary>
        protected class EnabledDigestSet : Journal
        {
        }

        /// <summary>
        /// Both session flags answer true.
        /// </summary>
        protected sealed class EnabledSlotSet : Session
        {
            public override bool IsFeatureEnabledPb01 { get { return true; } }
            public override bool IsFeatureEnabledPb02 { get { return true; } }
        }

        /// <summary>
        /// Every analog option answers true. ServiceLocatorTable's set derives from it.
        /// </summary>
        protected class EnabledPortSet : AnalogOptions
        {
            public override bool HasModeSelection() { return true; }
            public override bool HasBitSelection() { return true; }
            public override bool HasNumericBits() { return true; }
            public override bool HasDevice { get { return true; } }
            public override bool HasByteOrder { get { return true; } }
            public override bool HasMode { get { return true; } }
            public override bool HasMinSelect { get { return true; } }
            public override bool HasMaxSelect { get { return true; } }
            public override bool HasType { get { return true; } }
            public override bool HasAddress { get { return true; } }
            public override bool HasRange { get { return true; } }
            public override bool HasScan { get { return true; } }
            public override bool HasCategory { get { return true; } }
            public override bool HasSubCategory { get { return true; } }
            public override bool HasParity { get { return true; } }
            public override bool HasSwap { get { return true; } }
            public override bool HasInterval { get { return true; } }
            public override bool HasSourceSelect { get { return true; } }
            public override bool HasSigned { get { return true; } }
            public override bool HasFormat { get { return true; } }
            public override bool HasThreeChannels() { return true; }
            public override bool HasTwoChannels() { return true; }
            public override bool HasSplitChannel() { return true; }
            public override bool HasEdge { get { return true; } }
            public override bool HasLog { get { return true; } }
            public override bool HasHidden { get { return true; } }
            public override bool HasPulse { get { return true; } }
            public override bool HasBit { get { return true; } }
            public override bool HasAlarm { get { return true; } }
            public override bool HasAutoStart { get { return true; } }
            public override bool HasAutoStop { get { return true; } }
            public override bool HasLowLimit { get { return true; } }
            public override bool HasScale { get { return true; } }
            public override bool HasHighLimit { get { return true; } }
            public override bool HasScaleMode { get { return true; } }
            public override bool HasSignalType { get { return true; } }
            public override bool HasTag { get { return true; } }
            public override bool HasMax { get { return true; } }
            public override bool HasStep { get { return true; } }
        }

        /// <summary>
        /// Every option of the mixed signal types answers true. PolicyRegistry's and ServiceLocatorTable's sets derive from it.
        /// </summary>
        protected class EnabledModeSet : DigitalOptions
        {
            public override bool SupportsExtendedEdges() { return true; }
            public override bool HasDisplay { get { return true; } }
            public override bool HasCallType { get { return true; } }
            public override bool HasGroup { get { return true; } }
            public override bool HasSource { get { return true; } }
            public override bool HasValueRange { get { return true; } }
            public override bool HasMin { get { return true; } }
            public override bool HasAlarmLevel { get { return true; } }
            public override bool HasReadOnly { get { return true; } }
            public override bool HasVisible { get { return true; } }
            public override bool HasGroupSelect { get { return true; } }
            public override bool HasLatch { get { return true; } }
            public override bool HasEvent { get { return true; } }
            public override bool HasCounter { get { return true; } }
            public override bool HasRate { get { return true; } }
            public override bool HasResetMode { get { return true; } }
            public override bool HasEnable { get { return true; } }
            public override bool HasInvert { get { return true; } }
            public override bool HasSimulate { get { return true; } }
            public override bool HasRetain { get { return true; } }
            public override bool HasSignalKind { get { return true; } }
            public override bool HasMapping { get { return true; } }
            public override bool HasMappingValue { get { return true; } }
            public override bool HasHold { get { return true; } }
            public override bool HasDevice { get { return true; } }
            public override bool HasByteOrder { get { return true; } }
            public override bool HasType { get { return true; } }
            public override bool HasAddress { get { return true; } }
            public override bool HasRange { get { return true; } }
            public override bool HasScan { get { return true; } }
            public override bool HasCategory { get { return true; } }
            public override bool HasSubCategory { get { return true; } }
            public override bool HasFormat { get { return true; } }
            public override bool HasParity { get { return true; } }
            public override bool HasSwap { get { return true; } }
            public override bool HasInterval { get { return true; } }
            public override bool HasSourceSelect { get { return true; } }
            public override bool HasSigned { get { return true; } }
            public override bool HasThreeChannels() { return true; }
            public override bool HasTwoChannels() { return true; }
            public override bool HasSplitChannel() { return true; }
            public override bool HasEdge { get { return true; } }
            public override bool HasLog { get { return true; } }
            public override bool HasHidden { get { return true; } }
            public override bool HasPulse { get { return true; } }
            public override bool HasBit { get { return true; } }
            public override bool HasAlarm { get { return true; } }
            public override bool HasAutoStart { get { return true; } }
            public override bool HasAutoStop { get { return true; } }
            public override bool HasLowLimit { get { return true; } }
            public override bool HasScale { get { return true; } }
            public override bool HasHighLimit { get { return true; } }
            public override bool HasScaleMode { get { return true; } }
            public override bool HasSignalType { get { return true; } }
            public override bool HasTag { get { return true; } }
            public override bool HasMax { get { return true; } }
            public override bool HasStep { get { return true; } }
        }

        /// <summary>
        /// Sections using these rules are always enabled, active, visible and checked.
        /// </summary>
        protected sealed class EnabledNodeSet : ISectionRules
        {
            public override bool IsEnabled() { return true; }
            public override bool IsActive() { return true; }
            public override bool IsVisible() { return true; }
            public override bool IsChecked() { return true; }
        }
    }

    internal partial class PolicyRegistry
    {
        /// <summary>
        /// Keeps the switches it inherits.
        /// </summary>
        protected sealed class RestrictedFlags2 : EnabledReportSet
        {
        }

        /// <summary>
        /// Keeps the settings it inherits.
        /// </summary>
        protected sealed class RestrictedSettings : DefaultSettingsHolder
        {
        }

        /// <summary>
        /// Keeps the options it inherits.
        /// </summary>
        protected sealed class RestrictedFeatureFlags : EnabledFeatureSet
        {
        }

        /// <summary>
        /// Keeps the options it inherits.
        /// </summary>
        protected sealed class RestrictedDigitalOptions : EnabledModeSet
        {
        }

        /// <summary>
        /// The page is enabled.
        /// </summary>
        protected sealed class DocumentPage : PageRecord
        {
            public override bool IsEnabled() { return true; }
        }

        /// <summary>
        /// The page entry is enabled.
        /// </summary>
        protected sealed class PageEntry : PageRecord
        {
            public override bool IsEnabled() { return true; }
        }

        /// <summary>
        /// The record page is enabled.
        /// </summary>
        protected sealed class RecordPage : PageRecord
        {
            public override bool IsEnabled() { return true; }
        }
    }

    internal sealed partial class ExtendedPolicyRegistry
    {
        /// <summary>
        /// Keeps the switches it inherits.
        /// </summary>
        private sealed class ExtendedFlags2 : EnabledReportSet
        {
        }
    }

    internal sealed partial class EmptyPolicyHolder
    {
        public override CapabilityBase CreateCapability() { return policy; }

        /// <summary>
        /// Every capability keeps the base default, false.
        /// </summary>
        private sealed class EmptyPolicy : CapabilityBase
        {
        }
    }

    internal sealed partial class ServiceLocatorTable
    {
        /// <summary>
        /// Keeps the capabilities it inherits.
        /// </summary>
        private sealed class LocatorCapability : DisabledFeatureSet
        {
        }

        /// <summary>
        /// Keeps the journal it inherits.
        /// </summary>
        private sealed class LocatorJournal : EnabledDigestSet
        {
        }

        /// <summary>
        /// Keeps the settings it inherits.
        /// </summary>
        private sealed class LocatorSettings : DefaultSettingsHolder
        {
        }

        /// <summary>
        /// Keeps the locks it inherits.
        /// </summary>
        private sealed class LocatorLockFactory : EnabledCacheSet
        {
        }

        /// <summary>
        /// Keeps the options it inherits.
        /// </summary>
        private sealed class LocatorFeatureFlags : EnabledFeatureSet
        {
        }

        /// <summary>
        /// Keeps the options it inherits.
        /// </summary>
        private sealed class LocatorAnalogOptions : EnabledPortSet
        {
        }

        /// <summary>
        /// Keeps the options it inherits.
        /// </summary>
        private sealed class LocatorDigitalOptions : EnabledModeSet
        {
        }
    }
}
