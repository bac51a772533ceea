/// <summary>
/// Feature switches of a model; each answers false unless a subclass overrides it.
/// </summary>
public class FeatureFlags2
{
    // Checks with no readable name, gating sections of the configuration tree.
    public virtual bool __na75ed24b2bdba88e36064f01() { return false; }
    /// <summary>
    /// Every switch starts false, so a model shows only the sections its subclass overrides. A
    /// switch added here stays off for every model until some subclass overrides it.
    /// </summary>
    public virtual bool __n46c00f04cb2fd35824d0e17c() { return false; }
    public virtual bool __n52fe126176448328a4d2a7c5() { return false; }
    public virtual bool __n0b06c8b5871711780ecb5e6d() { return false; }
    public virtual bool __n32715fd15922d9d48453b816() { return false; }
    public virtual bool __necf718aad12b86d75fbbf595() { return false; }
    public virtual bool __n07681f03c184891f4ee574a3() { return false; }
    public virtual bool __n3042a54046e10f4d5dc31b84() { return false; }
    public virtual bool __nc3aaf9d224d4cca791aa7337() { return false; }
    public virtual bool __n13e96fa305917f8ce4310107() { return false; }
    public virtual bool __nd536d11a9d3de051531b3775() { return false; }
    public virtual bool __n80ed640c68cd2ec1d812afb2() { return false; }
    public virtual bool __nc45bafce91df889133d75f48() { return false; }
    /// <summary>
    /// Each signalling switch gates its own section on its own. Turning on SupportsDtmfEncode, for
    /// example, does not turn on SupportsDtmfSignal.
    /// </summary>
    public virtual bool SupportsMdc() { return false; }
    public virtual bool SupportsDigitalRedAlert() { return false; }
    public virtual bool SupportsDigitalAddress() { return false; }
    public virtual bool SupportsEncryption() { return false; }
    /// <summary>
    /// IsEnabled is false by default like the rest, so a model that does not override it answers
    /// false here.
    /// </summary>
    public virtual bool IsEnabled() { return false; }
    /// <summary>
    /// The configuration window decides whether to show its history section from the GPS function
    /// in the service profile, not from this switch.
    /// </summary>
    public virtual bool SupportsGps() { return false; }
    public virtual bool SupportsSignaling() { return false; }
    public virtual bool SupportsRoamSettings() { return false; }
    /// <summary>
    /// The configuration window decides whether to show its roaming section from the roam function
    /// in the service profile, not from this switch.
    /// </summary>
    public virtual bool SupportsRoam() { return false; }
    public virtual bool SupportsTwoToneSystem() { return false; }
    public virtual bool SupportsTwoToneContacts() { return false; }
    public virtual bool SupportsTwoToneProperties() { return false; }
    public virtual bool SupportsFiveToneSignal() { return false; }
    public virtual bool SupportsFiveToneSequence() { return false; }
    public virtual bool SupportsFiveToneEncode() { return false; }
    public virtual bool SupportsFiveToneDecode() { return false; }
    public virtual bool SupportsFiveToneAutoReply() { return false; }
    public virtual bool SupportsFiveToneSystem() { return false; }
    public virtual bool SupportsFiveToneContacts() { return false; }
    public virtual bool SupportsFiveToneProperties() { return false; }
    public virtual bool SupportsDtmfSignal() { return false; }
    public virtual bool SupportsDtmfEncode() { return false; }
    public virtual bool SupportsDtmfDecode() { return false; }
    public virtual bool SupportsDtmfAutoReply() { return false; }
    public virtual bool SupportsDtmfSystem() { return false; }
    public virtual bool SupportsDtmfContacts() { return false; }
    public virtual bool SupportsDtmfProperties() { return false; }
    public virtual bool SupportsPhoneBook() { return false; }
    public virtual bool SupportsUserConfig() { return false; }
    public virtual bool SupportsRemoteShutdown() { return false; }
    public virtual bool SupportsEmergencyAlert() { return false; }
    public virtual bool SupportsAutoPositionMonitor() { return false; }
    public virtual bool SupportsAreaMonitor() { return false; }
    public virtual bool SupportsSentryMonitor() { return false; }
    public virtual bool SupportsMoveMonitor() { return false; }
    public virtual bool SupportsPatrol() { return false; }
    public virtual bool SupportsRfid() { return false; }
    public virtual bool SupportsVirtualCluster() { return false; }
    /// <summary>
    /// These names are used as they stand, and an override must spell them character for character
    /// or it will not compile as an override.
    /// </summary>
    public virtual bool is显示主板系列号() { return false; }
    public virtual bool is显示激光器系列号() { return false; }
    public virtual bool is显示APP版本() { return false; }
    public virtual bool is显示本机系列号() { return false; }
    public virtual bool is显示激光器功率() { return false; }
}

