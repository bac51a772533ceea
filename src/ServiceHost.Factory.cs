internal sealed partial class ServiceHost
{
    private sealed partial class SharedServices
    {
        /// <summary>
        /// Each Create method hands out this factory's shared static instance.
        /// </summary>
        public override FeatureFlags2 CreateDocument() { return reportFlags; }
        public override CapabilityBase CreateCapability() { return capability; }
        public override Journal CreateJournal() { return journal; }
        public override SettingsBase2 CreateSettings() { return ruleSetHolder; }
        public override LockFactory CreateLockFactory() { return lockFactory; }
        public override Session CreateSession() { return session; }
        public override FeatureFlags3 CreateFeatureFlags3() { return featureFlags; }
        public override AnalogOptions CreateAnalogOptions() { return analogOptions; }
        public override DigitalOptions CreateDigitalOptions() { return digitalOptions; }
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
        public override ISectionRules CreateSectionRules() { return sectionRules; }

        /// <summary>
        /// Switches on exactly the sections this host builds.
        /// </summary>
        internal sealed class SharedRulesA : PlainReportFlags
        {
        }

        /// <summary>
        /// A journal with the base defaults; it fills the journal slot.
        /// </summary>
        internal sealed class SharedRulesB : Journal
        {
        }

        /// <summary>
        /// Both session flags answer true.
        /// </summary>
        internal sealed class SharedRulesC : Session
        {
            public override bool IsFeatureEnabledPb01 { get { return true; } }
            public override bool IsFeatureEnabledPb02 { get { return true; } }
        }

        /// <summary>
        /// Every option of the general signal type answers true.
        /// </summary>
        internal sealed class SharedRulesD : PermissiveFlags3
        {
        }

        /// <summary>
        /// Every analog option answers true.
        /// </summary>
        internal sealed class SharedRulesE : PermissiveAnalogOptions
        {
        }

        /// <summary>
        /// Every option of the mixed signal types answers true.
        /// </summary>
        internal sealed class SharedRulesF : PermissiveDigitalOptions
        {
        }
    }
}
