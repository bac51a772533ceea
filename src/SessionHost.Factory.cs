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
        public override Group2 CreateGroup2() { return SecondGroup; }
        public override ITankRules CreateTankRules() { return streamSet; }
        public override Source CreateSource() { return routeSet; }
        public override Adapter CreateAdapter() { return ruleSet; }
        public override Arena CreateArena() { return timerSet; }
        public override FeatureFlags CreateFeatureFlags() { return probeSet; }
        public override IShipmentRules CreateShipmentRules() { return counterSet; }
        public override OptionFlags CreateOptionFlags() { return notifySet; }
        public override ISectionRules CreateSectionRules() { return nodeSet; }

        /// <summary>
        /// Switches on exactly the sections this host builds. PolicyRegistry's sets derive from it.
        /// </summary>
        protected class EnabledReportSet : ToneReportFlags
        {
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
        protected class EnabledPortSet : PermissiveAnalogOptions
        {
        }

        /// <summary>
        /// Every option of the mixed signal types answers true. PolicyRegistry's and ServiceLocatorTable's sets derive from it.
        /// </summary>
        protected class EnabledModeSet : PermissiveDigitalOptions
        {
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