/// <summary>
/// The product of ComponentFactory.CreateDocument when no factory overrides it.
/// </summary>
public class Document : FeatureFlags2
{
}

/// <summary>
/// Options common to every signal type; each answers false unless a subclass overrides it.
/// </summary>
public class ChannelOptions
{
    /// <summary>
    /// Options are a mix of methods and get-only properties. An override must keep the same form,
    /// since C# cannot override a property with a method or the reverse.
    /// </summary>
    public virtual bool __nfcb8e11f2cec0ebcc3c89a3c() { return false; }
    public virtual bool HasThreeChannels() { return false; }
    public virtual bool HasTwoChannels() { return false; }
    public virtual bool HasSplitChannel() { return false; }
    public virtual bool HasEdge { get { return false; } }
    public virtual bool HasLog { get { return false; } }
    public virtual bool HasHidden { get { return false; } }
    public virtual bool HasPulse { get { return false; } }
    public virtual bool HasBit { get { return false; } }
    public virtual bool HasAlarm { get { return false; } }
    public virtual bool HasAutoStart { get { return false; } }
    public virtual bool HasAutoStop { get { return false; } }
    public virtual bool HasLowLimit { get { return false; } }
    public virtual bool HasScale { get { return false; } }
    public virtual bool HasHighLimit { get { return false; } }
    public virtual bool HasScaleMode { get { return false; } }
    public virtual bool HasSignalType { get { return false; } }
    public virtual bool HasTag { get { return false; } }
    public virtual bool HasMax { get { return false; } }
    public virtual bool HasStep { get { return false; } }
    /// <summary>
    /// FormatRule is the only option here that is not a bool. Its default calls
    /// Placeholders.Custom() on every read.
    /// </summary>
    public virtual Placeholders FormatRule { get { return Placeholders.Custom(); } }
    public virtual bool HasMode { get { return false; } }
    public virtual bool HasMinSelect { get { return false; } }
    public virtual bool HasMaxSelect { get { return false; } }
    public virtual bool HasDevice { get { return false; } }
    public virtual bool HasByteOrder { get { return false; } }
    public virtual bool HasType { get { return false; } }
    public virtual bool HasAddress { get { return false; } }
    public virtual bool HasRange { get { return false; } }
    public virtual bool HasScan { get { return false; } }
    public virtual bool HasCategory { get { return false; } }
    public virtual bool HasSubCategory { get { return false; } }
    public virtual bool HasParity { get { return false; } }
    public virtual bool HasSwap { get { return false; } }
    public virtual bool HasInterval { get { return false; } }
    public virtual bool HasSourceSelect { get { return false; } }
    public virtual bool HasSigned { get { return false; } }
    public virtual bool HasFormat { get { return false; } }
}

/// <summary>
/// Options of the analog signal type; each answers false unless a subclass overrides it.
/// </summary>
public class AnalogOptions : ChannelOptions
{
    /// <summary>
    /// These three options exist only for the analog type. Code holding a ChannelOptions cannot
    /// reach them without a cast.
    /// </summary>
    public virtual bool HasModeSelection() { return false; }
    public virtual bool HasBitSelection() { return false; }
    public virtual bool HasNumericBits() { return false; }
}

