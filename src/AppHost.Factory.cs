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
        public override ISectionRules CreateSectionRules() { return toggle; }

        /// <summary>
        /// Switches on exactly the sections this host builds.
        /// </summary>
        internal sealed class PermissiveStream : PlainReportFlags
        {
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
        internal sealed class PermissiveUnit : PermissiveFlags3
        {
        }

        /// <summary>
        /// Every analog option answers true.
        /// </summary>
        internal sealed class PermissiveKeys : PermissiveAnalogOptions
        {
        }

        /// <summary>
        /// Every option of the mixed signal types answers true.
        /// </summary>
        internal sealed class PermissiveOutput : PermissiveDigitalOptions
        {
        }
    }
}
