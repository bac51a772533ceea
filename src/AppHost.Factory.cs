internal sealed partial class AppHost
{
    private sealed partial class ObjectRegistry
    {
        /// <summary>
        /// Each Create method hands out this factory's shared static instance.
        /// </summary>
        public override FeatureFlags2 CreateDocument() { return stream; }
        public override CapabilityBase CreateCapability() { return capabilities; }
        public override Journal CreateJournal() { return mode; }
        public override SettingsBase2 CreateSettings() { return flagSettings; }
        public override LockFactory CreateLockFactory() { return lockFactory; }
        public override Session CreateSession() { return handler; }
        public override FeatureFlags3 CreateFeatureFlags3() { return unit; }
        public override AnalogOptions CreateAnalogOptions() { return keys; }
        public override DigitalOptions CreateDigitalOptions() { return output; }
        public override Measure CreateMeasure() { return measure; }
        public override ICounterRules CreateCounterRules() { return Normalizer; }
        public override HashAlgo CreateHashAlgo() { return Digest; }
        public override IProductRules CreateProductRules() { return Compressor; }
        public override Codec CreateCodec() { return Serializer; }
        public override IQueueRules CreateQueueRules() { return Validator; }
        public override IBatchRules CreateBatchRules() { return Resolver; }
        public override Dispatcher CreateDispatcher() { return Broker; }
        public override AccessPolicy CreateAccessPolicy() { return Throttle; }
        public override IGaugeRules CreateGaugeRules() { return Identifier; }
        public override IValveRules CreateValveRules() { return Mapper; }
        public override Backlog CreateBacklog() { return Queue; }
        public override Group2 CreateGroup2() { return Batch; }
        public override ITankRules CreateTankRules() { return Journal; }
        public override Source CreateSource() { return Provider; }
        public override Adapter CreateAdapter() { return Converter; }
        public override Arena CreateArena() { return Pool; }
        public override FeatureFlags CreateFeatureFlags() { return Reporter; }
        public override IShipmentRules CreateShipmentRules() { return Observer; }
        public override OptionFlags CreateOptionFlags() { return Notifier; }

        /// <summary>
        /// Every feature switch answers true.
        /// </summary>
        internal sealed class PermissiveStream : FeatureFlags2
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
        /// A journal with the base defaults; it fills the journal slot.
        /// </summary>
        internal sealed class PermissiveMode : Journal
        {
        }

        /// <summary>
        /// Both session flags answer true.
        /// </summary>
        internal sealed class PermissiveHandler : Session
        {
            public override bool IsFeatureEnabledPb01 { get { return true; } }
            public override bool IsFeatureEnabledPb02 { get { return true; } }
        }

        /// <summary>
        /// Every option of the general signal type answers true.
        /// </summary>
        internal sealed class PermissiveUnit : FeatureFlags3
        {
            public override bool SupportsKeySetA1() { return true; }
            public override bool SupportsKeySetA2() { return true; }
            public override bool SupportsKeySetA3() { return true; }
            public override bool SupportsKeySetB1() { return true; }
            public override bool SupportsKeySetB2() { return true; }
            public override bool SupportsKeySetB3() { return true; }
            public override bool SupportsKeySetB4() { return true; }
            public override bool SupportsKeySetB5() { return true; }
            public override bool SupportsKeySetB6() { return true; }
            public override bool SupportsKeySetB7() { return true; }
            public override bool SupportsKeySetB8() { return true; }
            public override bool SupportsKeySetC1() { return true; }
            public override bool SupportsKeySetC2() { return true; }
            public override bool SupportsKeySetC3() { return true; }
            public override bool SupportsKeySetC4() { return true; }
            public override bool SupportsKeySetC5() { return true; }
            public override bool SupportsKeySetC6() { return true; }
            public override bool SupportsKeySetC7() { return true; }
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
            public override bool HasFilter { get { return true; } }
            public override bool HasLimits { get { return true; } }
            public override bool HasEnable { get { return true; } }
            public override bool HasInvert { get { return true; } }
            public override bool HasSimulate { get { return true; } }
            public override bool HasRetain { get { return true; } }
            public override bool HasSignalKind { get { return true; } }
            public override bool HasMapping { get { return true; } }
            public override bool HasMappingValue { get { return true; } }
            public override bool HasHold { get { return true; } }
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
        /// Every analog option answers true.
        /// </summary>
        internal sealed class PermissiveKeys : AnalogOptions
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
        /// Every option of the mixed signal types answers true.
        /// </summary>
        internal sealed class PermissiveOutput : DigitalOptions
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
    }
}