/// <summary>
/// Options of the mixed signal types; each answers false unless a subclass overrides it.
/// </summary>
public class DigitalOptions : ChannelOptions
{
    /// <summary>
    /// These options exist only for the mixed types. The Has-properties below have the same names
    /// as ones in FeatureFlags3, but they are separate members with no link between them.
    /// </summary>
    public virtual bool HasCounterMode() { return false; }
    public virtual bool HasMappingSource() { return false; }
    public virtual bool HasAuto() { return false; }
    public virtual bool HasManual() { return false; }
    public virtual bool HasMappingTarget() { return false; }
    public virtual bool SupportsExtendedEdges() { return false; }
    public virtual bool HasDisplay { get { return false; } }
    public virtual bool HasCallType { get { return false; } }
    public virtual bool HasGroup { get { return false; } }
    public virtual bool HasSource { get { return false; } }
    public virtual bool HasValueRange { get { return false; } }
    public virtual bool HasMin { get { return false; } }
    public virtual bool HasAlarmLevel { get { return false; } }
    public virtual bool HasReadOnly { get { return false; } }
    public virtual bool HasVisible { get { return false; } }
    public virtual bool HasGroupSelect { get { return false; } }
    public virtual bool HasLatch { get { return false; } }
    public virtual bool HasEvent { get { return false; } }
    public virtual bool HasCounter { get { return false; } }
    public virtual bool HasRate { get { return false; } }
    public virtual bool HasResetMode { get { return false; } }
    public virtual bool HasEnable { get { return false; } }
    public virtual bool HasInvert { get { return false; } }
    public virtual bool HasSimulate { get { return false; } }
    public virtual bool HasRetain { get { return false; } }
    public virtual bool HasSignalKind { get { return false; } }
    public virtual bool HasMapping { get { return false; } }
    public virtual bool HasMappingValue { get { return false; } }
    public virtual bool HasHold { get { return false; } }
}

