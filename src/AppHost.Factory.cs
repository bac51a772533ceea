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
        public override ICounterRules CreateCounterRules() { return CounterRules; }
        public override HashAlgo CreateHashAlgo() { return Hashing; }
        public override IProductRules CreateProductRules() { return ProductRules; }
        public override Codec CreateCodec() { return SharedCodec; }
        public override IQueueRules CreateQueueRules() { return QueueRules; }
        public override IBatchRules CreateBatchRules() { return BatchRules; }
        public override Dispatcher CreateDispatcher() { return SharedDispatcher; }
        public override AccessPolicy CreateAccessPolicy() { return Access; }
        public override IGaugeRules CreateGaugeRules() { return GaugeRules; }
        public override IValveRules CreateValveRules() { return ValveRules; }
        public override Backlog CreateBacklog() { return SharedBacklog; }
        public override Group2 CreateGroup2() { return SecondGroup; }
        public override ITankRules CreateTankRules() { return TankRules; }
        public override Source CreateSource() { return SharedSource; }
        public override Adapter CreateAdapter() { return SharedAdapter; }
        public override Arena CreateArena() { return SharedArena; }
        public override FeatureFlags CreateFeatureFlags() { return Features; }
        public override IShipmentRules CreateShipmentRules() { return ShipmentRules; }
        public override OptionFlags CreateOptionFlags() { return Options; }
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