/// <summary>
/// The options panel's names, joined by position: HasX reads the flag declared above in the same place, SupportsKeySetXN the IsFeatureEnabledPoNN that SessionHost overrides.
/// </summary>
public partial class FeatureFlags3
{
    /// <summary>
    /// This is not virtual, so no subclass can override it. It answers whatever HasLimits answers,
    /// and HasLimits in turn reads AllowsDelete.
    /// </summary>
    public bool HasCounterMode() { return HasLimits; }
    public virtual bool __n378c588993147283fd0d6767() { return false; }
    public virtual bool HasExtendedCounterModes() { return false; }
    public virtual bool HasMappingSource() { return false; }
    public virtual bool HasAuto() { return false; }
    public virtual bool HasManual() { return false; }
    public virtual bool HasMappingTarget() { return false; }
    /// <summary>
    /// Each of these properties forwards to another member. Overriding the target, such as
    /// SupportsExport, changes the flag only while the property itself is not overridden.
    /// </summary>
    public virtual bool HasDisplay { get { return SupportsExport(); } }
    public virtual bool HasCallType { get { return SupportsImport(); } }
    public virtual bool HasGroup { get { return SupportsPrint(); } }
    public virtual bool HasSource { get { return SupportsPreview(); } }
    public virtual bool HasValueRange { get { return SupportsUndo(); } }
    public virtual bool HasMin { get { return SupportsRedo(); } }
    public virtual bool HasAlarmLevel { get { return SupportsSearch(); } }
    public virtual bool HasReadOnly { get { return SupportsFilter(); } }
    public virtual bool HasVisible { get { return SupportsSort(); } }
    public virtual bool HasGroupSelect { get { return SupportsGroup(); } }
    public virtual bool HasLatch { get { return SupportsMerge(); } }
    public virtual bool HasEvent { get { return IsPending(); } }
    public virtual bool HasCounter { get { return IsReadOnly(); } }
    public virtual bool HasRate { get { return AllowsCopy(); } }
    public virtual bool HasResetMode { get { return AllowsPaste(); } }
    /// <summary>
    /// HasFilter and HasLimits sit between HasResetMode and HasEnable here. That is why AllowsCut
    /// and AllowsDelete fall between AllowsPaste and AllowsRename.
    /// </summary>
    public virtual bool HasFilter { get { return AllowsCut(); } }
    public virtual bool HasLimits { get { return AllowsDelete(); } }
    public virtual bool HasEnable { get { return AllowsRename(); } }
    public virtual bool HasInvert { get { return AllowsMove(); } }
    public virtual bool HasSimulate { get { return AllowsLink(); } }
    public virtual bool HasRetain { get { return AllowsShare(); } }
    public virtual bool HasSignalKind { get { return AllowsPrintJob(); } }
    public virtual bool HasMapping { get { return AllowsEmail(); } }
    public virtual bool HasMappingValue { get { return AllowsArchive(); } }
    public virtual bool HasHold { get { return AllowsRestore(); } }
    /// <summary>
    /// Each key set reads one Po flag. The numbering is not continuous: C2 reads Po13, C3 reads
    /// Po15, and C7 reads Po26. No Po14 or Po19 to Po25 exists.
    /// </summary>
    public virtual bool SupportsKeySetA1() { return IsFeatureEnabledPo01; }
    public virtual bool SupportsKeySetA2() { return IsFeatureEnabledPo02; }
    public virtual bool SupportsKeySetA3() { return IsFeatureEnabledPo03; }
    public virtual bool SupportsKeySetB1() { return IsFeatureEnabledPo04; }
    public virtual bool SupportsKeySetB2() { return IsFeatureEnabledPo05; }
    public virtual bool SupportsKeySetB3() { return IsFeatureEnabledPo06; }
    public virtual bool SupportsKeySetB4() { return IsFeatureEnabledPo07; }
    public virtual bool SupportsKeySetB5() { return IsFeatureEnabledPo08; }
    public virtual bool SupportsKeySetB6() { return IsFeatureEnabledPo09; }
    public virtual bool SupportsKeySetB7() { return IsFeatureEnabledPo10; }
    public virtual bool SupportsKeySetB8() { return IsFeatureEnabledPo11; }
    public virtual bool SupportsKeySetC1() { return IsFeatureEnabledPo12; }
    public virtual bool SupportsKeySetC2() { return IsFeatureEnabledPo13; }
    public virtual bool SupportsKeySetC3() { return IsFeatureEnabledPo15; }
    public virtual bool SupportsKeySetC4() { return IsFeatureEnabledPo16; }
    public virtual bool SupportsKeySetC5() { return IsFeatureEnabledPo17; }
    public virtual bool SupportsKeySetC6() { return IsFeatureEnabledPo18; }
    public virtual bool SupportsKeySetC7() { return IsFeatureEnabledPo26; }
    /// <summary>
    /// All Po flags are false by default, so every key set stays off until a subclass overrides
    /// either the Po flag or the key-set method.
    /// </summary>
    public virtual bool IsFeatureEnabledPo01 { get { return false; } }
    public virtual bool IsFeatureEnabledPo02 { get { return false; } }
    public virtual bool IsFeatureEnabledPo03 { get { return false; } }
    public virtual bool IsFeatureEnabledPo04 { get { return false; } }
    public virtual bool IsFeatureEnabledPo05 { get { return false; } }
    public virtual bool IsFeatureEnabledPo06 { get { return false; } }
    public virtual bool IsFeatureEnabledPo07 { get { return false; } }
    public virtual bool IsFeatureEnabledPo08 { get { return false; } }
    public virtual bool IsFeatureEnabledPo09 { get { return false; } }
    public virtual bool IsFeatureEnabledPo10 { get { return false; } }
    public virtual bool IsFeatureEnabledPo11 { get { return false; } }
    public virtual bool IsFeatureEnabledPo12 { get { return false; } }
    public virtual bool IsFeatureEnabledPo13 { get { return false; } }
    public virtual bool IsFeatureEnabledPo15 { get { return false; } }
    public virtual bool IsFeatureEnabledPo16 { get { return false; } }
    public virtual bool IsFeatureEnabledPo17 { get { return false; } }
    public virtual bool IsFeatureEnabledPo18 { get { return false; } }
    public virtual bool IsFeatureEnabledPo26 { get { return false; } }
}

/// <summary>
/// IsFeatureEnabledQj04 is IsSuperUser under SessionHost's spelling.
/// </summary>
public partial class AccessPolicy
{
    /// <summary>
    /// This is false unless a subclass overrides it.
    /// </summary>
    public virtual bool IsFeatureEnabledQj04 { get { return false; } }
}

/// <summary>Every FeatureFlags2 switch answers true.</summary>
public class PermissiveFlags2 : FeatureFlags2
{
    /// <summary>
    /// This class overrides every switch declared in FeatureFlags2. A switch added there without a
    /// matching override here answers false even in this class.
    /// </summary>
    public override bool __na75ed24b2bdba88e36064f01() { return true; }
    public override bool __n46c00f04cb2fd35824d0e17c() { return true; }
    public override bool __n52fe126176448328a4d2a7c5() { return true; }
    public override bool __n0b06c8b5871711780ecb5e6d() { return true; }
    public override bool __n32715fd15922d9d48453b816() { return true; }
    public override bool __necf718aad12b86d75fbbf595() { return true; }
    public override bool __n07681f03c184891f4ee574a3() { return true; }
    public override bool __n3042a54046e10f4d5dc31b84() { return true; }
    public override bool __nc3aaf9d224d4cca791aa7337() { return true; }
    public override bool __n13e96fa305917f8ce4310107() { return true; }
    public override bool __nd536d11a9d3de051531b3775() { return true; }
    public override bool __n80ed640c68cd2ec1d812afb2() { return true; }
    public override bool __nc45bafce91df889133d75f48() { return true; }
    /// <summary>
    /// This answers true here, so every class derived from this one answers true as well unless it
    /// overrides IsEnabled again.
    /// </summary>
    public override bool IsEnabled() { return true; }
    public override bool SupportsAreaMonitor() { return true; }
    public override bool SupportsAutoPositionMonitor() { return true; }
    public override bool SupportsDigitalAddress() { return true; }
    public override bool SupportsDigitalRedAlert() { return true; }
    public override bool SupportsDtmfAutoReply() { return true; }
    public override bool SupportsDtmfContacts() { return true; }
    public override bool SupportsDtmfDecode() { return true; }
    public override bool SupportsDtmfEncode() { return true; }
    public override bool SupportsDtmfProperties() { return true; }
    public override bool SupportsDtmfSignal() { return true; }
    public override bool SupportsDtmfSystem() { return true; }
    public override bool SupportsEmergencyAlert() { return true; }
    public override bool SupportsEncryption() { return true; }
    public override bool SupportsFiveToneAutoReply() { return true; }
    public override bool SupportsFiveToneContacts() { return true; }
    public override bool SupportsFiveToneDecode() { return true; }
    public override bool SupportsFiveToneEncode() { return true; }
    public override bool SupportsFiveToneProperties() { return true; }
    public override bool SupportsFiveToneSequence() { return true; }
    public override bool SupportsFiveToneSignal() { return true; }
    public override bool SupportsFiveToneSystem() { return true; }
    public override bool SupportsGps() { return true; }
    public override bool SupportsMdc() { return true; }
    public override bool SupportsMoveMonitor() { return true; }
    public override bool SupportsPatrol() { return true; }
    public override bool SupportsPhoneBook() { return true; }
    public override bool SupportsRemoteShutdown() { return true; }
    public override bool SupportsRfid() { return true; }
    public override bool SupportsRoam() { return true; }
    public override bool SupportsRoamSettings() { return true; }
    public override bool SupportsSentryMonitor() { return true; }
    public override bool SupportsSignaling() { return true; }
    public override bool SupportsTwoToneContacts() { return true; }
    public override bool SupportsTwoToneProperties() { return true; }
    public override bool SupportsTwoToneSystem() { return true; }
    public override bool SupportsUserConfig() { return true; }
    public override bool SupportsVirtualCluster() { return true; }
    public override bool is显示APP版本() { return true; }
    public override bool is显示主板系列号() { return true; }
    public override bool is显示本机系列号() { return true; }
    public override bool is显示激光器功率() { return true; }
    public override bool is显示激光器系列号() { return true; }
}

/// <summary>Every FeatureFlags3 switch answers true.</summary>
public class PermissiveFlags3 : FeatureFlags3
{
    /// <summary>
    /// These overrides replace the forwarding properties, so in this class no flag depends on the
    /// Supports, Allows or Po members it would otherwise read.
    /// </summary>
    public override bool __nfcb8e11f2cec0ebcc3c89a3c() { return true; }
    public override bool __n378c588993147283fd0d6767() { return true; }
    public override bool HasExtendedCounterModes() { return true; }
    public override bool HasMappingSource() { return true; }
    public override bool HasAuto() { return true; }
    public override bool HasManual() { return true; }
    public override bool HasMappingTarget() { return true; }
    public override bool HasAlarm { get { return true; } }
    public override bool HasAlarmLevel { get { return true; } }
    public override bool HasAutoStart { get { return true; } }
    public override bool HasAutoStop { get { return true; } }
    public override bool HasBit { get { return true; } }
    public override bool HasCallType { get { return true; } }
    public override bool HasCounter { get { return true; } }
    public override bool HasDisplay { get { return true; } }
    public override bool HasEdge { get { return true; } }
    public override bool HasEnable { get { return true; } }
    public override bool HasEvent { get { return true; } }
    public override bool HasFilter { get { return true; } }
    public override bool HasGroup { get { return true; } }
    public override bool HasGroupSelect { get { return true; } }
    public override bool HasHidden { get { return true; } }
    public override bool HasHighLimit { get { return true; } }
    public override bool HasHold { get { return true; } }
    public override bool HasInvert { get { return true; } }
    public override bool HasLatch { get { return true; } }
    /// <summary>
    /// HasCounterMode cannot be overridden but reads HasLimits, so it answers true in this class
    /// too.
    /// </summary>
    public override bool HasLimits { get { return true; } }
    public override bool HasLog { get { return true; } }
    public override bool HasLowLimit { get { return true; } }
    public override bool HasMapping { get { return true; } }
    public override bool HasMappingValue { get { return true; } }
    public override bool HasMax { get { return true; } }
    public override bool HasMin { get { return true; } }
    public override bool HasPulse { get { return true; } }
    public override bool HasRate { get { return true; } }
    public override bool HasReadOnly { get { return true; } }
    public override bool HasResetMode { get { return true; } }
    public override bool HasRetain { get { return true; } }
    public override bool HasScale { get { return true; } }
    public override bool HasScaleMode { get { return true; } }
    public override bool HasSignalKind { get { return true; } }
    public override bool HasSignalType { get { return true; } }
    public override bool HasSimulate { get { return true; } }
    public override bool HasSource { get { return true; } }
    public override bool HasSplitChannel() { return true; }
    public override bool HasStep { get { return true; } }
    public override bool HasTag { get { return true; } }
    public override bool HasThreeChannels() { return true; }
    public override bool HasTwoChannels() { return true; }
    public override bool HasValueRange { get { return true; } }
    public override bool HasVisible { get { return true; } }
    /// <summary>
    /// The key sets are overridden directly, so the Po flags they read stay false in this class and
    /// have no effect on these answers.
    /// </summary>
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
}

/// <summary>Every AnalogOptions switch answers true.</summary>
public class PermissiveAnalogOptions : AnalogOptions
{
    /// <summary>
    /// FormatRule is the one ChannelOptions member not overridden, so it keeps its
    /// Placeholders.Custom() default.
    /// </summary>
    public override bool __nfcb8e11f2cec0ebcc3c89a3c() { return true; }
    public override bool HasAddress { get { return true; } }
    public override bool HasAlarm { get { return true; } }
    public override bool HasAutoStart { get { return true; } }
    public override bool HasAutoStop { get { return true; } }
    public override bool HasBit { get { return true; } }
    public override bool HasBitSelection() { return true; }
    public override bool HasByteOrder { get { return true; } }
    public override bool HasCategory { get { return true; } }
    public override bool HasDevice { get { return true; } }
    public override bool HasEdge { get { return true; } }
    public override bool HasFormat { get { return true; } }
    public override bool HasHidden { get { return true; } }
    public override bool HasHighLimit { get { return true; } }
    public override bool HasInterval { get { return true; } }
    public override bool HasLog { get { return true; } }
    public override bool HasLowLimit { get { return true; } }
    public override bool HasMax { get { return true; } }
    public override bool HasMaxSelect { get { return true; } }
    public override bool HasMinSelect { get { return true; } }
    public override bool HasMode { get { return true; } }
    public override bool HasModeSelection() { return true; }
    public override bool HasNumericBits() { return true; }
    public override bool HasParity { get { return true; } }
    public override bool HasPulse { get { return true; } }
    public override bool HasRange { get { return true; } }
    public override bool HasScale { get { return true; } }
    public override bool HasScaleMode { get { return true; } }
    public override bool HasScan { get { return true; } }
    public override bool HasSignalType { get { return true; } }
    public override bool HasSigned { get { return true; } }
    public override bool HasSourceSelect { get { return true; } }
    public override bool HasSplitChannel() { return true; }
    public override bool HasStep { get { return true; } }
    public override bool HasSubCategory { get { return true; } }
    public override bool HasSwap { get { return true; } }
    public override bool HasTag { get { return true; } }
    public override bool HasThreeChannels() { return true; }
    public override bool HasTwoChannels() { return true; }
    public override bool HasType { get { return true; } }
}

/// <summary>Every DigitalOptions switch answers true.</summary>
public class PermissiveDigitalOptions : DigitalOptions
{
    /// <summary>
    /// Along with the DigitalOptions switches, this also overrides the ChannelOptions ones. That
    /// includes HasMode, HasMinSelect and HasMaxSelect, which the analog class turns on as well.
    /// </summary>
    public override bool __nfcb8e11f2cec0ebcc3c89a3c() { return true; }
    public override bool HasCounterMode() { return true; }
    public override bool HasMode { get { return true; } }
    public override bool HasMinSelect { get { return true; } }
    public override bool HasMaxSelect { get { return true; } }
    public override bool HasMappingSource() { return true; }
    public override bool HasAuto() { return true; }
    public override bool HasManual() { return true; }
    public override bool HasMappingTarget() { return true; }
    public override bool HasAddress { get { return true; } }
    public override bool HasAlarm { get { return true; } }
    public override bool HasAlarmLevel { get { return true; } }
    public override bool HasAutoStart { get { return true; } }
    public override bool HasAutoStop { get { return true; } }
    public override bool HasBit { get { return true; } }
    public override bool HasByteOrder { get { return true; } }
    public override bool HasCallType { get { return true; } }
    public override bool HasCategory { get { return true; } }
    public override bool HasCounter { get { return true; } }
    public override bool HasDevice { get { return true; } }
    public override bool HasDisplay { get { return true; } }
    public override bool HasEdge { get { return true; } }
    public override bool HasEnable { get { return true; } }
    public override bool HasEvent { get { return true; } }
    public override bool HasFormat { get { return true; } }
    public override bool HasGroup { get { return true; } }
    public override bool HasGroupSelect { get { return true; } }
    public override bool HasHidden { get { return true; } }
    public override bool HasHighLimit { get { return true; } }
    public override bool HasHold { get { return true; } }
    public override bool HasInterval { get { return true; } }
    public override bool HasInvert { get { return true; } }
    public override bool HasLatch { get { return true; } }
    public override bool HasLog { get { return true; } }
    public override bool HasLowLimit { get { return true; } }
    public override bool HasMapping { get { return true; } }
    public override bool HasMappingValue { get { return true; } }
    public override bool HasMax { get { return true; } }
    public override bool HasMin { get { return true; } }
    public override bool HasParity { get { return true; } }
    public override bool HasPulse { get { return true; } }
    public override bool HasRange { get { return true; } }
    public override bool HasRate { get { return true; } }
    public override bool HasReadOnly { get { return true; } }
    public override bool HasResetMode { get { return true; } }
    public override bool HasRetain { get { return true; } }
    public override bool HasScale { get { return true; } }
    public override bool HasScaleMode { get { return true; } }
    public override bool HasScan { get { return true; } }
    public override bool HasSignalKind { get { return true; } }
    public override bool HasSignalType { get { return true; } }
    public override bool HasSigned { get { return true; } }
    public override bool HasSimulate { get { return true; } }
    public override bool HasSource { get { return true; } }
    public override bool HasSourceSelect { get { return true; } }
    public override bool HasSplitChannel() { return true; }
    public override bool HasStep { get { return true; } }
    public override bool HasSubCategory { get { return true; } }
    public override bool HasSwap { get { return true; } }
    public override bool HasTag { get { return true; } }
    public override bool HasThreeChannels() { return true; }
    public override bool HasTwoChannels() { return true; }
    public override bool HasType { get { return true; } }
    public override bool HasValueRange { get { return true; } }
    public override bool HasVisible { get { return true; } }
    /// <summary>
    /// This switch has no counterpart in FeatureFlags3, so PermissiveFlags3 leaves no matching flag
    /// set.
    /// </summary>
    public override bool SupportsExtendedEdges() { return true; }
}

/// <summary>The sections of a report without encryption or tone signalling: every other switch answers true.</summary>
public class PlainReportFlags : PermissiveFlags2
{
    /// <summary>
    /// This turns off encryption and all two-tone, five-tone and DTMF sections, and leaves every
    /// other switch true. SupportsSignaling and SupportsMdc therefore still answer true while
    /// SupportsDtmfSignal answers false.
    /// </summary>
    public override bool SupportsEncryption() { return false; }
    public override bool SupportsTwoToneSystem() { return false; }
    public override bool SupportsTwoToneContacts() { return false; }
    public override bool SupportsTwoToneProperties() { return false; }
    public override bool SupportsFiveToneSignal() { return false; }
    public override bool SupportsFiveToneSequence() { return false; }
    public override bool SupportsFiveToneEncode() { return false; }
    public override bool SupportsFiveToneDecode() { return false; }
    public override bool SupportsFiveToneAutoReply() { return false; }
    public override bool SupportsFiveToneSystem() { return false; }
    public override bool SupportsFiveToneContacts() { return false; }
    public override bool SupportsFiveToneProperties() { return false; }
    public override bool SupportsDtmfSignal() { return false; }
    public override bool SupportsDtmfEncode() { return false; }
    public override bool SupportsDtmfDecode() { return false; }
    public override bool SupportsDtmfAutoReply() { return false; }
    public override bool SupportsDtmfSystem() { return false; }
    public override bool SupportsDtmfContacts() { return false; }
    public override bool SupportsDtmfProperties() { return false; }
}

/// <summary>The sections of a report with encryption and tone signalling but no phone book or extended settings: every other switch answers true.</summary>
public class ToneReportFlags : PermissiveFlags2
{
    /// <summary>
    /// This turns off the phone book, user config, remote shutdown, alert, monitor, patrol and RFID
    /// sections. Encryption and all tone sections keep the true answers inherited from
    /// PermissiveFlags2.
    /// </summary>
    public override bool SupportsPhoneBook() { return false; }
    public override bool SupportsUserConfig() { return false; }
    public override bool SupportsRemoteShutdown() { return false; }
    public override bool SupportsEmergencyAlert() { return false; }
    public override bool SupportsAutoPositionMonitor() { return false; }
    public override bool SupportsAreaMonitor() { return false; }
    public override bool SupportsSentryMonitor() { return false; }
    public override bool SupportsMoveMonitor() { return false; }
    public override bool SupportsPatrol() { return false; }
    public override bool SupportsRfid() { return false; }
}
